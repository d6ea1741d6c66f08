/*
 * Results screen shown at the end of a round. Enabling it stops the music and hides every button,
 * then a coroutine reveals the round's counts from ThePlayerManager one line at a time. It then
 * decides win or loss against the target score, records career progress and saves it through
 * TheDataStorage. Last, it shows the buttons that suit the current game mode. Disabling the screen
 * starts the music again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Screen_Resuft : MonoBehaviour
{
    public Button m_buNext;
    public Button m_buReplay;
    public Button m_buMenu;
    public Text m_txtTitle;
    public Text m_txtNumBurger;
    public Text m_txtNumBeer;
    public Text m_txtNumBake;
    public Text m_txtNumCoca;
    public Text m_txtNumIce;
    public Text m_txtNumKhoai;
    public Text m_txtNumMilk;
    public Text m_txtNumTotalTray;
    public Text m_txtTarget;
    public Text m_txtPlayerScore;
    public GameObject m_objBoardAni;
	// Use this for initialization
	void Start () {
        // Listeners are added in Start, which runs once per object, so showing this screen again
        // does not stack duplicate handlers.
        m_buNext.onClick.AddListener(delegate () {
            Button_Next();
        });
        m_buReplay.onClick.AddListener(delegate () {
            TheStaticFunction.OpenScene(TheStaticFunction.SCENE_GAMEPLAY);
        });
        m_buMenu.onClick.AddListener(delegate () {
            TheStaticFunction.OpenScene(TheStaticFunction.SCENE_MENU);
        });
    }
    /// <summary>
    /// Sends the player on by game mode: Career goes to level selection, while Time Attack and
    /// Burger Workshop start the gameplay scene again.
    /// </summary>
    void Button_Next()
    {
        switch (ThePlayerManager.Instance.m_eGameMode)
        {
            case ThePlayerManager.GAME_MODE.Career_Mode:
                TheStaticFunction.OpenScene(TheStaticFunction.SCENE_LEVEL_SELECTION);
                break;
            case ThePlayerManager.GAME_MODE.Time_Attack:
                TheStaticFunction.OpenScene(TheStaticFunction.SCENE_GAMEPLAY);
                break;
            case ThePlayerManager.GAME_MODE.Burger_Workshop:
                TheStaticFunction.OpenScene(TheStaticFunction.SCENE_GAMEPLAY);
                break;
        }
    }
    /// <summary>
    /// PlayMusic only starts the track if it is not already playing, so leaving the screen resumes
    /// the music without restarting a track that is still running.
    /// </summary>
    void OnDisable()
    {
        TheAudioManager.Mu_Instance.PlayMusic();
    }
    void OnEnable()
    {
        TheAudioManager.Mu_Instance.StopMusic();// tắt nhạc về đầu game
        // All three buttons stay hidden until the coroutine has finished its tally, so the player
        // cannot leave while progress is still being written.
        m_buNext.gameObject.SetActive(false);
        m_buReplay.gameObject.SetActive(false);
        m_buMenu.gameObject.SetActive(false);
        // Placeholder title, replaced by VICTORY or TRY AGAIN once the coroutine compares the
        // score with the target.
        m_txtTitle.text = "COMPLETE";
        StartCoroutine(IE_ShowThongKe());
    }
    /// <summary>
    /// Eleven 0.3 s steps followed by a 0.25 s step mean the buttons appear about 3.55 s after the
    /// screen is enabled, with a tick sound at each revealed value.
    /// </summary>
    IEnumerator IE_ShowThongKe()
    {
        yield return new WaitForSeconds(0.3f);
        TheAudioManager.So_Instance.Sound_ThongKe();
        m_txtNumTotalTray.text = "x" + ThePlayerManager.Instance.m_iTotalTrayOfLevel;
        // Turning the object off and on again makes its components run their enable logic once
        // more, so each value gets its reveal effect the moment it is filled in.
        m_txtNumTotalTray.gameObject.SetActive(false);
        m_txtNumTotalTray.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);
        TheAudioManager.So_Instance.Sound_ThongKe();
        m_txtNumBurger.text = "x" + ThePlayerManager.Instance.m_iCountBurger;
        m_txtNumBurger.gameObject.SetActive(false);
        m_txtNumBurger.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);
        TheAudioManager.So_Instance.Sound_ThongKe();
        m_txtNumBake.text = "x" + ThePlayerManager.Instance.m_iCountBake;
        m_txtNumBake.gameObject.SetActive(false);
        m_txtNumBake.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);
        TheAudioManager.So_Instance.Sound_ThongKe();
        m_txtNumCoca.text = "x" + ThePlayerManager.Instance.m_iCountCoca;
        m_txtNumCoca.gameObject.SetActive(false);
        m_txtNumCoca.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);
        TheAudioManager.So_Instance.Sound_ThongKe();
        m_txtNumIce.text = "x" + ThePlayerManager.Instance.m_iCountIce;
        m_txtNumIce.gameObject.SetActive(false);
        m_txtNumIce.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);
        TheAudioManager.So_Instance.Sound_ThongKe();
        m_txtNumKhoai.text = "x" + ThePlayerManager.Instance.m_iCountKhoai;
        m_txtNumKhoai.gameObject.SetActive(false);
        m_txtNumKhoai.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);
        TheAudioManager.So_Instance.Sound_ThongKe();
        m_txtNumMilk.text = "x" + ThePlayerManager.Instance.m_iCountMilk;
        m_txtNumMilk.gameObject.SetActive(false);
        m_txtNumMilk.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);
        TheAudioManager.So_Instance.Sound_ThongKe();
        m_txtNumBeer.text = "x" + ThePlayerManager.Instance.m_iCountBeer;
        m_txtNumBeer.gameObject.SetActive(false);
        m_txtNumBeer.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);
        TheAudioManager.So_Instance.Sound_ThongKe();
        m_txtTarget.text = ThePlayerManager.Instance.m_iPlayerTargetScore + "$";
        m_txtTarget.gameObject.SetActive(false);
        m_txtTarget.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);
        TheAudioManager.So_Instance.Sound_ThongKe();
        m_txtPlayerScore.text = ThePlayerManager.Instance.m_iPlayerScore + "$";
        m_txtPlayerScore.gameObject.SetActive(false);
        m_txtPlayerScore.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);
        TheAudioManager.So_Instance.Sound_NewOrder();
        // The Animator is switched on before the object is toggled, so the board animation plays
        // from the start on this reveal.
        m_objBoardAni.GetComponent<Animator>().enabled = true;
        m_objBoardAni.SetActive(false);
        m_objBoardAni.SetActive(true);

        // kiểm tra xem đạt đc số tiền yêu cầu mới cho chuyển
        if (ThePlayerManager.Instance.m_iPlayerScore >= ThePlayerManager.Instance.m_iPlayerTargetScore)
        {
            GoogleAnalyticsV4.instance.SentEvent(GoogleAnalyticsV4.EVENT.WIN, "Level: " + ThePlayerManager.Instance.m_iCurrentLevel + ", Score: " + ThePlayerManager.Instance.m_iPlayerScore + ", Target: " + ThePlayerManager.Instance.m_iPlayerTargetScore, string.Empty);
            m_txtTitle.text = "VICTORY";
            switch (ThePlayerManager.Instance.m_eGameMode)
            {
                case ThePlayerManager.GAME_MODE.Career_Mode:
                    // If the level was already cleared (current ≤ max), its stored money is
                    // overwritten at index current-1. For example, replaying level 2 with max 3
                    // writes entry 1.
                    if (ThePlayerManager.Instance.m_iCurrentLevel <= ThePlayerManager.Instance.m_iMaxCurrentLevel)
                    {
                        ThePlayerManager.Instance.LIST_PLAYER_MONEY[ThePlayerManager.Instance.m_iCurrentLevel - 1] = ThePlayerManager.Instance.m_iPlayerScore;
                    }
                    else
                    {
                        // A first clear appends one entry and raises the max level at the same
                        // step. When levels are cleared in order, entry n-1 therefore holds level
                        // n. For example, clearing level 3 with max 2 adds a third entry and sets
                        // max to 3.
                        ThePlayerManager.Instance.LIST_PLAYER_MONEY.Add(ThePlayerManager.Instance.m_iPlayerScore);
                        ThePlayerManager.Instance.m_iMaxCurrentLevel = ThePlayerManager.Instance.m_iCurrentLevel;
                        ConfigBurgerLayer.Instance.UnlockBurger();
                        ConfigBurgerLayer.Instance.UnlockWater();
                        ThePlayerManager.Instance.AddItemsToUnlockListofPlayer();
                    }
                    break;
                case ThePlayerManager.GAME_MODE.Burger_Workshop:
                    break;
                case ThePlayerManager.GAME_MODE.Time_Attack:
                    break;
            }
            // SAVE_DATA copies the money list and the max level out of ThePlayerManager, so it
            // runs after the career update above.
            TheDataStorage.Instance.SAVE_DATA();
            // The score is cleared only on a win; after a loss it is left as it was.
            ThePlayerManager.Instance.m_iPlayerScore = 0;
            TheAudioManager.So_Instance.Sound_Winner();
        }
        else
        {
            GoogleAnalyticsV4.instance.SentEvent(GoogleAnalyticsV4.EVENT.LOSE, "Level: " + ThePlayerManager.Instance.m_iCurrentLevel + ", Score: " + ThePlayerManager.Instance.m_iPlayerScore + ", Target: " + ThePlayerManager.Instance.m_iPlayerTargetScore, string.Empty);
            m_txtTitle.text = "TRY AGAIN";
            TheAudioManager.So_Instance.Sound_Loser();
        }
        m_txtTitle.gameObject.SetActive(false);
	    m_txtTitle.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.25f);
        // The ad request comes before the buttons are shown.
        TheAdmobManager.Instance.ShowInterstitial();
        m_buReplay.gameObject.SetActive(true);
        // Replay is always offered. Next is offered only in Career and Menu only in Time Attack,
        // so Burger Workshop gets Replay alone.
        if(ThePlayerManager.Instance.m_eGameMode == ThePlayerManager.GAME_MODE.Career_Mode)
            m_buNext.gameObject.SetActive(true);
        else
            if(ThePlayerManager.Instance.m_eGameMode == ThePlayerManager.GAME_MODE.Time_Attack)
                m_buMenu.gameObject.SetActive(true);

    }
}
