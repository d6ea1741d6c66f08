/*
 * Intro popup for a round: it pauses the game while shown and describes the goal for the current
 * mode. Pressing Ready closes it, and OnDisable then resumes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen_MessTarget : MonoBehaviour
{
    public Text m_txtLevel, m_txtTargetScore;
    public Button m_buReady;

    void Start()
    {
        m_buReady.onClick.AddListener(() => { TheStaticFunction.ClosePopup (gameObject); });
    }
    void OnEnable()
    {
        Time.timeScale = 0;
        // Any mode other than these three leaves the texts as they were.
        switch (ThePlayerManager.Instance.m_eGameMode)
        {
            case ThePlayerManager.GAME_MODE.Career_Mode:
                m_txtLevel.text = "LEVEL " + ThePlayerManager.Instance.m_iCurrentLevel;
                // Career and time attack both show the target score with a dollar sign, while the
                // workshop shows no target.
                m_txtTargetScore.text = ThePlayerManager.Instance.m_iPlayerTargetScore + "$";
                break;
            case ThePlayerManager.GAME_MODE.Time_Attack:
                m_txtLevel.text = "TIME ATTACK MODE";
                m_txtTargetScore.text = ThePlayerManager.Instance.m_iPlayerTargetScore + "$";
                break;
            case ThePlayerManager.GAME_MODE.Burger_Workshop:
                m_txtLevel.text = "BURGER WORKSHOP MODE";
                m_txtTargetScore.text = "Try your best!";
                break;
        }
    }
    void OnDisable()
    {
        Time.timeScale = 1;
    }

}
