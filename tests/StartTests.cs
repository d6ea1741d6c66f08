/*
 * Tests of the game's start and main menu: each runs Play from the splash with typed commands and
 * checks the printed screens, the save file, the managers and the captured log. Where a second
 * Play follows, it is a restart, so what it shows had to come from the save.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameRun
{
    [Fact]
    public void SplashMakesTheManagersWritesTheFirstSaveAndOpensTheMenuWithMusic()
    {
        string output = Play("wait 2.9\nwait 0.2");

        // Split on the separator, the menu's Play button must be missing from the earlier of the
        // two screens and present in the later.
        string[] screens = output.Split("---");
        Assert.DoesNotContain("[Play]", screens[2]);
        Assert.Contains("[Play]", screens[3]);
        Assert.True(File.Exists(TheGameConfig.DATA_PATH));
        // Uses the stub's bool conversion, so each manager must exist and not be destroyed.
        Assert.True(ThePlayerManager.Instance && TheAdmobManager.Instance && ThePlatformManager.Instance && ConfigBurgerLayer.Instance);
        Assert.True(TheAudioManager.Mu_Instance.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void ProgressIsSavedEncryptedAndReadBackAtTheNextStart()
    {
        Play("wait 1");
        ThePlayerManager.Instance.LIST_PLAYER_MONEY.AddRange(new[] { 1200, 1350 });
        ThePlayerManager.Instance.m_iMaxCurrentLevel = 2;
        TheDataStorage.Instance.SAVE_DATA();
        // A saved value must not appear in the file's text; the restart must then give back both
        // values and the max level.
        Assert.DoesNotContain("1350", File.ReadAllText(TheGameConfig.DATA_PATH));

        Play("wait 1");

        Assert.Equal(new[] { 1200, 1350 }, ThePlayerManager.Instance.LIST_PLAYER_MONEY);
        Assert.Equal(2, ThePlayerManager.Instance.m_iMaxCurrentLevel);
    }

    [Fact]
    public void MenuLinksOpenTheMailAndPages()
    {
        string output = Play("wait 3\ntap Email\ntap Like\ntap Home");

        Assert.Contains("(opens mailto:" + TheGameConfig.LINK_EMAIL + "?subject=[USER", output);
        Assert.Contains("(opens " + TheGameConfig.LINK_LIKE + ")", output);
        Assert.Contains("(opens " + TheGameConfig.LINK_HOME + ")", output);
    }

    [Fact]
    public void SettingsMuteSurvivesARestartAndAboutShowsThePublisher()
    {
        // Sound is tapped twice and so ends on; Music once, so it ends off and greyed.
        string output = Play("wait 3\ntap Setting\ntap Music\ntap Sound\ntap Sound");
        Assert.Contains("[Music] (grey)", Last(output));
        Assert.Contains("Music off", Last(output));
        Assert.Contains("Sound on", Last(output));

        output = Play("wait 3\ntap Setting\ntap About");

        // Read after a restart, so both mute states were kept across it.
        Assert.True(TheAudioManager.Mu_Instance.isMute());
        Assert.False(TheAudioManager.So_Instance.isMute());
        Assert.Contains("Music off", Last(output));
        Assert.Contains(TheGameConfig.NAME_PUBLISHER, Last(output));
        Assert.Contains(TheGameConfig.LINK_EMAIL, Last(output));
        Assert.Contains("<Syratra_Studio_logo>", Last(output));
    }

    [Fact]
    public void ShopTabsWrapRoundAndTellWhereEachItemUnlocks()
    {
        string output = Play("wait 3\ntap Shop");
        Assert.Contains("Lower Bread\n  UNLOCKED\n  <Lower_Bread>", Last(output));

        // Going back from the first item wraps to the last burger item, Bacon; on the water tab,
        // back then next lands on Coca with the burger tab greyed.
        output = Play("wait 3\ntap Shop\ntap ItemBack");
        Assert.Contains("Bacon\n  UNLOCK AT LEVEL 15", Last(output));

        output = Play("wait 3\ntap Shop\ntap ChooseShopWater\ntap ItemBack\ntap ItemNext");
        Assert.Contains("[ChooseShopBurger] (grey)", Last(output));
        Assert.Contains("Coca\n  UNLOCK IN LEVEL 2\n  <Coca>", Last(output));
    }

    [Fact]
    public void QuitShowsAnInterstitialThenThePopup()
    {
        string output = Play("wait 3\ntap Quit\ntap Like\ntap Close");
        Assert.Contains("ad: interstitial shown", log.ToString());
        Assert.Contains("(opens " + TheGameConfig.LINK_LIKE + ")", output);
        Assert.DoesNotContain("<ScreenQuit>", Last(output));

        // The second Quit, on the quit popup, confirms; the output must then end with the quit
        // line.
        output = Play("wait 3\ntap Quit\ntap Quit\nwait 1");

        Assert.EndsWith("(the game has quit)\n", output);
    }
}
