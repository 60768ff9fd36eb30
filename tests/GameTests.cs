/*
 * xUnit tests that play the game by feeding Host text commands, then read back scene objects,
 * PlayerPrefs and printed output. The constructor gives every test a fresh start: it wipes saved
 * prefs, redirects standard output into a buffer and calls Host.Start, which clears all objects
 * and loads scene 0. Helpers find the single active script of a type, walk the menus into a mode,
 * and reach the ball and pointer scripts through dynamic, so one test body serves all three modes.
 * Time passes only through wait commands or direct Host.Frame calls, at 60 frames a second.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, through the example's scenes and commands, each from a fresh world; then the
/// rules that the jobs rest on.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Captures standard output only; Debug.Log and Host's error lines go to standard error and
    /// never appear here.
    /// </summary>
    readonly StringWriter printed = new StringWriter();

    public GameTests()
    {
        // The wipe comes before Host.Start because prefs outlive a run in a file, and the first
        // frame's scripts would otherwise read an earlier test's values.
        PlayerPrefs.DeleteAll();
        // Redirecting before Host.Start lets the splash frame's ad line land in the buffer, which
        // the first test checks without running a command.
        Console.SetOut(printed);
        Host.Start();
    }

    static void Run(params string[] commands)
    {
        foreach (var command in commands)
        {
            // Host.Run catches a failing command and reports it on standard error, so only the
            // assertions can fail a test.
            Host.Run(command);
        }
    }

    static T Active<T>()
    {
        // Single throws on zero or several matches, so this also checks that exactly one script of
        // that type is active; objects inactive in hierarchy are not counted.
        return Object.FindObjectsOfType(typeof(T)).Cast<T>().Single();
    }

    static void Play(int mode)
    {
        // 2.5 s lets the splash reach the menu, build index 4; play, the mode and Next then lead
        // through scenes 1 and 2 into the game, scene 3.
        Run("wait 2.5", "click playareascript.play", "click modescript.mymode " + mode, "click ringselectmanger.Next");
    }

    /// <summary>
    /// The active ball's script: ball, middemball or Hardball, which share their field names.
    /// </summary>
    static dynamic Ball()
    {
        // Find returns the first active object named Circle, and the game leaves only the mode's
        // ball active, as the ball test asserts.
        return GameObject.Find("Circle").GetComponent<MonoBehaviour>();
    }

    static dynamic Pointer()
    {
        // The pointer is found by its Player tag, whichever of the three pointer scripts it
        // carries.
        return GameObject.FindWithTag("Player").GetComponent<MonoBehaviour>();
    }

    [Fact]
    public void SplashShowsAnInterstitialAndOpensTheMenuAfterTwoAndAHalfSeconds()
    {
        Assert.Contains("InterstitialAd shows", printed.ToString());
        // 2.4 s is 144 frames and 0.1 s is 6 more, so the switch to the menu is pinned between
        // frames 144 and 150.
        Run("wait 2.4");
        Assert.Equal(0, SceneManager.buildIndex);
        Run("wait 0.1");
        Assert.Equal(4, SceneManager.buildIndex);
    }

    [Fact]
    public void MusicIsKeptOnceAcrossLoadsAndPausesWithMusicOne()
    {
        var ads = GameObject.FindWithTag("ads");
        // backbtn returns to the splash, which builds a new ads object; Active then finds one
        // Dontdestoryobject, and it is the original.
        Run("wait 2.5", "click playareascript.play", "click modescript.backbtn");
        Assert.Equal(0, SceneManager.buildIndex);
        Assert.Same(ads, Active<Dontdestoryobject>().gameObject);
        Assert.True(ads.GetComponent<AudioSource>().isPlaying);
        Run("wait 2.5", "click playareascript.musicon");
        Assert.False(ads.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void SettingsSetTheirPrefsAndTheIconsFollow()
    {
        Run("wait 2.5", "click playareascript.setting");
        var menu = Active<playareascript>();
        // Each tuple names the on and off methods, the pref key they write and the two icons; on
        // stores 1 and shows the off icon, off stores 0 and shows the on icon.
        foreach (var (on, off, key, onIcon, offIcon) in new[]
        {
            ("soundon", "soundoff", "sound", menu.Soundonimg, menu.Soundoffimg),
            ("musicon", "musicoff", "music", menu.musiconimg, menu.musicoffimg),
            ("vibcon", "viboff", "vib", menu.vibrateonimg, menu.vibrateofimg)
        })
        {
            Run("click playareascript." + on);
            Assert.Equal((1, false, true), (PlayerPrefs.GetInt(key), onIcon.activeSelf, offIcon.activeSelf));
            Run("click playareascript." + off);
            Assert.Equal((0, true, false), (PlayerPrefs.GetInt(key), onIcon.activeSelf, offIcon.activeSelf));
        }
    }

    [Fact]
    public void MenuButtonsQuitPopupSettingsCanvasOwnAdsAndPlay()
    {
        // Escape on the menu opens the quit popup rather than leaving.
        Run("wait 2.5", "key Escape");
        var menu = Active<playareascript>();
        Assert.True(menu.quitpopup.activeSelf);
        Run("click playareascript.no");
        Assert.False(menu.quitpopup.activeSelf);
        Run("click playareascript.setting");
        Assert.Equal((true, false), (menu.settingscanvas.activeSelf, menu.maincanvas.activeSelf));
        Run("click playareascript.cross");
        Assert.Equal((false, true), (menu.settingscanvas.activeSelf, menu.maincanvas.activeSelf));
        Run("click playareascript.skip");
        Assert.False(menu.ownads.activeSelf);
        Run("click playareascript.play");
        Assert.Equal(1, SceneManager.buildIndex);
    }

    [Fact]
    public void ModeSelectSavesTheModeAndLoadsRingSelectOrGoesBack()
    {
        Run("wait 2.5", "click playareascript.play", "click modescript.backbtn");
        Assert.Equal(0, SceneManager.buildIndex);
        Run("wait 2.5", "click playareascript.play", "click modescript.mymode 2");
        Assert.Equal((2, 2), (PlayerPrefs.GetInt("mode"), SceneManager.buildIndex));
    }

    [Fact]
    public void RingSelectShowsTheModesPanelAndMarksTheChosenRing()
    {
        Run("wait 2.5", "click playareascript.play", "click modescript.mymode 2");
        var select = Active<ringselectmanger>();
        Assert.Equal((false, true, false), (select.Esay.activeSelf, select.Middem.activeSelf, select.hard.activeSelf));
        // The argument is the ring index, counted from zero: ring 3's button turns
        // non-interactable, only its check mark shows, and 3 is saved under middemcount.
        Run("click ringselectmanger.middemringselection 3");
        Assert.Equal(3, PlayerPrefs.GetInt("middemcount"));
        Assert.Equal(new[] { true, true, true, false, true, true }, select.middembtn.Select(b => b.interactable));
        Assert.Equal(new[] { false, false, false, true, false, false }, select.middemcheck.Select(c => c.activeSelf));
        Run("click ringselectmanger.backbtn");
        Assert.Equal(1, SceneManager.buildIndex);
        // After backbtn the mode has to be chosen again before Next loads the game.
        Run("click modescript.mymode 2", "click ringselectmanger.Next");
        Assert.Equal(3, SceneManager.buildIndex);
    }

    [Fact]
    public void ShopsMarkTheirChoiceAndMoveOn()
    {
        Run("wait 2.5", "click Ballshop.ballselect 1");
        var balls = Active<Ballshop>();
        Assert.Equal(new[] { false, true, false }, balls.Check.Select(c => c.activeSelf));
        Assert.False(balls.balls[1].interactable);
        Run("click Ballshop.Nextbtn");
        // Nextbtn reloads the menu, so a new Ballshop is found while the build index stays 4.
        Assert.NotSame(balls, Active<Ballshop>());
        Assert.Equal(4, SceneManager.buildIndex);
        // Mode 1 shows the Esay panel, which holds the circelshop, so that shop is the active one.
        Run("click playareascript.play", "click modescript.mymode 1", "click circelshop.RingSelect 5");
        var rings = Active<circelshop>();
        Assert.Equal(new[] { false, false, false, false, false, true }, rings.check.Select(c => c.activeSelf));
        Assert.False(rings.rings[5].interactable);
        Run("click circelshop.Nextbtn");
        Assert.Equal(3, SceneManager.buildIndex);
    }

    [Fact]
    public void GameTurnsOnTheModesBallAndChosenRingInItsPalettesMagenta()
    {
        Run("wait 2.5", "click playareascript.play", "click modescript.mymode 3", "click ringselectmanger.hardringselection 4", "click ringselectmanger.Next");
        var game = Active<Gamemanager>();
        Assert.Equal(new[] { false, false, true }, game.balls.Select(b => b.activeSelf));
        // Only ring 4 of the hard set is on, matching the hardringselection 4 choice.
        Assert.Equal(new[] { 4 }, Enumerable.Range(0, 6).Where(i => game.Hardring[i].activeSelf));
        Assert.DoesNotContain(game.Esayring.Concat(game.Middemring), r => r.activeSelf);
        Assert.Equal("Magenta", game.Ball3.GetComponent<Hardball>().currentColor);
        // The cast gives the 0 to 1 floats a SpriteRenderer holds; for example, 191 becomes
        // 191/255, about 0.749.
        Assert.Equal((Color)new Color32(191, 194, 255, 255), game.Ball3.GetComponent<SpriteRenderer>().color);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void TapScoresOnItsColourAndAWrongTapOrAMissEndsTheRun(int mode)
    {
        Play(mode);
        var game = Active<Gamemanager>();
        var ball = Ball();
        Run("tap");
        // The first tap both starts the run and scores, leaving Yellow as the colour to match.
        Assert.Equal((1, "Yellow"), ((int)ball.score, (string)ball.currentColor));
        Assert.Equal(ball.colorYellow, GameObject.Find("Circle").GetComponent<SpriteRenderer>().color);
        // Frames run until the ball script's Otherobject reads Yellow; 600 frames, ten seconds,
        // bound the loop.
        for (int frame = 0; frame < 600 && ball.Otherobject != "Yellow"; frame++)
        {
            Host.Frame();
        }
        Run("tap");
        Assert.Equal(2, (int)ball.score);
        // A tap at once, while the ball still sits on the segment just scored, is expected to end
        // the run.
        Run("tap");
        Assert.False((bool)Pointer().StartGame);
        Assert.True(game.Gameovercanvas.activeSelf);
        Assert.Contains("Vibrate", printed.ToString());
        // 3.9 s and then 0.1 s pin the game-over popup to four seconds, 240 frames, after the run
        // ended.
        Run("wait 3.9");
        Assert.False(game.Gameoverpopup.activeSelf);
        Run("wait 0.1");
        Assert.True(game.Gameoverpopup.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("Hscore"));

        // After Restart one tap scores 1; with no further tap for 3 s the run ends as a miss, and
        // the saved best of 2 stands.
        Run("click Gamemanager.Restart", "tap", "wait 3");
        game = Active<Gamemanager>();
        Assert.Equal(1, (int)Ball().score);
        Assert.False((bool)Pointer().StartGame);
        Assert.True(game.Gameovercanvas.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("Hscore"));

        // A tap on the game-over screen neither ends the run again nor turns the pointer.
        int value = Pointer().value;
        // Clearing the buffer leaves only the output of the next two commands for the Vibrate
        // check.
        printed.GetStringBuilder().Clear();
        Run("tap", "wait 0.1");
        Assert.DoesNotContain("Vibrate", printed.ToString());
        Assert.Equal((value, false, 1), ((int)Pointer().value, (bool)Pointer().StartGame, (int)Ball().score));
    }

    [Fact]
    public void RewardedVideoRevivesOnceThenTheNotLoadedPopupShowsForThreeSeconds()
    {
        Play(1);
        var game = Active<Gamemanager>();
        var ball = game.Ball1.GetComponent<ball>();
        // Two quick taps end the run as above; rewardyes then shows the rewarded video and the run
        // resumes on Magenta.
        Run("tap", "tap", "click Gamemanager.rewardyes");
        Assert.Contains("RewardBasedVideoAd shows", printed.ToString());
        Assert.False(game.Gameovercanvas.activeSelf);
        Assert.Equal(("Magenta", "Magenta"), (ball.currentColor, ball.Otherobject));
        Assert.Equal(ball.colorMagenta, game.Ball1.GetComponent<SpriteRenderer>().color);
        // The revive keeps the colour index, so the next colour may be Magenta again.
        for (int taps = 0; taps < 3 && !game.Gameovercanvas.activeSelf; taps++)
        {
            Run("tap");
        }
        // The second rewardyes finds no loaded video, so the game-over canvas stays and the
        // not-loaded popup opens, to close after 3 s.
        Run("click Gamemanager.rewardyes");
        Assert.True(game.Gameovercanvas.activeSelf);
        Assert.True(game.Vidonotlodedpopup.activeSelf);
        Run("wait 3");
        Assert.False(game.Vidonotlodedpopup.activeSelf);
        Run("click Gamemanager.rewardcross");
        Assert.Equal((false, true), (game.Videobackground.activeSelf, game.Gameoverpopup.activeSelf));
    }

    [Fact]
    public void RestartReloadsTheGameAndHomeOrEscapeShowTheInterstitialAndGoToTheSplash()
    {
        Play(1);
        var game = Active<Gamemanager>();
        Run("click Gamemanager.Restart");
        Assert.Equal(3, SceneManager.buildIndex);
        Assert.NotSame(game, Active<Gamemanager>());
        printed.GetStringBuilder().Clear();
        Run("click Gamemanager.Home");
        Assert.Equal(0, SceneManager.buildIndex);
        Assert.Contains("InterstitialAd shows", printed.ToString());
        Play(1);
        printed.GetStringBuilder().Clear();
        // Escape during a game acts as Home does: the ad is shown and the splash is loaded.
        Run("key Escape");
        Assert.Equal(0, SceneManager.buildIndex);
        Assert.Contains("InterstitialAd shows", printed.ToString());
    }

    [Theory]
    [InlineData(1, new[] { 2f, 3f, 4f, 5f, 6f })]
    [InlineData(2, new[] { 2f, 2.5f, 3f, 3.5f, 4f })]
    [InlineData(3, new[] { 2f, 2.5f, 2.6f, 2.7f, 3f })]
    public void PointerStepGrowsAtEachTenPointsAndEachTapTurnsItTheOtherWay(int mode, float[] steps)
    {
        Play(mode);
        var ball = Ball();
        Run("tap");
        Assert.Equal(steps[0], Turn(), 0.01);
        Assert.Equal(-steps[0], Turn(), 0.01);
        for (int i = 1; i < steps.Length; i++)
        {
            // Score is set straight on the ball script: at 10*i-1 the step is still the previous
            // one, at 10*i the next. For example, in mode 2 a score of 19 turns -2.5 degrees a
            // frame and 20 turns -3.
            ball.score = 10 * i - 1;
            Assert.Equal(-steps[i - 1], Turn(), 0.01);
            ball.score = 10 * i;
            Assert.Equal(-steps[i], Turn(), 0.01);
        }
    }

    /// <summary>
    /// Degrees that the ball turns in one frame.
    /// </summary>
    static double Turn()
    {
        var circle = GameObject.Find("Circle").transform;
        double before = Math.Atan2(circle.position.y, circle.position.x);
        Host.Frame();
        double after = Math.Atan2(circle.position.y, circle.position.x);
        // IEEERemainder folds the difference into -π..π, so a frame that crosses Atan2's ±180°
        // line still gives a small angle; for example, 179° to -179° is -358°, folded to +2°.
        return Math.IEEERemainder(after - before, 2 * Math.PI) * 180 / Math.PI;
    }

    [Fact]
    public void SoundOneMutesTheTapAndVibOneKeepsTheGameOverStill()
    {
        // Sound and vib are set to 1 from the settings before play; the two taps that follow end
        // the run.
        Run("wait 2.5", "click playareascript.soundon", "click playareascript.vibcon");
        Run("click playareascript.play", "click modescript.mymode 1", "click ringselectmanger.Next", "tap", "tap");
        var game = Active<Gamemanager>();
        Assert.True(game.Gameovercanvas.activeSelf);
        Assert.False(GameObject.Find("tap").GetComponent<AudioSource>().isPlaying);
        Assert.False(GameObject.Find("gameover").GetComponent<AudioSource>().isPlaying);
        Assert.DoesNotContain("Vibrate", printed.ToString());
    }
}
