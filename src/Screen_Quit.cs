/*
 * Quit confirmation popup: Close hides it, Like opens the configured link, and Quit ends the
 * application, which does nothing in the editor.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen_Quit : MonoBehaviour
{
	public Button m_buClose, m_buLike, m_buQuit;

	void Start ()
	{
		m_buClose.onClick.AddListener (() => { TheStaticFunction.ClosePopup (gameObject); });
        m_buLike.onClick.AddListener(() => { TheStaticFunction.OpenLink(TheGameConfig.LINK_LIKE); });
		m_buQuit.onClick.AddListener (() => { Quit (); });
	}

	void Quit ()
	{
		Application.Quit ();
	}
}
