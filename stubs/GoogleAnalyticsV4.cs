// Stand-in for the analytics plug-in, written for this project (not the plug-in's code): it sends
// nothing and writes each hit to the log.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    public enum EVENT { WIN, LOSE }

    public static GoogleAnalyticsV4 instance;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void SentScreen(string title)
    {
        Debug.Log("analytics screen: " + title);
    }

    public void SentEvent(EVENT pEvent, string action, string label)
    {
        Debug.Log("analytics event: " + pEvent + " " + action + " " + label);
    }
}
