/*
 * Fills the about popup: the close button hides it, the logo follows the platform manager's
 * setting, and the publisher name and email come from TheGameConfig.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen_About : MonoBehaviour
{
	public Button m_buClose;
	public Text m_txtNamePublisher, m_txtEmail;
	public Image m_imaLogo;

	void Start ()
	{
		m_buClose.onClick.AddListener (() => { TheStaticFunction.ClosePopup (gameObject); });

		// Any other logo value keeps the sprite set in the editor.
		switch (ThePlatformManager.Instance.m_eLogo)
		{
			case ThePlatformManager.LOGO.Syratra_Studio:
				m_imaLogo.sprite = ThePlatformManager.Instance.m_spSyraTraLogo;
				break;

			case ThePlatformManager.LOGO.Soldatia_Studio:
				m_imaLogo.sprite = ThePlatformManager.Instance.m_spSoldatiaLogo;
				break;
		}

		m_txtNamePublisher.text = TheGameConfig.NAME_PUBLISHER;
		m_txtEmail.text = TheGameConfig.LINK_EMAIL;
	}
}
