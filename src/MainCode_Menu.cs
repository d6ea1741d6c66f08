/*
 * Wires the main menu buttons on Start: play, settings, shop and quit open popups through
 * ThePopupManager, and the rest send an email or open configured links.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainCode_Menu : MonoBehaviour
{
	public static MainCode_Menu Instance;

	public Button m_buPlay, m_buSetting, m_buShop, m_buQuit, m_buEmail, m_buLike, m_buHome;
	private void Awake ()
	{
		// Set on every Awake with no duplicate check, so the most recently created menu wins.
		Instance = this;
	}
	void Start ()
	{
        GoogleAnalyticsV4.instance.SentScreen("SCREEN: MENU");
        m_buPlay.onClick.AddListener(() => { ThePopupManager.Instance.Show_ScreenGameMode();});
        m_buSetting.onClick.AddListener(() => { ThePopupManager.Instance.Show_ScreenSetting();});
        m_buShop.onClick.AddListener(() => { ThePopupManager.Instance.Show_ScreenShop();});
		m_buQuit.onClick.AddListener(() => { ThePopupManager.Instance.Show_ScreenQuit();});
        m_buEmail.onClick.AddListener(() => { TheStaticFunction.SentEmail(); });
        m_buLike.onClick.AddListener(() => { TheStaticFunction.OpenLink(TheGameConfig.LINK_LIKE); });
        m_buHome.onClick.AddListener(() => { TheStaticFunction.OpenLink(TheGameConfig.LINK_HOME); });
    }
}
