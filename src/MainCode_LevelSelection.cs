/*
 * Drives the level selection screen, showing levels in groups of fifteen on a fixed set of
 * buttons. Start picks the group from how many entries LIST_PLAYER_MONEY has, labels the buttons,
 * then wires the clicks and fills the money bar. SetNumberForButtonLevel writes each button's
 * level number into its second child Text, and SetButton reads it back, so labelling must happen
 * before any click. A level is playable when it is at most one past the number of money entries,
 * which the code treats as the count of levels passed.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainCode_LevelSelection : MonoBehaviour
{
    public Button[] m_arrButtonLevel;
    public Button m_buNextGroup;
    public Button m_buBackGroup;
    public Button m_buBack;
    public Button m_buSetting;
    public Button m_buBurReport;
    /// <summary>
    /// Group numbers start at 1; group g covers levels 15(g-1)+1 to 15g.
    /// </summary>
    public int m_iIndexGroup = 1;
    int m_iIndexLevel;
    /// <summary>
    /// Sum of all money entries, added up in ListenButton, which Start calls once.
    /// </summary>
    int m_iTotalMoney;
    public GameObject m_objGroupLevelButton;
    public Text m_txtTotalMoneyBar;
    public Image m_imaBarMoney;
    public Sprite m_buLevelYellow, m_buLevelBlue;
    public Image m_objSunshineRay;
	// Use this for initialization
	void Start ()
    {
        GoogleAnalyticsV4.instance.SentScreen("SCREEN: LEVEL SELECTION");
        // Opens on the group holding the next unplayed level: 14 entries give group 1, 15 give
        // group 2 (levels 16 to 30).
        m_iIndexGroup = ThePlayerManager.Instance.LIST_PLAYER_MONEY.Count / 15 + 1;
        Debug.Log("m_iIndexGroup " + m_iIndexGroup);
        SetNumberForButtonLevel();
        ListenButton();
        // The back arrow is grayed on the first group because there is no earlier group.
        if (m_iIndexGroup == 1)
        {
            m_buBackGroup.image.color = Color.gray;
        }
    }
    void ListenButton()
    {
        m_buNextGroup.onClick.AddListener(() => { ButtonNextGroup(); });
        m_buBackGroup.onClick.AddListener(() => { ButtonBackGroup(); });
        m_buBurReport.onClick.AddListener(() => { TheStaticFunction.SentMailBurReport(); });
        m_buBack.onClick.AddListener(() => { TheStaticFunction.OpenScene(TheStaticFunction.SCENE_MENU); });
        m_buSetting.onClick.AddListener(() => { ThePopupManager.Instance.Show_ScreenSetting(); });
        // Exactly fifteen buttons are bound, so the array needs at least fifteen entries, which
        // matches the fifteen levels per group in SetNumberForButtonLevel.
        m_arrButtonLevel[0].onClick.AddListener(() => { SetButton(m_arrButtonLevel[0]); });
        m_arrButtonLevel[1].onClick.AddListener(() => { SetButton(m_arrButtonLevel[1]); });
        m_arrButtonLevel[2].onClick.AddListener(() => { SetButton(m_arrButtonLevel[2]); });
        m_arrButtonLevel[3].onClick.AddListener(() => { SetButton(m_arrButtonLevel[3]); });
        m_arrButtonLevel[4].onClick.AddListener(() => { SetButton(m_arrButtonLevel[4]); });
        m_arrButtonLevel[5].onClick.AddListener(() => { SetButton(m_arrButtonLevel[5]); });
        m_arrButtonLevel[6].onClick.AddListener(() => { SetButton(m_arrButtonLevel[6]); });
        m_arrButtonLevel[7].onClick.AddListener(() => { SetButton(m_arrButtonLevel[7]); });
        m_arrButtonLevel[8].onClick.AddListener(() => { SetButton(m_arrButtonLevel[8]); });
        m_arrButtonLevel[9].onClick.AddListener(() => { SetButton(m_arrButtonLevel[9]); });
        m_arrButtonLevel[10].onClick.AddListener(() => { SetButton(m_arrButtonLevel[10]); });
        m_arrButtonLevel[11].onClick.AddListener(() => { SetButton(m_arrButtonLevel[11]); });
        m_arrButtonLevel[12].onClick.AddListener(() => { SetButton(m_arrButtonLevel[12]); });
        m_arrButtonLevel[13].onClick.AddListener(() => { SetButton(m_arrButtonLevel[13]); });
        m_arrButtonLevel[14].onClick.AddListener(() => { SetButton(m_arrButtonLevel[14]); });

        //LOAD PLAYER MONEY
        for (int i = 0; i < ThePlayerManager.Instance.LIST_PLAYER_MONEY.Count; i++)
        {
            m_iTotalMoney += ThePlayerManager.Instance.LIST_PLAYER_MONEY[i];
        }
        m_txtTotalMoneyBar.text = m_iTotalMoney + "/" + TheGameConfig.SCORE_TO_BECOME_PRO;
        // Multiplying by 1f forces float division; with two ints, any total below
        // SCORE_TO_BECOME_PRO would give 0 and an empty bar.
        m_imaBarMoney.fillAmount = (m_iTotalMoney * 1f) / TheGameConfig.SCORE_TO_BECOME_PRO;
    }
    void SetButton(Button pButtonLevel)
    {
        // Takes the level from the label SetNumberForButtonLevel put on the button, so a click
        // always follows the group shown at that moment.
        m_iIndexLevel = int.Parse(pButtonLevel.transform.GetChild(1).GetComponent<Text>().text);
        ThePlayerManager.Instance.m_iCurrentLevel = m_iIndexLevel;
        //IF LEVEL IS UNLOCK
        if (ThePlayerManager.Instance.m_iCurrentLevel <= ThePlayerManager.Instance.LIST_PLAYER_MONEY.Count + 1 || m_iIndexLevel == 1)
        {
            TheAudioManager.So_Instance.Sound_ButtonClick();
            TheStaticFunction.OpenScene (TheStaticFunction.SCENE_GAMEPLAY);
        }
        else //IF LEVEL IS LOCKED
        {
            TheAudioManager.So_Instance.Sound_ButtonBack();
            Debug.Log("UNLOCKED" );
        }
        Debug.Log("Level: " + m_iIndexLevel);
    }

    void ButtonNextGroup()
    {
        TheAudioManager.So_Instance.Sound_ButtonClick();
        m_iIndexGroup++;
        SetNumberForButtonLevel();
        if (m_iIndexGroup > 1)
        {
            m_buBackGroup.image.color = Color.white;
        }
        // Turning the group off and on again makes Unity run OnDisable and OnEnable on it and its
        // children, which restarts anything driven by those calls.
        m_objGroupLevelButton.SetActive(false);
        m_objGroupLevelButton.SetActive(true);
    }
    void ButtonBackGroup()
    {
        TheAudioManager.So_Instance.Sound_ButtonBack();
        // Stops at group 1 so the level formula never gives zero or negative levels.
        if (m_iIndexGroup > 1)
        {
            m_iIndexGroup--;
        }
        SetNumberForButtonLevel();
        if (m_iIndexGroup == 1)
        {
            m_buBackGroup.image.color = Color.gray;
        }
        m_objGroupLevelButton.SetActive(false);
        m_objGroupLevelButton.SetActive(true);
    }
    void SetNumberForButtonLevel()
    {
        // Hidden first, then shown again only if the current level falls in this group.
        m_objSunshineRay.gameObject.SetActive(false);
        for (int i = 0; i < m_arrButtonLevel.Length; i++)
        {
            // Button i in group g shows level i+1+15(g-1), so the first button of group 2 is level
            // 16.
            int iIndexLevel = (i + 1) + (15*(m_iIndexGroup - 1));

            m_arrButtonLevel[i].transform.GetChild(1).GetComponent<Text>().text = iIndexLevel.ToString();
            // Font sizes follow screen width with integer division: at 1080 pixels the caption
            // gets size 21 and the number gets 43.
            m_arrButtonLevel[i].transform.GetChild(0).GetComponent<Text>().fontSize = Screen.width / 50;
            m_arrButtonLevel[i].transform.GetChild(1).GetComponent<Text>().fontSize = Screen.width / 25;

            // With 3 money entries, levels 1 to 3 show their earned money, level 4 shows "You're
            // here" in blue, and levels from 5 on are gray with "--".
            if (iIndexLevel > ThePlayerManager.Instance.LIST_PLAYER_MONEY.Count + 1) //IF LEVEL NOT UNLOCK
            {
                m_arrButtonLevel[i].image.sprite = m_buLevelYellow;
                m_arrButtonLevel[i].image.color = Color.gray;
                m_arrButtonLevel[i].transform.GetChild(0).GetComponent<Text>().text = "--";
            }
            else if (iIndexLevel == ThePlayerManager.Instance.LIST_PLAYER_MONEY.Count + 1) //IF IS THE HIGHEST CURRENT LEVEL
            {
                m_arrButtonLevel[i].image.sprite = m_buLevelBlue;
                m_arrButtonLevel[i].image.color = Color.white;
                m_arrButtonLevel[i].transform.GetChild(0).GetComponent<Text>().text = "You're here";
                m_objSunshineRay.gameObject.SetActive(true);
                m_objSunshineRay.transform.position = m_arrButtonLevel[i].transform.position;
            }
            else // WHERE PASSED LEVEL
            {
                m_arrButtonLevel[i].image.sprite = m_buLevelYellow;
                m_arrButtonLevel[i].image.color = Color.white;
                // Level n reads entry n-1, so entry 0 belongs to level 1.
                m_arrButtonLevel[i].transform.GetChild(0).GetComponent<Text>().text = "$ " + ThePlayerManager.Instance.LIST_PLAYER_MONEY[iIndexLevel - 1].ToString();
            }
            
           
        }
    }
}
