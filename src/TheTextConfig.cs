/*
 * On start, sets each listed Text's font size from the screen width divided by its paired value.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TheTextConfig : MonoBehaviour
{
    [System.Serializable]
    public struct TEXT_CONFIG
    {
        public Text MyText;
        public float myFontSize;
    }

    public List<TEXT_CONFIG> LIST_FONTSIZE_CONFIG;

    private void Start()
    {
        for (int x = 0; x < LIST_FONTSIZE_CONFIG.Count; x++)
        {
            // Cast truncates: a width of 1000 over 30 gives 33.
            LIST_FONTSIZE_CONFIG[x].MyText.fontSize = (int)(Screen.width / LIST_FONTSIZE_CONFIG[x].myFontSize);
        }
    }
}
