/*
 * Loads each menu scene directly and checks, through the printed log, sprites, texts and statics,
 * that the logo and splash screens move on after their time, the main menu opens its screens and
 * Home returns, Sound toggles the mute switch, the team arrows wrap and the overs buttons mark one
 * choice, ChooseTeam clears the tournament, a level opens only with enough XP, and a tap on the
 * tournament board starts the match.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Theory]
    [InlineData("Alveren", 2, "SplashScreen")]
    [InlineData("SplashScreen", 3, "MainMenu")]
    public void LogoThenSplashScreenOpenTheNextScreenOnTime(string scene, float seconds, string next)
    {
        Game.Load(scene);
        // Checked 0.1 s either side of the delay: for the logo, 1.9 s still shows no load and 2.1
        // s does.
        Engine.Wait(seconds - 0.1f);
        Assert.DoesNotContain("level " + next, Game.Log);
        Engine.Wait(0.2f);
        Assert.Contains("level " + next, Game.Log);
    }

    [Theory]
    [InlineData("Play", "ChooseTeam")]
    [InlineData("Help", "Help")]
    [InlineData("AboutUs", "About")]
    public void MainMenuButtonsOpenTheirScreensAndHomeGoesBack(string button, string scene)
    {
        Game.Load("MainMenu");
        Game.Click(button);
        Assert.Contains("level " + scene, Game.Log);
        // Only Help and About are loaded again to check their Home button.
        if (scene == "ChooseTeam") return;
        Game.Load(scene);
        Game.Click("Home");
        Assert.Contains("level MainMenu", Game.Log);
    }

    [Fact]
    public void SoundButtonMutesAndUnmutes()
    {
        AudioMute.audioMute = false;
        Game.Load("MainMenu");
        Game.Click("Sound");
        Assert.True(AudioMute.audioMute);
        Assert.Equal("Sound_Muted", Game.Sprite("Sound"));
        Game.Click("Sound");
        Assert.False(AudioMute.audioMute);
        Assert.Equal("Sound_On", Game.Sprite("Sound"));
    }

    [Fact]
    public void ArrowsStepTheTeamBothWaysAndWrap()
    {
        SelectTeamFlag.Index_Player = 6;
        Game.Load("ChooseTeam");
        // The arrows step through eight teams and wrap both ways: 6 to 7 to 0 forward, then 0 to 7
        // to 6 back.
        Game.Click("NextArrow");
        Assert.Equal("Flag_7", Game.Sprite("PlayerFlag"));
        Game.Click("NextArrow");
        Assert.Equal(0, SelectTeamFlag.Index_Player);
        Assert.Equal("Flag_0", Game.Sprite("PlayerFlag"));
        Game.Click("PrevArrow");
        Assert.Equal(7, SelectTeamFlag.Index_Player);
        Game.Click("PrevArrow");
        Assert.Equal("Flag_6", Game.Sprite("PlayerFlag"));
    }

    [Fact]
    public void OversButtonsSetTheOversAndUnmarkThePreviousChoice()
    {
        Game.Load("ChooseTeam");
        // The loop ends on 25_Overs, so it leaves SelectOvers.OverSelected at the 5 it expects
        // here. Each button stores its overs divided by five: 50_Overs gives 10.
        Assert.Equal(5, SelectOvers.OverSelected);
        // Starts as 25_Overs, the choice marked for 5.
        var previous = "25_Overs";
        foreach (var (button, overs) in new[] { ("10_Overs", 2), ("15_Overs", 3), ("50_Overs", 10), ("25_Overs", 5) })
        {
            Game.Click(button);
            Assert.Equal(overs, SelectOvers.OverSelected);
            Assert.Equal(button + "_Chosen", Game.Sprite(button));
            Assert.Equal(previous + "_Off", Game.Sprite(previous));
            previous = button;
        }
    }

    [Fact]
    public void PlayClearsTheTournamentAndOpensLevels()
    {
        LoseGame.LeagueMatchWon = 3;
        // Loading ChooseTeam must clear the league count and all three knock-out flags.
        LoseGame.QuaterFinal = LoseGame.SemiFinal = LoseGame.Final = true;
        Game.Load("ChooseTeam");
        Assert.Equal(0, LoseGame.LeagueMatchWon);
        Assert.False(LoseGame.QuaterFinal || LoseGame.SemiFinal || LoseGame.Final);
        Game.Click("Play");
        Assert.Contains("level Levels", Game.Log);
    }

    [Fact]
    public void LevelsOpenOnlyWithEnoughXP()
    {
        // Level 2 needs 20 XP: with 19 it stays locked and only plays NoXP, and with 20 it sets
        // currentLevel to 2 and opens the board.
        PlayerPrefs.SetInt("XP_Count", 19);
        Game.Load("Levels");
        Assert.Equal("19 XP", Engine.Find("XP").GetComponent<TextMesh>().text);
        Assert.Equal("Level2Flag_Locked", Game.Sprite("Level2Flag"));
        Game.Click("Level2");
        Assert.Contains("trigger NotEnoughXP NoXP", Game.Log);
        Assert.DoesNotContain("level TournamentBoard", Game.Log);

        PlayerPrefs.SetInt("XP_Count", 20);
        Game.Load("Levels");
        Assert.Equal("Level2Flag_Unlocked", Game.Sprite("Level2Flag"));
        Game.Click("Level2");
        Assert.Equal(2, XPButton.currentLevel);
        Assert.Contains("level TournamentBoard", Game.Log);
    }

    [Fact]
    public void TournamentBoardShowsBothFlagsAndATapStartsTheMatch()
    {
        SelectTeamFlag.Index_Player = 2;
        SelectTeamFlag.Index_Opp = 6;
        Game.Load("TournamentBoard");
        Assert.Equal("Flag_2", Game.Sprite("PlayerFlag"));
        Assert.Equal("Flag_6", Game.Sprite("OpponentFlag"));
        // A press with no target counts as a tap anywhere on the screen.
        Engine.Press(null);
        Assert.Contains("level GameScene", Game.Log);
    }
}
