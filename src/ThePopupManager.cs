/*
 * Shows popup panels on demand. Each Show_ method plays the popup sound through TheAudioManager,
 * activates its panel, and moves it to the end of its sibling list so it draws above the panels
 * beside it. Instance is set in every Awake, so the last one to wake is the one other code
 * reaches. No method here hides a panel.
 */
using UnityEngine;

public class ThePopupManager : MonoBehaviour
{
	public static ThePopupManager Instance;

	/// <summary>
	/// Panel references are assigned outside this code; if one is unset, its Show_ method throws at
	/// SetActive.
	/// </summary>
	public GameObject m_objScreenNote;
	public GameObject m_objScreenAbout;
	public GameObject m_objScreenQuit;
	public GameObject m_objScreenTarget;
	public GameObject m_objScreenClosed;
	public GameObject m_objScreenSetting;
	public GameObject m_objScreenNewItem;
    public GameObject m_objScreenGameMode;
	public GameObject m_objScreenPause;
    public GameObject m_objScreenResuft;
	public GameObject m_objShop;

	void Awake ()
	{
		Instance = this;
	}

    public void Show_ScreenResuft()
    {
        TheAudioManager.So_Instance.Sound_ShowPopUp();
        m_objScreenResuft.SetActive(true);
        // Under a UI canvas the last sibling is drawn last, so the newest popup covers the ones
        // shown earlier.
        m_objScreenResuft.transform.SetAsLastSibling();
    }

	public void Show_ScreenSetting ()
	{
        TheAudioManager.So_Instance.Sound_ShowPopUp();
		m_objScreenSetting.SetActive(true);
		m_objScreenSetting.transform.SetAsLastSibling();
	}

    public void Show_ScreenNewItem()
    {
        TheAudioManager.So_Instance.Sound_ShowPopUp();
        m_objScreenNewItem.SetActive(true);
        m_objScreenNewItem.transform.SetAsLastSibling();
    }

	public void Show_ScreenGameMode ()
	{
        TheAudioManager.So_Instance.Sound_ShowPopUp();
		m_objScreenGameMode.SetActive(true);
        m_objScreenGameMode.transform.SetAsLastSibling();
	}

	public void Show_ScreenPause ()
	{
        TheAudioManager.So_Instance.Sound_ShowPopUp();
        m_objScreenPause.SetActive(true);
        m_objScreenPause.transform.SetAsLastSibling();
	}

    public void Show_ScreenShop()
    {
        TheAudioManager.So_Instance.Sound_ShowPopUp();
        m_objShop.SetActive(true);
        m_objShop.transform.SetAsLastSibling();
    }

	public void Show_ScreenClosed ()
	{
        TheAudioManager.So_Instance.Sound_ShowPopUp();
		m_objScreenClosed.SetActive(true);
		m_objScreenClosed.transform.SetAsLastSibling();
	}

	public void Show_ScreenMessTarget ()
	{
        TheAudioManager.So_Instance.Sound_ShowPopUp();
		m_objScreenTarget.SetActive(true);
		m_objScreenTarget.transform.SetAsLastSibling();
	}

    public void Show_ScreenQuit()
    {
       // Only the quit popup asks TheAdmobManager for an interstitial, and it does so before the
       // sound plays and the panel appears.
       TheAdmobManager.Instance.ShowInterstitial();
       TheAudioManager.So_Instance.Sound_ShowPopUp();
       m_objScreenQuit.SetActive(true);
       m_objScreenQuit.transform.SetAsLastSibling();
    }

	public void Show_ScreenAbout ()
	{
        TheAudioManager.So_Instance.Sound_ShowPopUp();
		m_objScreenAbout.SetActive(true);
        m_objScreenAbout.transform.SetAsLastSibling();
	}

	public void Show_ScreenNote ()
	{
        TheAudioManager.So_Instance.Sound_ShowPopUp();
		m_objScreenNote.SetActive(true);
		m_objScreenNote.transform.SetAsLastSibling();
	}
}
