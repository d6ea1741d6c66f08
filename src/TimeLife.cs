/*
 * Hides its object after a countdown that restarts from m_SetTimeLife whenever the object is
 * enabled.
 */
using UnityEngine;

public class TimeLife : MonoBehaviour
{
    float m_timeLife;
    public float m_SetTimeLife = 2.5f;
    private void Update()
    {
        m_timeLife -= Time.deltaTime;
        if (m_timeLife <= 0)
        {
            gameObject.SetActive(false);
        }
    }
    private void OnEnable()
    {
        m_timeLife = m_SetTimeLife;
    }
}
