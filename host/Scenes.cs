// The host's scene data, as the Unity editor would hold it: each scene's objects, tags and wiring, built from
// the game's scripts in build order. Art is blank: each sprite and clip is a placeholder named for what it shows.
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder runs inside Engine.Load after the old objects are dropped, so every GameObject it
/// makes joins the new scene, except Engine.Prefab's, and Awake and OnEnable reach them only after
/// the builder returns.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Team i's Player.Priority in GameScene: eight entries, one for each team index 0–7 that
    /// Priorities[i] reads.
    /// </summary>
    static readonly int[] Priorities = { 6, 5, 5, 4, 4, 3, 3, 2 };
    /// <summary>
    /// XP_Count_Unlock for each level's button and flag; its length sets how many levels Levels
    /// builds: three, with Level2 and Level2Flag getting 20.
    /// </summary>
    static readonly int[] LevelUnlockXP = { 0, 20, 50 };

    /// <summary>
    /// Engine.Register appends, so registration order is build order: Alveren is index 0, which the
    /// host loads first, and LoadLevel(string) finds the first matching name; reordering shifts
    /// every index.
    /// </summary>
    public static void Register()
    {
        Engine.Register("Alveren", () =>
        {
            Obj("Alveren").AddComponent<AlverenScript>();
            Obj("AlverenLogo").AddComponent<Alveren_Logo_Anim>();
        });
        Engine.Register("SplashScreen", () => Obj("Splash").AddComponent<SplashScript>());
        Engine.Register("MainMenu", () =>
        {
            foreach (var tag in new[] { "PlayButton", "Help", "AboutUs" })
            {
                // The PlayButton tag's object is named Play, so its sprites are Play_Up and
                // Play_Down; Help and AboutUs take their tags as names.
                var button = Obj(tag == "PlayButton" ? "Play" : tag, tag);
                button.AddComponent<HitButtonScript>().Button = UpDown(button);
            }
            var sound = Obj("Sound", "Sound");
            // The Sound button opens on Sound_On, with Sound_Muted as its second sprite.
            sound.AddComponent<HitButtonScript>().Button = UpDown(sound, "On", "Muted");
        });
        // A plain page and a Home button with LoseButtonEvents; the About scene below is built the
        // same way.
        Engine.Register("Help", () => { Obj("HelpPage"); LoseButton("Home"); });
        Engine.Register("About", () => { Obj("AboutPage"); LoseButton("Home"); });
        Engine.Register("ChooseTeam", ChooseTeam);
        Engine.Register("Levels", Levels);
        Engine.Register("TournamentBoard", () =>
        {
            var board = Obj("TournamentBoard").AddComponent<TornamentBoard>();
            board.PlayerFlag = Obj("PlayerFlag");
            board.OpponentFlag = Obj("OpponentFlag");
            // A separate hidden flag list whose own PlayerFlag and OpponentFlag children share
            // names with the two above; Engine.Find returns the shown ones.
            board.selectTeamFlag = FlagList(true).gameObject;
        });
        Engine.Register("GameScene", GameScene);
    }

    static void ChooseTeam()
    {
        FlagList(false);
        // AroowOperation checks these tags to decide whether to step the flag index forward or
        // back.
        Obj("NextArrow", "NextArrow").AddComponent<AroowOperation>();
        Obj("PrevArrow", "PrevArrow").AddComponent<AroowOperation>();
        foreach (var tag in new[] { "10_Overs", "15_Overs", "25_Overs", "50_Overs" })
        {
            var overs = Obj(tag, tag);
            var select = overs.AddComponent<SelectOvers>();
            select.Overs_Sprite = UpDown(overs, "Off", "Chosen");
            // 25 overs starts out chosen: UpDown has shown 25_Overs_Off, and this swaps in
            // 25_Overs_Chosen.
            if (tag == "25_Overs") overs.GetComponent<SpriteRenderer>().sprite = select.Overs_Sprite[1];
        }
        var play = Obj("Play", "PlayButton");
        play.AddComponent<PlayButton>().playButton = UpDown(play);
    }

    static void Levels()
    {
        var xp = Obj("XP");
        // The TextMesh the display writes to sits on the same XP object.
        xp.AddComponent<XP_TextDisplay>().XP_Text = xp.AddComponent<TextMesh>();
        // One hidden popup is shared by every level button through noXP_Object; scaled to zero, it
        // can't be clicked until it is given a scale.
        var popup = Obj("NotEnoughXP", hidden: true);
        popup.AddComponent<NotEnoughXP>();
        popup.AddComponent<Animator>();
        for (int i = 0; i < LevelUnlockXP.Length; i++)
        {
            var level = Obj("Level" + (i + 1));
            var button = level.AddComponent<XPButton>();
            // Levels number from 1: at i = 1 the objects are Level2 and Level2Flag, both with
            // XP_Count_Unlock 20.
            button.Level_Object = i + 1;
            button.XP_Count_Unlock = LevelUnlockXP[i];
            button.noXP_Object = popup;
            button.ButtonSprite = UpDown(level);
            var flag = Obj("Level" + (i + 1) + "Flag");
            var unlock = flag.AddComponent<XP_FlagUnlock>();
            unlock.XP_Count_Unlock = LevelUnlockXP[i];
            unlock.flagSprite = UpDown(flag, "Locked", "Unlocked");
        }
    }

    // Made in this order: each Start runs in creation order, and Score's reads the player that TeamData's makes.
    static void GameScene()
    {
        // Eight prefabs, Team0–Team7, are kept out of the scene; a bare GameObject has no
        // SpriteRenderer, so each gets its own showing Batsman_i.
        Obj("TeamData").AddComponent<TeamData>().Total_Team = Enumerable.Range(0, 8).Select(i =>
        {
            var team = Engine.Prefab("Team" + i);
            team.AddComponent<SpriteRenderer>().sprite = new Sprite("Batsman_" + i);
            team.AddComponent<Player>().Priority = Priorities[i];
            team.AddComponent<Animator>();
            return team;
        }).ToArray();
        var names = Obj("TeamNames").AddComponent<ShowTeamName>();
        // Another hidden flag list, so the scene holds two objects named PlayerFlag and two named
        // OpponentFlag; the list's pair stays hidden through its parent.
        names.TeamDataBase = FlagList(true).gameObject;
        names.PlayerFlag = Obj("PlayerFlag");
        names.OpponentFlag = Obj("OpponentFlag");
        names.PlayerName = Obj("PlayerName");
        names.OppName = Obj("OppName");

        var score = Obj("Score").AddComponent<Score>();
        score.ScoreBoard = Text("ScoreBoard");
        score.Overs = Text("Overs");
        score.TargetText = Text("Target");
        score.gameObject.AddComponent<AudioSource>();
        score.CenturySound = new AudioClip("Century");

        var bat = Obj("Bat");
        bat.AddComponent<Animator>();
        // Engine.Touch delivers contacts only when both colliders are enabled, so the bat takes
        // none until its collider is switched on.
        bat.AddComponent<BoxCollider2D>().enabled = false;
        bat.AddComponent<BatPoint>();
        var stump = Obj("Stump");
        stump.AddComponent<Stump>().BowledSound = new AudioClip("Bowled");
        stump.AddComponent<Animator>();
        stump.AddComponent<BoxCollider2D>();
        stump.AddComponent<AudioSource>();
        var pitch = Obj("Pitch");
        pitch.AddComponent<Pitch>();
        pitch.AddComponent<BoxCollider2D>();
        // BatPoint and Boundries test for the Ball tag; Ball.Start turns this collider off, and
        // Ball.Bowl turns it on for each delivery.
        var ball = Obj("Ball", "Ball");
        ball.AddComponent<BoxCollider2D>();
        ball.AddComponent<Animator>();
        ball.AddComponent<Ball>();
        var boundary = Obj("Boundary");
        boundary.AddComponent<BoxCollider2D>();
        // The boundary holds the hidden last-over panel and calls its LastOverData after the sixth
        // delivery.
        boundary.AddComponent<Boundries>().LastOver = LastOver();

        var hide = Obj("HideText").AddComponent<Hide3DText>();
        // Hide3DText gets the same TextMesh components that Score writes to.
        hide.Run = score.ScoreBoard;
        hide.Over = score.Overs;
        hide.Target = score.TargetText;
        hide.NoRun = Text("NoRun");
        hide.LiveIcon = Obj("LiveIcon");

        var pause = Obj("PauseMenu", hidden: true);
        pause.AddComponent<PauseMenu>();
        foreach (var tag in new[] { "Play", "Retry", "Home" })
        {
            // Each button is named and tagged alike and parented to the hidden menu, so it stays
            // unclickable until the menu is given a scale.
            var button = Obj(tag, tag, pause);
            button.AddComponent<PauseEvents>().Button_Img = UpDown(button);
        }
        Result();
    }

    static GameObject LastOver()
    {
        // The panel starts hidden, and its six children, OverBall1–OverBall6, are hidden with it.
        var over = Obj("LastOver", hidden: true);
        var data = over.AddComponent<LastOverData>();
        data.BallDetailes = Enumerable.Range(1, 6).Select(i =>
        {
            var slot = Obj("OverBall" + i, parent: over);
            slot.AddComponent<Animator>();
            return slot;
        }).ToArray();
        // Seven sprites in this order, with Wicket at index 5 between 4Runs and 6Runs.
        data.BallSprite = Sprites("Dot", "1Run", "2Runs", "3Runs", "4Runs", "Wicket", "6Runs");
        return over;
    }

    // The result screen, hidden until the match ends: a panel for each result, and the cup.
    static void Result()
    {
        // Every panel is a child of this hidden object, so even Cup, which is not hidden itself,
        // stays hidden until Result is given a scale.
        var result = Obj("Result", hidden: true);
        var lose = result.AddComponent<LoseGame>();
        result.AddComponent<FyberAds>();
        // The out argument fills the XP TextMesh field for the same result in one call.
        lose.Lose_Object = Panel("Lose", result, true, out lose.XP_Lose, "Retry", "Home");
        lose.Won_Object = Panel("Won", result, true, out lose.XP_Won, "NextMatchButton", "Home");
        lose.QuaterFinal_Object = Panel("QuarterFinal", result, true, out lose.XP_Quater, "NextMatchButton", "Home");
        lose.SemiFinal_Object = Panel("SemiFinal", result, true, out lose.XP_Semi, "NextMatchButton", "Home");
        lose.Final_Object = Panel("Final", result, true, out lose.XP_Final, "NextMatchButton", "Home");
        lose.Cup = Panel("Cup", result, false, out lose.XP_Cup, "Home");
        lose.Cup.AddComponent<Animator>();
        lose.Lost_KO = Sprites("LostQuarterFinal", "LostSemiFinal", "LostFinal");
    }

    static GameObject Panel(string name, GameObject parent, bool hidden, out TextMesh xp, params string[] buttons)
    {
        // The buttons and the XP text are the panel's children, so hiding the panel hides them
        // too.
        var panel = Obj(name, parent: parent, hidden: hidden);
        foreach (var tag in buttons) LoseButton(tag, panel);
        xp = Text("XP_" + name, panel);
        return panel;
    }

    static void LoseButton(string tag, GameObject parent = null)
    {
        // The NextMatchButton tag gives an object named Next, so the host clicks it as Next; every
        // other button is named after its tag.
        var button = Obj(tag == "NextMatchButton" ? "Next" : tag, tag, parent);
        button.AddComponent<LoseButtonEvents>().LoseButtonImg = UpDown(button);
    }
    /// <summary>
    /// Every object gets a SpriteRenderer showing a sprite of its own name, which UpDown may
    /// replace; hidden means scale zero, which Engine.Hidden treats as unclickable for the object
    /// and all its children.
    /// </summary>
    static GameObject Obj(string name, string tag = "Untagged", GameObject parent = null, bool hidden = false)
    {
        var go = new GameObject(name) { tag = tag };
        go.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
        if (parent != null) go.transform.parent = parent.transform;
        if (hidden) go.transform.localScale = Vector3.zero;
        return go;
    }

    static Sprite[] Sprites(params string[] names) { return names.Select(n => new Sprite(n)).ToArray(); }

    // A button's two sprites, the first one shown.
    static Sprite[] UpDown(GameObject go, string first = "Up", string second = "Down")
    {
        // For example, Level1 gets Level1_Up and Level1_Down.
        var sprites = Sprites(go.name + "_" + first, go.name + "_" + second);
        go.GetComponent<SpriteRenderer>().sprite = sprites[0];
        return sprites;
    }

    static TextMesh Text(string name, GameObject parent = null) { return Obj(name, parent: parent).AddComponent<TextMesh>(); }

    static SelectTeamFlag FlagList(bool hidden)
    {
        // Each call makes a new TeamFlags object with eight sprites, Flag_0–Flag_7, and PlayerFlag
        // and OpponentFlag children that follow its hidden state.
        var list = Obj("TeamFlags", hidden: hidden).AddComponent<SelectTeamFlag>();
        list.Teamflag = Sprites(Enumerable.Range(0, 8).Select(i => "Flag_" + i).ToArray());
        list.PlayerFlag = Obj("PlayerFlag", parent: list.gameObject);
        list.OpponentFlag = Obj("OpponentFlag", parent: list.gameObject);
        return list;
    }
}
