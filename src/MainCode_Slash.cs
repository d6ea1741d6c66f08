/*
 * Splash scene: Awake spawns each prefab in LIST_GO_TO_LOAD, then the menu scene opens after
 * m_fTimeWait seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MainCode_Slash : MonoBehaviour
{
    public GameObject[] LIST_GO_TO_LOAD;
    [Header("Reference")]
    public Image m_imaLogo;
    [Space(10)]
    public float m_fTimeWait = 3f;

    private void Awake ()
    {
        for (int i = 0; i < LIST_GO_TO_LOAD.Length; i++)
        {
            Instantiate(LIST_GO_TO_LOAD[i]);
        }
    }
    // Use this for initialization
    void Start ()
    {
        StartCoroutine (IE_Wait (m_fTimeWait));
    }
    IEnumerator IE_Wait (float pTime)
    {
		// WaitForSeconds runs on scaled time, so the move to the menu waits for as long as
		// Time.timeScale is 0.
		yield return new WaitForSeconds(pTime);
		TheStaticFunction.OpenScene (TheStaticFunction.SCENE_MENU);
    }
}
