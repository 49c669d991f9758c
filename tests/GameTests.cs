/*
 * Checks the game end to end by typing command lines into Program.Run as a player would, then
 * reading the scripts' fields, PlayerPrefs and the console. The constructor resets the shared
 * statics and stored values and loads the menu, so each test begins at the menu with nothing
 * stored. Play sends lines through Output, which captures what they print. Two tests drive
 * Program.Main instead and feed it a StringReader as input.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine's statics, PlayerPrefs and the scripts' statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh as the README does, then types a player's taps into the start.
public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so this runs before each one. Every static field of the
    /// three classes, private ones included, goes back to 0, false or null before the menu starts.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.stored.Clear();
        foreach (Type type in new[] { typeof(MainMenu), typeof(GameController), typeof(ScorerTimeHUD) })
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        AudioListener.pause = false;
        Engine.quit = false;
        Program.Start();
    }

    static MainMenu Menu => MainMenu.instance;
    static GameController Match => GameController.instance;

    /// <summary>
    /// Console.Out is restored in finally, so a throwing action doesn't leave later output
    /// captured. The text includes Debug.Log lines and the exception reports that Engine.Safely
    /// writes.
    /// </summary>
    static string Output(Action action)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    static string Play(params string[] lines) => Output(() => Array.ForEach(lines, Program.Run));

    // From kick-off: half time at 30 s, the goals, full time 30 s later.
    static void FullTime(params string[] goals) => Play(new[] { "wait 31", "NextHalf" }.Concat(goals).Append("wait 31").ToArray());

    static void Stored(string key, int value) => PlayerPrefs.SetInt(key, value);

    /// <summary>
    /// These are indexes of objects active in themselves, e.g. { 2, 3 } when only the last two of
    /// four locks show. A parent's state isn't considered.
    /// </summary>
    static int[] Shown(GameObject[] objects) => Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();

    static int[] ShownChildren(GameObject parent) =>
        Enumerable.Range(0, parent.transform.childCount).Where(i => parent.transform.GetChild(i).gameObject.activeSelf).ToArray();

    [Fact]
    public void MenuStartShowsTheStoredProgressAndOpensWhatWasBought()
    {
        foreach (var (key, value) in new[] { ("matcheswon", 7), ("matches", 9), ("goals", 12), ("coins", 1200), ("teamselected", 4), ("attack", 30), ("stadium", 2), ("kitno", 3), ("challenge", 2) })
            Stored(key, value);
        // The menu is started again after seeding so its first frame reads these values, because
        // the constructor's start ran with nothing stored.
        string output = Output(Program.Start);
        // Seven wins of nine is 0.777…, expected as 77% and a fill of 0.77, and attack 30 reads as
        // 30% and 0.3.
        Assert.Equal(new[] { "7", "9", "12", "77%", "77%", "1200", "30%" },
            new[] { Menu.matchesWon, Menu.matchedPlayed_Text, Menu.GoalsScoredText, Menu.matchPercText, Menu.matchPercText2, Menu.coinsText, Menu.attackText }.Select(t => t.text));
        Assert.Equal(new[] { 0.77f, 0.07f, 0.3f }, new[] { Menu.progressImage, Menu.pass, Menu.attackImg }.Select(i => i.fillAmount));
        Assert.Equal("flag 4", Menu.Selected_Team_Image.sprite.name);
        Assert.Equal("Team 4", Menu.VsPanelText.text);
        // Lock index i covers item i + 1. A stored 2 hides the first two stadium locks, leaving 2
        // and 3. Kitno 3 leaves 3 to 8, and challenge 2 leaves 2 to 4.
        Assert.Equal(new[] { 2, 3 }, Shown(Menu.lockBtnS));
        Assert.Equal(new[] { 3, 4, 5, 6, 7, 8 }, Shown(Menu.lockBtnk));
        Assert.Equal(new[] { 2, 3, 4 }, Shown(Menu.lockBtnC));
        Assert.Contains("adcall.showbanner", output);
        Assert.Contains("RequestRewardBasedVideo", output);
    }

    [Fact]
    public void EachPanelOpensAndItsBackButtonReturns()
    {
        foreach (var (taps, panel, back) in new[]
        {
            ("modes", "Mode_Panel", "Main_Panel"), ("teams", "Teams_Panel", "Main_Panel"), ("progress", "Progress_Panel", "Main_Panel"),
            ("kits", "Kits_Panel", "Main_Panel"), ("setting", "Setting_Panel", "Main_Panel"), ("teamselect", "Kits_Panel", "Main_Panel"),
            ("teamselect kitselect", "Stadium_Panel", "Kits_Panel"), ("quickmatch", "vs_Panel", "Mode_Panel"),
            ("challenge", "Challenge_Panel", "Mode_Panel"), ("modes worldcup", "worldCup_panel", "Mode_Panel"),
        })
        {
            // Reloading the menu resets each pass's panels but not statics, so flags such as
            // challengeMode carry over between passes.
            Program.Start();
            Play(taps.Split(' ').Select(tap => "Btn_Ftn " + tap).ToArray());
            GameObject Panel(string name) => (GameObject)typeof(MainMenu).GetField(name).GetValue(Menu);
            Assert.True(Panel(panel).activeSelf, taps);
            Play("Btn_Ftn back");
            Assert.False(Panel(panel).activeSelf, taps);
            Assert.True(Panel(back).activeSelf, taps);
        }
        Assert.False(MainMenu.challengeMode);
        Program.Start();
        // Escape with the mode panel open must neither quit nor return to the main panel.
        Play("Btn_Ftn modes", "Btn_Ftn quickmatch", "Btn_Ftn back", "key Escape");
        Assert.True(Menu.Mode_Panel.activeSelf && !Menu.Main_Panel.activeSelf && !Engine.quit);
    }

    static string Opponents() => string.Join(" ", new[] { Menu.OpponentTeam, Menu.OpponentTeam2, Menu.OpponentTeam3 }.Select(i => i.sprite.name));

    [Fact]
    public void ChoosingATeamShowsItsFlagNameAndOpponents()
    {
        Play("Btn_Ftn teams", "Teams_selection 5", "Selected_Team", "Btn_Ftn quickmatch");
        Assert.Equal(5, PlayerPrefs.GetInt("teamselected"));
        Assert.Equal("flag 5", Menu.Selected_Team_Image.sprite.name);
        Assert.True(Menu.team_Image[5].enabled);
        Assert.Equal(new[] { 5 }, Shown(Menu.teamTexts));
        Assert.Equal("Team 5", Menu.VsPanelText.text);
        Assert.Equal("Team 6", Menu.VsPanelTextOponent.text);
        Assert.Equal("flag 6 flag 7 flag 8", Opponents());
    }

    [Fact]
    public void OpponentsStayWithinTheTeamListAtBothEnds()
    {
        // The expected opponents count up from the chosen team when three more fit below 20, and
        // down otherwise: team 17 would need 18 to 20, so it gets 16, 15 and 14.
        foreach (var (team, opponents) in new[] { (0, "flag 1 flag 2 flag 3"), (17, "flag 16 flag 15 flag 14"), (19, "flag 18 flag 17 flag 16") })
        {
            Play("Teams_selection " + team, "Btn_Ftn quickmatch");
            Assert.Equal(opponents, Opponents());
        }
    }

    [Fact]
    public void KitsAreChosenAndBought()
    {
        Stored("coins", 3000);
        // Kit 2 costs 1500 and kit 1 costs 1000 in kits_price, so 3000 coins leave 500, and locks
        // 0 and 1 hide.
        Play("Kits_Selection 3", "Kit_Buy 2", "Kit_Buy 1");
        Assert.Equal("kit 3", Menu.mat_kit.mainTexture.name);
        Assert.Equal(3, PlayerPrefs.GetInt("kit"));
        Assert.Equal("kit highlighted 3", Menu.kits_btn[3].GetComponent<Image>().sprite.name);
        Assert.Equal("kit 2", Menu.kits_btn[2].GetComponent<Image>().sprite.name);
        Assert.Equal(2, PlayerPrefs.GetInt("kitno"));
        Assert.Equal(500, PlayerPrefs.GetInt("coins"));
        Assert.Equal(new[] { 2, 3, 4, 5, 6, 7, 8 }, Shown(Menu.lockBtnk));
        Program.Start();
        Assert.Equal(new[] { 2, 3, 4, 5, 6, 7, 8 }, Shown(Menu.lockBtnk));
    }

    [Fact]
    public void TooFewCoinsShowTheShortfallAndBuyNothing()
    {
        Stored("coins", 300);
        // Kit 5 costs 3000, so 300 coins fall short by 2700.
        Play("Kit_Buy 5");
        Assert.True(Menu.notEnoughCoinsKits.activeSelf);
        Assert.Equal("2700", Menu.RequiredTextKits.text);
        // Cross closes the dialog. Stadium 3 costs 4000, which is 3700 short, and a 500-coin power
        // upgrade is 200 short.
        Play("cross", "Stadium_Buy 3");
        Assert.False(Menu.notEnoughCoinsKits.activeSelf);
        Assert.Equal("3700", Menu.RequiredText.text);
        Play("Team_Stats power");
        Assert.Equal("200", Menu.RequiredText.text);
        Play("cross", "nextprev next", "stadium_select true");
        Assert.True(Menu.notEnoughCoins.activeSelf);
        // After every attempt, coins stay at 300 and no purchase is stored.
        Assert.Equal(new[] { "coins=300", "stadium0=1" }, PlayerPrefs.stored.Select(p => p.Key + "=" + p.Value));
    }

    [Fact]
    public void StadiumsAreBrowsedBoughtAndSelected()
    {
        Stored("coins", 10000);
        Play("nextprev next");
        Assert.Equal(new[] { 1 }, ShownChildren(Menu.stadium));
        Assert.True(Menu.BuyButton.activeSelf && !Menu.selectButton.activeSelf);
        // Buying and then selecting stadium 1 swaps Buy for Select.
        Play("stadium_select true", "stadium_select false");
        Assert.True(Menu.selectButton.activeSelf && !Menu.BuyButton.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("stadium1"));
        Assert.Equal(1, MainMenu.selected_stadium);
        Play("nextprev prev");
        Assert.Equal(new[] { 0 }, ShownChildren(Menu.stadium));
        Assert.False(Menu.PrevButton.activeSelf);
        // Five steps from stadium 0 stop at the last of five, index 4.
        Play("nextprev next", "nextprev next", "nextprev next", "nextprev next", "nextprev next");
        Assert.Equal(new[] { 4 }, ShownChildren(Menu.stadium));
        Assert.False(Menu.nextButton.activeSelf);
        // Stadium 1 cost 2000 and stadium 2 costs 3000, so 10000 drops to 5000, and only lock 1,
        // covering stadium 2, hides.
        Play("Stadium_Buy 2");
        Assert.Equal(new[] { 0, 2, 3 }, Shown(Menu.lockBtnS));
        Assert.Equal(5000, PlayerPrefs.GetInt("coins"));
        Play("Stadium_Buy 1");
        Assert.Equal(2, PlayerPrefs.GetInt("stadium"));
        Assert.Equal(3000, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void TheMatchClockRunsAtTheChosenLength()
    {
        Play("nextprevTime next", "nextprevTime next", "nextprevTime prev");
        Assert.Equal(new[] { 1 }, ShownChildren(Menu.timeTable));
        // Length index 1 stretches 90 match minutes over 120 s, so each 0.1 s frame adds 0.075
        // minutes. The 200 frames of wait plus the load's extra frame make 15.075.
        Play("Btn_Ftn quickmatch", "Stadium_Selection 0", "wait 20");
        // 90 match minutes in 2 real minutes: 20 s and the first frame make 15.
        Assert.InRange(Match.scorerTime.minutes, 15f, 15.1f);
    }

    [Fact]
    public void TeamStatsRiseForCoins()
    {
        Stored("coins", 1500);
        // Each upgrade adds 10 and costs 500, so 1500 coins buy exactly three.
        Play("Team_Stats attack", "Team_Stats speed", "Team_Stats power");
        Assert.Equal(new[] { 10, 10, 10, 0 }, new[] { "attack", "speed", "power", "coins" }.Select(PlayerPrefs.GetInt));
        Assert.Equal("10%", Menu.speedText.text);
        Assert.Equal(0.1f, Menu.powerImg1.fillAmount);
    }

    [Fact]
    public void SoundIsMutedAndTheMatchRestoresTheStoredChoice()
    {
        // Unmuting stores 2 under "sound", and a stored 1 makes the match start muted.
        Play("Setting_Sound_funt");
        Assert.True(AudioListener.pause && Menu.soundOff.activeSelf);
        Play("Setting_Sound_funt");
        Assert.False(AudioListener.pause || Menu.soundOff.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("sound"));
        Stored("sound", 1);
        Play("Btn_Ftn quickmatch", "Stadium_Selection 0");
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void AQuickMatchTypedAsAPlayerEndsBackInTheMenu()
    {
        Console.SetIn(new StringReader(string.Join("\n", "Btn_Ftn modes", "Btn_Ftn quickmatch", "Btn_Ftn kitselect", "Stadium_Selection 0",
            "wait 35", "show", "NextHalf", "goal local", "goal local", "goal visiting", "wait 35", "show", "matchCompleted", "show")));
        string output = Output(Program.Main);
        Assert.Contains("scene Football_match", output);
        Assert.Contains("GameController.halfTimePanel: shown", output);
        Assert.Contains("GameController.match_complete_Panel: shown", output);
        // The stored values form a SortedDictionary, so keys print alphabetically and the expected
        // line is stable.
        Assert.Contains("PlayerPrefs coins=1000 goals=2 matches=1 matchesplayed=1 matcheswon=1", output.Split("scene Select_Team")[1]);
    }

    [Fact]
    public void APenaltyLoadsBuildIndexThreeWithItsOwnPlayersAndNoIntro()
    {
        // Build index 2 is skipped, because the penalty scene is index 3 and its 22 players are
        // untagged.
        Play("Btn_Ftn penalty", "Stadium_Selection 0");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(22, Match.players.Length);
        Assert.False(Match.startCamera.activeSelf);
        Assert.Null(Match.Kit_Mat_opponent.mainTexture);
        Play("wait 31");
        // Safely prints a thrown exception's type name, so a usual exception type would show
        // "Exception" in the output.
        Assert.DoesNotContain("Exception", Play("NextHalf"));
        Assert.False(Match.halfTimePanel.activeSelf);
    }

    [Fact]
    public void AWonChallengeOpensTheNextLock()
    {
        // A 1-0 win in the first challenge stores challenge 1, and back in the menu lock 0 hides.
        Play("Btn_Ftn modes", "Btn_Ftn challenge", "Chellenge_Time 1", "Stadium_Selection 0");
        FullTime("goal local");
        Assert.True(Match.match_complete_Panel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("challenge"));
        Play("matchCompleted");
        Assert.Equal(new[] { 1, 2, 3, 4 }, Shown(Menu.lockBtnC));
    }

    [Fact]
    public void AChallengeFailsAboveItsTargetAndAnEasierWinLowersNothing()
    {
        Stored("challenge", 3);
        Play("Btn_Ftn challenge", "Chellenge_Time 1", "Stadium_Selection 0");
        // Two goals fail this challenge, the single goal after Restart wins it, and the stored 3
        // stays.
        FullTime("goal local", "goal local");
        Assert.True(Match.fail_Panel.activeSelf && !Match.match_complete_Panel.activeSelf);
        Play("Restart");
        FullTime("goal local");
        Assert.True(Match.match_complete_Panel.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("challenge"));
    }

    [Fact]
    public void AWorldCupIsPlayedThroughItsStagesToTheFinal()
    {
        string stages = "";
        Play("Btn_Ftn modes");
        for (int match = 1; match <= 4; match++)
        {
            Play("Btn_Ftn worldcup", "Btn_Ftn worlcup_next", "Stadium_Selection 0");
            FullTime("goal local");
            // Digits are cupmatch, won, knockout and final, with a missing key reading 0. For
            // example, "2410" is cupmatch 2, won 4, knockout 1 and final 0.
            stages += " " + string.Join("", new[] { "cupmatch", "won", "knockout", "final" }.Select(PlayerPrefs.GetInt));
            Play("matchCompleted");
            Assert.True(Menu.Mode_Panel.activeSelf && Menu.select_Kit.activeSelf);
        }
        Assert.Equal(" 1200 2410 3420 4421", stages);
        Play("Btn_Ftn worldcup");
        Assert.Equal("Great Job", Menu.wc_status_Text.text);
        Assert.True(Menu.cupLosePanel.activeSelf);
        Assert.False(PlayerPrefs.stored.ContainsKey("final"));
        Play("OkayCongrats");
        Assert.False(Menu.cupLosePanel.activeSelf);
    }

    [Fact]
    public void AKnockoutLossEndsTheWorldCup()
    {
        // These seeds place the cup in its knockout stage, where a 0-1 loss ends it.
        Stored("cupmatch", 2);
        Stored("won", 4);
        Stored("knockout", 1);
        Play("Btn_Ftn modes", "Btn_Ftn worldcup", "Btn_Ftn worlcup_next", "Stadium_Selection 0");
        FullTime("goal visiting");
        Assert.True(Match.fail_Panel.activeSelf);
        Play("matchCompleted", "Btn_Ftn worldcup");
        Assert.Equal(3, PlayerPrefs.GetInt("knockout"));
        Assert.False(Menu.next_btn_Wc.activeSelf);
        Assert.True(Menu.cupLosePanel.activeSelf);
        Assert.Equal("Sorry Try Again", Menu.wc_status_Text.text);
    }

    [Fact]
    public void RateUsAndMoreGamesOpenTheStore()
    {
        // OpenURL prints the address it receives, so the output shows which pages were asked for.
        string output = Play("Btn_Ftn rateus", "Btn_Ftn more");
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.footballgame", output);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Sample+Studio", output);
    }

    [Fact]
    public void ARewardedVideoIsAskedForAndRewardsNothing()
    {
        // The ad call only prints, so no reward reaches the coins.
        Assert.Contains("GoogleMobileAdsDemoScript.ShowRewardBasedVideo", Play("RewardedAdFtn"));
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void TheMenuPlayerWaitsForEachClipToEnd()
    {
        Animation anim = Menu.playerAnims.GetComponent<Animation>();
        Assert.True(anim.IsPlaying("stadium stand"));
        Play("wait 8");
        Assert.True(anim.IsPlaying("stadium stand"));
        Play("wait 3");
        Assert.True(anim.IsPlaying("running"));
    }

    [Fact]
    public void TheBackKeyQuitsFromTheMainPanelOnly()
    {
        // After back, Escape quits during that command's frame, so Main stops before the last
        // show. Only one menu line prints, and the split gives two parts.
        Console.SetIn(new StringReader("Btn_Ftn modes\nkey Escape\nshow\nBtn_Ftn back\nkey Escape\nshow\n"));
        string output = Output(Program.Main);
        Assert.True(Engine.quit);
        Assert.Equal(2, output.Split("scene Select_Team").Length);
    }

    [Fact]
    public void AMatchStartsWithTheChosenTeamKitAndStadium()
    {
        string output = Play("Teams_selection 19", "Kits_Selection 3", "nextprev next", "Btn_Ftn ready");
        Assert.Equal(new[] { "field 1", "kit 3" }, new[] { Match.Field_Mat, Match.Kit_Mat }.Select(m => m.mainTexture.name));
        // The opponent kit is one of four drawn at random, so only the name's start is checked.
        Assert.StartsWith("opponent kit", Match.Kit_Mat_opponent.mainTexture.name);
        Assert.Equal(new[] { "flag 19", "flag 18" }, new[] { Match.Country_Selected, Match.Opponent_Selected }.Select(i => i.sprite.name));
        Assert.Equal(new[] { "Team 19", "Team 18" }, new[] { Match.playerText, Match.oponentText }.Select(t => t.text));
        Assert.Equal(1, PlayerPrefs.GetInt("matchesplayed"));
        Assert.Contains("adcall.HideBanner", output);
        // The two waits bracket the switch from the intro camera to the main one.
        Play("wait 6.5");
        Assert.True(Match.startCamera.activeSelf && !Match.MainCamera.activeSelf);
        Play("wait 1");
        Assert.True(Match.MainCamera.activeSelf && !Match.startCamera.activeSelf);
    }

    [Fact]
    public void HalfTimeStopsTheClockAndNextHalfPutsThePlayersBack()
    {
        Play("Btn_Ftn quickmatch", "Stadium_Selection 0", "wait 31");
        GameObject opponent = GameObject.FindGameObjectsWithTag("OponentTeam")[0];
        // These positions are moved while time is stopped. Player_Script.Start recorded each
        // player's kick-off position, where x equals its index.
        Match.players[0].transform.position = opponent.transform.position = new Vector3(50, 0, 0);
        Play("wait 5");
        // With timeScale 0, deltaTime is 0, so the 5 s wait leaves the clock clamped at 45.
        Assert.Equal(45f, Match.scorerTime.minutes);
        Assert.True(Match.halfTimePanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Play("NextHalf", "wait 1");
        Assert.False(Match.halfTimePanel.activeSelf);
        Assert.True(Match.scorerTime.minutes > 45f);
        Assert.Equal(new Vector3(0, 0, 0), Match.players[0].transform.position);
        // The first OponentTeam object found is player 11, which was placed at x = 11.
        Assert.Equal(new Vector3(11, 0, 0), opponent.transform.position);
    }

    [Fact]
    public void GoalsMakeTheScoreAndTheLocalSideCounts()
    {
        Play("Btn_Ftn quickmatch", "Stadium_Selection 0", "goal local", "goal local", "goal visiting");
        Assert.Equal((2, 1), (InGameState_Script.instance.score_local, InGameState_Script.instance.score_visiting));
        Assert.Equal(2, GameController.goalsScored);
        Assert.Equal(2, PlayerPrefs.GetInt("goals"));
    }

    [Fact]
    public void FullTimeIsAWinADrawOrALoss()
    {
        // A win pays 1000 and counts in matcheswon, while a draw pays 500 and doesn't count there.
        Play("Btn_Ftn quickmatch", "Stadium_Selection 0");
        FullTime("goal local", "goal local", "goal visiting");
        Assert.True(Match.match_complete_Panel.activeSelf);
        Assert.Equal((1000, 1), (PlayerPrefs.GetInt("coins"), PlayerPrefs.GetInt("matcheswon")));
        Play("Restart");
        FullTime("goal local", "goal visiting");
        Assert.True(Match.Draw_Panel.activeSelf);
        Assert.Equal((1500, 1), (PlayerPrefs.GetInt("coins"), PlayerPrefs.GetInt("matcheswon")));
        Play("Restart");
        FullTime("goal visiting");
        Assert.True(Match.fail_Panel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void PauseStopsTimeUntilClosed()
    {
        // Pause opens after 2 s of play, and the clock must then stand still through 3 s.
        Play("Btn_Ftn quickmatch", "Stadium_Selection 0", "wait 2", "Pause_Ftn false");
        float minutes = Match.scorerTime.minutes;
        Play("wait 3");
        Assert.True(Match.Pause_Panel.activeSelf);
        Assert.Equal(minutes, Match.scorerTime.minutes);
        Play("Pause_Ftn true");
        Assert.False(Match.Pause_Panel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void RestartReplaysTheSceneFromNilAndMatchCompletedReturnsToTheMenu()
    {
        // Restart reloads build index 1, and the goal count is expected to start again from 0.
        Play("Btn_Ftn quickmatch", "Stadium_Selection 0", "goal local", "Restart");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(0, GameController.goalsScored);
        FullTime();
        Assert.True(Match.Draw_Panel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
        Play("matchCompleted");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal("2", Menu.matchedPlayed_Text.text);
    }
}
