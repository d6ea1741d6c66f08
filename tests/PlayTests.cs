/*
 * Play-through tests that start the game with typed commands, drive it further with Engine.Tap and
 * Engine.Wait, and check the printed screens, the game's managers and the captured log.
 * SavePassedLevels and WinLevelOne set up progress that later Play calls start from; every Play
 * restarts the game, so only what was saved carries over. Each test object gets its own data
 * folder from GameRun, so one test's save is not in another's folder. Some tests set manager
 * fields directly to reach a state without playing to it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlayTests : GameRun
{
    /// <summary>Saves that many passed levels, each earning 1000, for the next start.</summary>
    void SavePassedLevels(int count)
    {
        // Starting the game first gives managers to fill. Each 1000 stands for one passed level's
        // earning, and SAVE_DATA writes them for the next Play: with count 15 that is fifteen
        // entries, 15000 in all, the figure shown as 15000/100000.
        Play("wait 1");
        for (int i = 0; i < count; i++)
            ThePlayerManager.Instance.LIST_PLAYER_MONEY.Add(1000);
        ThePlayerManager.Instance.m_iMaxCurrentLevel = count;
        TheDataStorage.Instance.SAVE_DATA();
    }

    /// <summary>
    /// Serves whole orders until the score reaches the target, so it may pass it, and returns the
    /// score from before the round ends, which the callers expect as the level's saved earning.
    /// </summary>
    int WinLevelOne()
    {
        Play("wait 3\ntap Play\ntap GameMode1\ntap Level1\ntap Ready\nwait 0.5");
        while (ThePlayerManager.Instance.m_iPlayerScore < ThePlayerManager.Instance.m_iPlayerTargetScore)
            ServeOrder();
        int score = ThePlayerManager.Instance.m_iPlayerScore;
        // This long wait lets the round run out and the result screen settle before the callers
        // read it.
        Engine.Wait(60 + 1.5f + 3.6f);
        return score;
    }

    [Fact]
    public void GameModesOpenTheirScenes()
    {
        // Before level 10, time attack stays greyed with its unlock message; after Close, workshop
        // mode starts with nothing disabled and no clock text.
        string output = Play("wait 3\ntap Play\ntap GameMode2");
        Assert.Contains("[GameMode2] (grey)\n    TIME ATTACK (grey)\n    <clock> (grey)", Last(output));
        Assert.Contains("REACH LEVEL 10 TO UNLOCK TIME ATTACK", Last(output));

        Engine.Tap("Close");
        Engine.Tap("GameMode3");
        Assert.Contains("BURGER WORKSHOP MODE", Now());
        Engine.Tap("Ready");
        Engine.Wait(2);
        Assert.DoesNotContain("(disabled)", Now());
        Assert.Equal("", MainCode_Gameplay.Instance.m_txtTimeCounter.text);

        // Set in memory only; reaching the mode list through the pause menu, time attack then
        // opens with its 7000$ target and no arrow.
        ThePlayerManager.Instance.m_iMaxCurrentLevel = 10;
        Engine.Tap("Pause");
        Engine.Tap("GameMode");
        Engine.Tap("GameMode2");
        string screen = Now();
        Assert.Contains("TIME ATTACK MODE", screen);
        Assert.Contains("7000$", screen);
        Assert.DoesNotContain("(disabled)", screen);
        Assert.False(MainCode_Gameplay.Instance.m_objArrow.activeSelf);

        // Nothing was saved in this test, so a fresh start still puts the player on level 1.
        output = Play("wait 3\ntap Play\ntap GameMode1");
        Assert.Contains("[Level1] <level_blue>\n  You're here", Last(output));
    }

    [Fact]
    public void LevelSelectionShowsProgressByGroups()
    {
        SavePassedLevels(15);
        string output = Play("wait 3\ntap Play\ntap GameMode1");
        // With 15 levels passed, the group on show starts at level 16, the one to play; BackGroup
        // leads to the group starting at level 1, each level there showing its 1000, and is greyed
        // as that is the first group.
        Assert.Contains("[Level1] <level_blue>\n  You're here\n  16", Last(output));
        Assert.Contains("[Level2] <level_yellow> (grey)\n  --\n  17", Last(output));
        Assert.Contains("15000/100000", Last(output));

        Engine.Tap("BackGroup");
        Assert.Contains("[Level1] <level_yellow>\n  $ 1000\n  1", Now());
        Assert.Contains("[BackGroup] (grey)", Now());

        Engine.Tap("NextGroup");
        Engine.Tap("Level2");
        Assert.Contains("[BurReport]", Now());
        Engine.Tap("BurReport");
        Assert.Contains("(opens mailto:" + TheGameConfig.LINK_EMAIL + "?subject=[BUR REPORT", screen.ToString());
        Engine.Tap("Setting");
        Assert.Contains("<ScreenSetting>", Now());
        Engine.Tap("Close");
        Engine.Tap("Back");
        Assert.Contains("[Play]", Now());
    }

    [Fact]
    public void ALevelTakesOrdersAgainstTheClock()
    {
        // Until Ready, no order is given, while the target screen, the layer buttons with Cheese
        // still disabled, and a weekday name already show.
        string output = Play("wait 3\ntap Play\ntap GameMode1\ntap Level1\nwait 2");
        Assert.Contains("<ScreenTarget>\n  LEVEL 1", Last(output));
        Assert.Empty(MainCode_Gameplay.Instance.LIST_ORDER_BURGER);
        Assert.Contains("[Meat]\n  <Meat>", Last(output));
        Assert.Contains("[Cheese] (disabled)\n[Egg]", Last(output));
        Assert.Matches("(Mon|Tues|Wednes|Thurs|Fri|Satur|Sun)day", Last(output));

        Engine.Tap("Ready");
        Engine.Wait(0.5f);
        // The test expects level 1's first order to be this bread, meat, bread burger on every
        // run.
        Assert.Equal(new[] { ConfigBurgerLayer.BURGER_LAYER.Lower_Bread, ConfigBurgerLayer.BURGER_LAYER.Meat, ConfigBurgerLayer.BURGER_LAYER.Top_Bread }, MainCode_Gameplay.Instance.LIST_ORDER_BURGER);
        Assert.Contains("<paper>\n  <Lower_Bread>\n  <Meat>\n  <Top_Bread>", Now());

        Engine.Tap("Lower_Bread");
        Engine.Tap("Meat");
        Assert.Contains("<tray>\n  <dish>\n  <Lower_Bread>\n  <Meat>\n[", Now());
        Engine.Tap("Top_Bread");
        // Completing the three layers of the order earns 300 and prints one of the praise words.
        Assert.Equal(300, ThePlayerManager.Instance.m_iPlayerScore);
        Assert.Matches("300\\$[\\s\\S]*\n(GOOD|NICE|AMAZING|PERFECT|AWESOME)\n", Now());

        Engine.Wait(0.5f);
        // Top_Bread is not the layer wanted next here, so it shows MISS in red and the score stays
        // 300.
        Engine.Tap("Top_Bread");
        Assert.Contains("MISS (red)", Now());
        Assert.Equal(300, ThePlayerManager.Instance.m_iPlayerScore);

        // After one more order time the burger count is 2 and the clock reads 0:43; 34 seconds
        // more bring it to 0:09, shown in red.
        Engine.Wait(TheGameConfig.TIME_OF_ORDER);
        Assert.Equal(2, MainCode_Gameplay.Instance.m_iCountBurger);
        Assert.Contains("0:43", Now());
        Engine.Wait(34);
        Assert.Contains("0:09 (red)", Now());
    }

    [Fact]
    public void ALevelThatBringsItemsUnlocksThemAndShowsTheNewOne()
    {
        SavePassedLevels(2);
        // With two levels passed, opening level 3 first shows the new-item screen for Cheese;
        // Cheese and Coca are tappable while Salad and KhoaiTayChien stay disabled.
        string output = Play("wait 3\ntap Play\ntap GameMode1\ntap Level3");

        Assert.Contains("<ScreenNewItem>\n  [Close]\n  <Cheese>\n  Cheese", Last(output));
        Assert.Contains("[Cheese]\n  <Cheese>", Last(output));
        Assert.Contains("[Coca]\n  <Coca>", Last(output));
        Assert.Contains("[Salad] (disabled)", Last(output));
        Assert.Contains("[KhoaiTayChien] (disabled)", Last(output));
    }

    [Fact]
    public void AWinSavesProgressAndALossDoesNot()
    {
        // The win keeps one earning equal to the final score, raises the max level to 1 and
        // unlocks Coca; the result offers Next, not Menu, and an interstitial is logged.
        int score = WinLevelOne();
        string result = Now();
        Assert.Contains("VICTORY", result);
        Assert.Contains("x" + ThePlayerManager.Instance.m_iTotalTrayOfLevel, result);
        Assert.Contains("[Next]", result);
        Assert.DoesNotContain("[Menu]", result);
        Assert.Contains("ad: interstitial shown", log.ToString());
        Assert.Equal(1, ThePlayerManager.Instance.m_iMaxCurrentLevel);
        Assert.Equal(new[] { score }, ThePlayerManager.Instance.LIST_PLAYER_MONEY);
        Assert.Contains(ConfigBurgerLayer.WATER.Coca, ThePlayerManager.Instance.LIST_WATER_UNLOCKED);

        Engine.Tap("Next");
        Assert.Contains("[Level2] <level_blue>\n  You're here", Now());

        // Ten passed levels open time attack; this run waits out its clock without serving, which
        // must end in TRY AGAIN with Replay and Menu.
        SavePassedLevels(10);
        int saved = ThePlayerManager.Instance.LIST_PLAYER_MONEY.Count;
        Play("wait 3\ntap Play\ntap GameMode2\ntap Ready\nwait 66");
        result = Now();
        Assert.Contains("TRY AGAIN", result);
        Assert.Contains("[Replay]", result);
        Assert.Contains("[Menu]", result);
        Assert.DoesNotContain("[Next]", result);
        // Restarting reloads the save, so an unchanged count shows that the loss stored no
        // earning.
        Play("wait 1");
        Assert.Equal(saved, ThePlayerManager.Instance.LIST_PLAYER_MONEY.Count);
    }

    [Fact]
    public void PauseHoldsTimeAndShowsTheBanner()
    {
        // The clock text is read once paused; three seconds later it must be unchanged, with the
        // banner shown as the last log line.
        Play("wait 3\ntap Play\ntap GameMode1\ntap Level1\ntap Ready\nwait 1\ntap Pause");
        string clock = MainCode_Gameplay.Instance.m_txtTimeCounter.text;
        Engine.Wait(3);
        Assert.Equal(clock, MainCode_Gameplay.Instance.m_txtTimeCounter.text);
        Assert.EndsWith("ad: banner shown\n", log.ToString());

        Engine.Tap("Like");
        Assert.Contains("(opens " + TheGameConfig.LINK_LIKE + ")", screen.ToString());
        Engine.Tap("Setting");
        Assert.Contains("<ScreenSetting>", Now());
        Engine.Tap("Close");
        Engine.Tap("BurgerShop");
        Assert.Contains("<Shop>", Now());
        Engine.Tap("Close");
        // The first Close shuts the shop and this one the pause menu; the log is searched only
        // after the last banner shown, so a hide from earlier does not count.
        Engine.Tap("Close");
        Assert.Contains("ad: banner hidden\n", log.ToString().Substring(log.ToString().LastIndexOf("banner shown")));
        Engine.Wait(2);
        Assert.NotEqual(clock, MainCode_Gameplay.Instance.m_txtTimeCounter.text);

        Engine.Tap("Pause");
        Engine.Tap("Home");
        Assert.Contains("[Play]", Now());
        // Time.timeScale is static and outlives the scene, so leaving a paused level must leave it
        // at 1.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ProgressSurvivesARestart()
    {
        int score = WinLevelOne();

        // The restart reads the saved win back: level 1 shows the score it was won with, and level
        // 2 is the one to play.
        string output = Play("wait 3\ntap Play\ntap GameMode1");

        Assert.Contains("[Level1] <level_yellow>\n  $ " + score, Last(output));
        Assert.Contains("[Level2] <level_blue>\n  You're here", Last(output));
    }

    [Fact]
    public void TargetsRiseByLevelBandAndTimeAttackAimsAt7000()
    {
        Play("wait 1");
        ThePlayerManager player = ThePlayerManager.Instance;
        // Each level maps to the inclusive range its random target must fall in; levels 4 and 9
        // share a band.
        Dictionary<int, int[]> bands = new Dictionary<int, int[]>
        {
            { 3, new[] { 1000, 1499 } }, { 4, new[] { 1500, 2999 } }, { 9, new[] { 1500, 2999 } }, { 10, new[] { 2500, 3499 } },
            { 15, new[] { 3000, 3699 } }, { 20, new[] { 3700, 4199 } },
        };
        foreach (KeyValuePair<int, int[]> band in bands)
        {
            player.m_iCurrentLevel = band.Key;
            player.ConfigTarget();
            Assert.InRange(player.m_iPlayerTargetScore, band.Value[0], band.Value[1]);
        }
        // m_iCurrentLevel is still 20 from the loop, so the fixed 7000 of time attack is checked
        // at that level only.
        player.m_eGameMode = ThePlayerManager.GAME_MODE.Time_Attack;
        player.ConfigTarget();
        Assert.Equal(7000, player.m_iPlayerTargetScore);
    }

    [Fact]
    public void AReplayedLevelsWinOverwritesItsEarningsOnly()
    {
        SavePassedLevels(2);
        // Two levels saved at 1000 each; level 1 is replayed and its result shown straight away
        // with a forced score of 5000.
        Play("wait 3\ntap Play\ntap GameMode1\ntap Level1\ntap Ready");
        ThePlayerManager.Instance.m_iPlayerScore = 5000;
        ThePopupManager.Instance.Show_ScreenResuft();
        Engine.Wait(4);

        Assert.Contains("VICTORY", Now());
        // Only the replayed level's earning is replaced; the max level stays 2 and the score is
        // cleared.
        Assert.Equal(new[] { 5000, 1000 }, ThePlayerManager.Instance.LIST_PLAYER_MONEY);
        Assert.Equal(2, ThePlayerManager.Instance.m_iMaxCurrentLevel);
        Assert.Equal(0, ThePlayerManager.Instance.m_iPlayerScore);
    }
}
