/*
 * Game mode popup: each button stores the chosen mode in ThePlayerManager before a scene opens.
 * Career mode goes to level selection first, and the workshop opens gameplay right away. Time
 * attack stays locked until the highest level reaches 10; until then its button is grayed and
 * opens a note instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen_GameMode : MonoBehaviour
{
    public Button m_buGameMode1, m_buGameMode2, m_buGameMode3;
    public Button m_buClose;

    void Start()
    {
        m_buGameMode1.onClick.AddListener(() => { SetMode(ThePlayerManager.GAME_MODE.Career_Mode, TheStaticFunction.SCENE_GAMEPLAY); });
        m_buGameMode2.onClick.AddListener(() => { ModeTimeAttack(); });
        m_buGameMode3.onClick.AddListener(() => { SetMode(ThePlayerManager.GAME_MODE.Burger_Workshop, TheStaticFunction.SCENE_GAMEPLAY); });
        m_buClose.onClick.AddListener(() => { TheStaticFunction.ClosePopup (gameObject); });
    }

    void SetMode(ThePlayerManager.GAME_MODE pGameMode, string pSceneName)
    {
        ThePlayerManager.Instance.m_eGameMode = pGameMode;
        // Career ignores pSceneName so the player can pick a level before gameplay.
        if (pGameMode == ThePlayerManager.GAME_MODE.Career_Mode)
        {
            TheStaticFunction.OpenScene(TheStaticFunction.SCENE_LEVEL_SELECTION);
        }
        else
        {
            TheStaticFunction.OpenScene(pSceneName);
        }
    }
    void ModeTimeAttack ()
    {
        // With m_iMaxCurrentLevel at 9 the note appears; at 10 time attack starts.
        if (ThePlayerManager.Instance.m_iMaxCurrentLevel < 10) //NEED REACH LEVEL 10 TO UNLOCK TIME ATTACK
        {
            ThePopupManager.Instance.Show_ScreenNote();
        }
        else
        {
            SetMode(ThePlayerManager.GAME_MODE.Time_Attack, TheStaticFunction.SCENE_GAMEPLAY);
        }
    }


    void OnEnable()
    {
        // Runs on every enable so the button's look follows progress made since the popup last
        // opened; children 0 and 1 must be a Text and an Image.
        if (ThePlayerManager.Instance.m_iMaxCurrentLevel < 10)
        {
            m_buGameMode2.image.color = Color.gray;
            m_buGameMode2.transform.GetChild (0).GetComponent<Text> ().color = Color.gray;
            m_buGameMode2.transform.GetChild (1).GetComponent<Image> ().color = Color.gray;
        }
        else
        {
            m_buGameMode2.image.color = Color.white;
            m_buGameMode2.transform.GetChild (0).GetComponent<Text> ().color = Color.white;
            m_buGameMode2.transform.GetChild (1).GetComponent<Image> ().color = Color.white;
        }
    }



}
