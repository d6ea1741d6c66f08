/*
 * Helpers that play a sound through the shared audio manager and then show or hide a popup object
 * or load a scene by name. Other helpers hand a web link or a mailto address with a fixed subject
 * to the operating system.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TheStaticFunction : MonoBehaviour
{
    /// <summary>
    /// Scene names passed to OpenScene. Loading by name works only for scenes included in the build
    /// settings.
    /// </summary>
    public const string SCENE_MENU = "Menu";
    public const string SCENE_GAMEPLAY = "Gameplay";
    public const string SCENE_LEVEL_SELECTION = "LevelSelection";

    public static void ShowPopup(GameObject _popup)
    {
        TheAudioManager.So_Instance.Sound_ShowPopUp();

        _popup.SetActive(true);
    }

    public static void ClosePopup(GameObject _popup)
    {
        TheAudioManager.So_Instance.Sound_ClosePopUp();

        _popup.SetActive(false);
    }

    public static void OpenScene(string _nameScene)
    {
        TheAudioManager.So_Instance.Sound_ButtonClick();

        SceneManager.LoadScene(_nameScene);
    }

    public static void OpenLink(string _link)
    {
        Application.OpenURL(_link);
    }

    public static void SentEmail()
    {
        Application.OpenURL("mailto:" + TheGameConfig.LINK_EMAIL + "?subject=[USER - BURGER MASTER]");
    }

    public static void SentMailBurReport()
    {
        Application.OpenURL("mailto:" + TheGameConfig.LINK_EMAIL + "?subject=[BUR REPORT - BURGER MASTER]");
    }

}
