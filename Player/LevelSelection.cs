// The start: the LevelSelection scene.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildLevelSelection()
    {
        MainCode_LevelSelection levels = Add<MainCode_LevelSelection>("LevelSelection", null);
        levels.m_objGroupLevelButton = Obj("GroupLevelButton", levels.transform);
        // Each level button holds a caption text and a number text, in that order.
        levels.m_arrButtonLevel = new Button[15];
        for (int i = 0; i < levels.m_arrButtonLevel.Length; i++)
        {
            levels.m_arrButtonLevel[i] = Btn("Level" + (i + 1), levels.m_objGroupLevelButton.transform);
            // Five buttons a row: i = 7 gives x = 7 % 5 = 2 and y = 7 / 5 = 1, and i = 14 gives x
            // = 4, y = 2.
            levels.m_arrButtonLevel[i].transform.position = new Vector3(i % 5, i / 5, 0);
            Txt("Caption", levels.m_arrButtonLevel[i].transform, "");
            Txt("Number", levels.m_arrButtonLevel[i].transform, "");
        }
        levels.m_buLevelYellow = new Sprite("level_yellow");
        levels.m_buLevelBlue = new Sprite("level_blue");
        // Fill runs after the buttons and sprites are set, so it only makes the fields still
        // unset, including the money bar, sunshine ray and total-money text that the lines below
        // use.
        Fill(levels);
        levels.m_imaBarMoney.sprite = new Sprite("money_bar");
        levels.m_objSunshineRay.sprite = new Sprite("sunshine_ray");

        // The font-size entry points at m_txtTotalMoneyBar, which exists only once Fill has run
        // above.
        TheTextConfig textConfig = Add<TheTextConfig>("TextConfig", levels.transform);
        TheTextConfig.TEXT_CONFIG config = new TheTextConfig.TEXT_CONFIG();
        config.MyText = levels.m_txtTotalMoneyBar;
        config.myFontSize = 36;
        textConfig.LIST_FONTSIZE_CONFIG.Add(config);

        BuildPopups();
    }
}
