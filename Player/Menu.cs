// The start: the Menu scene, and the popups that every scene but Splash holds.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildMenu()
    {
        Fill(Add<MainCode_Menu>("Menu", null));
        BuildPopups();
    }

    /// <summary>The eleven popups, inactive at load, under the scene's ThePopupManager.</summary>
    static void BuildPopups()
    {
        ThePopupManager popups = Add<ThePopupManager>("PopupManager", null);

        popups.m_objScreenNote = Popup<Screen_note>(popups, "ScreenNote", note =>
        {
            Txt("Note", note.transform, "REACH LEVEL 10 TO UNLOCK TIME ATTACK");
        }).gameObject;
        popups.m_objScreenAbout = Popup<Screen_About>(popups, "ScreenAbout").gameObject;
        popups.m_objScreenQuit = Popup<Screen_Quit>(popups, "ScreenQuit").gameObject;
        popups.m_objScreenTarget = Popup<Screen_MessTarget>(popups, "ScreenTarget").gameObject;
        popups.m_objScreenClosed = Popup<Screen_Closed>(popups, "ScreenClosed", closed =>
        {
            Img("ClosedSign", closed.transform, "closed_sign");
        }).gameObject;
        popups.m_objScreenSetting = Popup<Screen_Setting>(popups, "ScreenSetting").gameObject;
        popups.m_objScreenNewItem = Popup<Screen_NewItem>(popups, "ScreenNewItem").gameObject;
        popups.m_objScreenGameMode = Popup<Screen_GameMode>(popups, "ScreenGameMode", mode =>
        {
            mode.m_buGameMode1 = Btn("GameMode1", mode.transform);
            Txt("Caption", mode.m_buGameMode1.transform, "CAREER");
            // The second button's children 0 and 1 are the Text and Image that OnEnable greys.
            mode.m_buGameMode2 = Btn("GameMode2", mode.transform);
            Txt("Caption", mode.m_buGameMode2.transform, "TIME ATTACK");
            Img("Icon", mode.m_buGameMode2.transform, "clock");
            mode.m_buGameMode3 = Btn("GameMode3", mode.transform);
            Txt("Caption", mode.m_buGameMode3.transform, "BURGER WORKSHOP");
        }).gameObject;
        popups.m_objScreenPause = Popup<Screen_Pause>(popups, "ScreenPause").gameObject;
        popups.m_objScreenResuft = Popup<Screen_Resuft>(popups, "ScreenResuft", result =>
        {
            result.m_objBoardAni = SpriteObj("BoardAni", result.transform, "result_board");
            result.m_objBoardAni.AddComponent<Animator>().enabled = false;
        }).gameObject;
        // Screen_Shop's Buy button is wired to nothing and has no object.
        popups.m_objShop = Popup<Screen_Shop>(popups, "Shop", null, "m_buBuy").gameObject;
    }

    /// <summary>
    /// A popup with a panel named after it: first what build adds, then an object for each field
    /// still unset.
    /// </summary>
    static T Popup<T>(ThePopupManager popups, string name, System.Action<T> build = null, params string[] skip) where T : MonoBehaviour
    {
        T screen = Add<T>(name, popups.transform);
        screen.gameObject.AddComponent<Image>().sprite = new Sprite(name);
        if (build != null)
            build(screen);
        Fill(screen, skip);
        screen.gameObject.SetActive(false);
        return screen;
    }
}
