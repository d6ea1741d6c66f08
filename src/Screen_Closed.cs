/*
 * Each time this screen is enabled, it waits m_fTime seconds, then opens the result screen and
 * hides itself through the popup manager's reference.
 */
using UnityEngine;
using System.Collections;

public class Screen_Closed : MonoBehaviour
{

    public float m_fTime = 1.5f;

    void OnEnable()
    {
        StartCoroutine(IE_CallScreenResuft());
    }

    IEnumerator IE_CallScreenResuft()
    {
        yield return new WaitForSeconds(m_fTime);
		ThePopupManager.Instance.Show_ScreenResuft();
		ThePopupManager.Instance.m_objScreenClosed.SetActive (false);
    }
}
