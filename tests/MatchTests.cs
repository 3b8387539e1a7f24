/*
 * Plays GameScene matches through the Game helper and checks statics, sprites, texts and the
 * printed log: the opening chase, scoring per delivery, the over summary, pause, results through
 * league and knock-outs, the result buttons and the ads. Each test starts from Game.Match, so
 * statics set before it (mute, XP, LeagueMatchWon) are in place when the scene loads, while those
 * set after it change the match that is already running.
 */
using System.Linq;
using FyberPlugin;
using UnityEngine;
using Xunit;

public class MatchTests
{
    /// <summary>
    /// The current over's six ball records in delivery order; the asserts below show a six as 6, a
    /// four as 4, a wicket as 5 and a dot or a ball not yet bowled as 0.
    /// </summary>
    static int[] Over { get { return Boundries.Boundry_Array; } }

    [Fact]
    public void MatchStartsWithTheTeamAtTheCreaseAgainstAnotherTeamAndTheChase()
    {
        // Loaded thirty times so the range checks cover many starts, not just one.
        for (int i = 0; i < 30; i++)
        {
            Game.Match(team: 4, overs: 5);
            Assert.Equal("Team4(Clone)", TeamData.Player_Object.name);
            Assert.NotEqual(4, SelectTeamFlag.Index_Opp);
            Assert.Equal("Flag_" + SelectTeamFlag.Index_Opp, Game.Sprite("OpponentFlag"));
            Assert.InRange(Score.Target, 200, 279);
            Assert.InRange(Score.Target - Score.Run, 12, 17);
            Assert.InRange(Score.Wicket, 2, 4);
            // The chase starts at 120 minus six balls per selected over: overs 5 gives 120 − 30 =
            // 90, which the Overs text shows as "15 . 0", and overs 2 below gives 120 − 12 = 108.
            Assert.Equal(90, Score.BallCount);
        }
        Assert.Equal(Score.Run + " / " + Score.Wicket, Engine.Find("ScoreBoard").GetComponent<TextMesh>().text);
        Assert.Equal("15 . 0", Engine.Find("Overs").GetComponent<TextMesh>().text);
        Assert.Equal(Score.Target.ToString(), Engine.Find("Target").GetComponent<TextMesh>().text);

        Game.Match(team: 0, overs: 2);
        Assert.InRange(Score.Target, 250, 349);
        Assert.Equal(108, Score.BallCount);
    }

    [Fact]
    public void BattingScoresSixesFoursWicketsAndDots()
    {
        AudioMute.audioMute = false;
        Game.Match();
        // Taken after loading, so the checks below compare against whatever start this load drew.
        int run = Score.Run, wicket = Score.Wicket, balls = Score.BallCount;
        // Two taps still trigger the shot once. A bat contact alone scores six, while bat then
        // pitch scores four.
        Game.Deliver("tap", "tap", "Bat");
        Assert.Equal(1, Game.Count("trigger Team4(Clone) Shot"));
        Assert.Equal(run + 6, Score.Run);
        Game.Deliver("tap", "Bat", "Pitch");
        Assert.Equal(run + 10, Score.Run);
        Game.Deliver("Stump");
        Assert.Contains("trigger Stump Bowled", Game.Log);
        Assert.Equal(1, Game.Count("sound Bowled"));
        AudioMute.audioMute = true;
        // Still counts one Bowled sound: this second wicket falls while muted.
        Game.Deliver("Bat", "Stump");
        Assert.Equal(1, Game.Count("sound Bowled"));
        Assert.Equal(new[] { 6, 4, 5, 5, 0, 0 }, Over);
        Assert.Equal((run + 10, wicket + 2, balls + 4), (Score.Run, Score.Wicket, Score.BallCount));
        Assert.Equal(4, Game.Count("trigger Ball Bowl"));

        // The century is reached while still muted from above, so the Century sound only comes on
        // the frame after unmuting.
        Score.Run = InitialScore.InitialRun + 100;
        Engine.Frame();
        AudioMute.audioMute = false;
        Engine.Frame();
        Assert.Equal(1, Game.Count("sound Century"));
    }

    [Fact]
    public void AfterSixBallsTheOverIsShownThenTheNextOverStarts()
    {
        Game.Match();
        Game.Deliver("tap", "Bat");
        Game.Deliver("Stump");
        // A delivery with no tap and no contact only reaches the boundary, which is recorded as a
        // dot.
        for (int i = 0; i < 4; i++) Game.Deliver();
        Assert.True(LastOverData.ShowOverDataFlag);
        Assert.True(Game.Shown("LastOver"));
        Assert.Equal(new[] { "6Runs", "Wicket", "Dot", "Dot", "Dot", "Dot" },
            Enumerable.Range(1, 6).Select(i => Game.Sprite("OverBall" + i)));
        Engine.Wait(2.5f);
        Assert.Equal(6, Enumerable.Range(1, 6).Count(i => Game.Count("trigger OverBall" + i + " BallOver") == 1));
        Engine.Wait(0.5f);
        Assert.False(Game.Shown("LastOver"));
        // Still six Bowl triggers: Ball.Update keeps resetting its one-second countdown while
        // ShowOverDataFlag is set, so no ball is bowled while the summary is shown.
        Assert.Equal(6, Game.Count("trigger Ball Bowl"));
        Game.Deliver("tap", "Bat");
        Assert.Equal(0, Boundries.Boundry_Index);
        // The new over starts from index 0 with the earlier six cleared.
        Assert.Equal(new[] { 6, 0, 0, 0, 0, 0 }, Over);
    }

