/*
 * Popup whose only behavior is a Close button that shuts it through TheStaticFunction.ClosePopup.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen_note : MonoBehaviour {
    public Button m_buClose;
	// Use this for initialization
	void Start () {
        m_buClose.onClick.AddListener(delegate () {
            TheStaticFunction.ClosePopup(this.gameObject);
        });
    }
	
}
