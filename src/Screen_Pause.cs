/*
 * Pause popup: while it is enabled, the ad banner shows and time is frozen, and disabling it hides
 * the banner and resumes time. Its buttons close it, open other popups, go home or open the like
 * link.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen_Pause : MonoBehaviour
{
    public Button m_buClose, m_buGameMode, m_buBurgerShop, m_buHome, m_buSetting, m_buLike;
    // Use this for initialization
    void Start()
    {
        m_buClose.onClick.AddListener(() => { TheStaticFunction.ClosePopup (gameObject); });
        m_buGameMode.onClick.AddListener(() => { ThePopupManager.Instance.Show_ScreenGameMode(); });
        m_buBurgerShop.onClick.AddListener(() => { ThePopupManager.Instance.Show_ScreenShop(); });
        m_buHome.onClick.AddListener(() => { TheStaticFunction.OpenScene (TheStaticFunction.SCENE_MENU); });
        m_buSetting.onClick.AddListener(() => { ThePopupManager.Instance.Show_ScreenSetting(); });
        m_buLike.onClick.AddListener(() => { TheStaticFunction.OpenLink(TheGameConfig.LINK_LIKE); });
    }
    private void OnDisable()
    {
         // Undoes both effects of OnEnable, whichever path closes the popup.
         TheAdmobManager.Instance.HideBanner();
         Time.timeScale = 1;
    }
    private void OnEnable()
    {
         TheAdmobManager.Instance.ShowBanner();
         Time.timeScale = 0;
    }


}