    [Fact]
    public void PauseStopsTimeAndItsButtonsResumeRetryOrGoHome()
    {
        Game.Match();
        // Ball.Bowl raises the index to 5 on the next delivery, so that delivery is the over's
        // sixth and opens the summary just before the pause.
        Boundries.Boundry_Index = 4;
        Game.Deliver();
        Engine.Key(KeyCode.Escape);
        Engine.Frame();
        Assert.Equal(0, Time.timeScale);
        Assert.True(Game.Shown("PauseMenu"));
        Assert.False(Game.Shown("ScoreBoard"));
        // With timeScale 0 the summary stays up through five seconds. It closes within three
        // seconds once play resumes.
        Engine.Wait(5);
        Assert.True(Game.Shown("LastOver"));
        Game.Click("Play");
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.False(Game.Shown("PauseMenu"));
        Engine.Wait(3);
        Assert.False(Game.Shown("LastOver"));

        foreach (var (button, scene) in new[] { ("Retry", "GameScene"), ("Home", "MainMenu") })
        {
            Game.Match();
            Engine.Key(KeyCode.Escape);
            Game.Click(button);
            Assert.Contains("level " + scene, Game.Log);
            // Retry and Home leave the pause, so both must put timeScale back to 1.
            Assert.Equal(1, Time.timeScale);
        }
    }

    [Fact]
    public void ResultsFollowTheLeagueThenTheKnockOutsToTheCup()
    {
        // league won, quarter-final, semi-final, final; win; XP gained; the panel shown; a knock-out loss's sprite
        var cases = new[]
        {
            (0, false, false, false, true, 5, "Won", ""),
            (1, false, false, false, false, 2, "Lose", "Lose"),
            (3, false, false, false, true, 10, "QuarterFinal", ""),
            (3, true, false, false, true, 20, "SemiFinal", ""),
            (3, true, true, false, true, 30, "Final", ""),
            (3, true, true, true, true, 50, "Cup", ""),
            (3, true, false, false, false, 2, "Lose", "LostQuarterFinal"),
            (3, true, true, false, false, 2, "Lose", "LostSemiFinal"),
            (3, true, true, true, false, 2, "Lose", "LostFinal"),
        };
        // A league loss is forced by ten wickets, and any other loss by running the balls out to
        // 120.
        foreach (var (league, quarter, semi, final, win, xp, panel, lostSprite) in cases)
        {
            // Reset each time so that each case's gain is 100 plus its xp.
            PlayerPrefs.SetInt("XP_Count", 100);
            Game.Match();
            (LoseGame.LeagueMatchWon, LoseGame.QuaterFinal, LoseGame.SemiFinal, LoseGame.Final) = (league, quarter, semi, final);
            if (win) Score.Run = Score.Target;
            else if (league == 1) Score.Wicket = 10;
            else Score.BallCount = 120;
            Engine.Wait(1.9f);
            Assert.False(Game.Shown("Result"));
            // The panel appears between 1.9 and 2.1 seconds after the result, and the interstitial
            // is shown once with it.
            Engine.Wait(0.2f);
            Assert.True(Game.Shown(panel == "Cup" ? "Result" : panel), panel);
            Assert.Equal(panel == "Cup", Engine.Find("Cup").GetComponent<Animator>().enabled);
            Assert.Equal(100 + xp, PlayerPrefs.GetInt("XP_Count"));
            Assert.Equal(1, Game.Count("OnAdFinished. Ad INTERSTITIAL finished with status: OK and message: blank ad"));
            Engine.Wait(2);
            // Two seconds later the panel's text shows the XP total, not the gain: 100 + 5 gives
            // "+ 105".
            Assert.Equal("+ " + (100 + xp), Engine.Find("XP_" + panel).GetComponent<TextMesh>().text);
            if (panel == "Won") Assert.Equal(1, LoseGame.LeagueMatchWon);
            if (lostSprite == "") continue;
            Assert.Equal(lostSprite, Game.Sprite("Lose"));
            // Retry is offered only after a league loss, not after a knock-out loss.
            Assert.Equal(lostSprite == "Lose", Game.Shown("Retry"));
        }
    }

    [Fact]
    public void ResultButtonsReplayGoHomeOrGoToTheNextMatch()
    {
        foreach (var (win, button, scene) in new[] { (false, "Retry", "GameScene"), (false, "Home", "MainMenu"), (true, "Next", "TournamentBoard") })
        {
            LoseGame.LeagueMatchWon = 2;
            Game.Match();
            if (win) Score.Run = Score.Target;
            else Score.Wicket = 10;
            Engine.Wait(2.1f);
            Game.Click(button);
            Assert.Contains("level " + scene, Game.Log);
            // Next adds a league win (2 to 3), Home clears the count, and Retry keeps it at 2.
            Assert.Equal(button == "Home" ? 0 : win ? 3 : 2, LoseGame.LeagueMatchWon);
        }
    }

    [Fact]
    public void AdsAreRequestedAtTheStartAndEachIsShownOnce()
    {
        Game.Match();
        var ads = Engine.Find("Result").GetComponent<FyberAds>();
        // Available right after the load because the stub answers each request at once.
        Assert.True(ads.IsRewardedVideoAvailable());
        ads.ShowInterstitial();
        ads.ShowInterstitial();
        // A second interstitial call shows nothing.
        Assert.Equal(1, Game.Count("OnAdFinished. Ad INTERSTITIAL finished with status: OK and message: blank ad"));
        ads.RewardInterstitial();
        // A rewarded video can be shown once; after it, none is available.
        Assert.False(ads.IsRewardedVideoAvailable());
        Assert.Contains("Ad REWARDED_VIDEO finished with status: OK", Game.Log);
    }
}
