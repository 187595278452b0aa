/*
 * Plays level 1 in scripted runs and checks the screen dumps for crashes, health, continuing,
 * restarting, quitting, pausing and the rear view. Each test builds its command list from
 * ToLevel1, often Go, and its own steps such as hit, enter, part, seen, flip, press and clicks. It
 * then reads the dumps by position. The crash and pause panels share click points: Continue and
 * Resume are both 512 484, the two restarts 512 384 and the two quits 512 284, so which action
 * runs depends on the panel that is open.
 */
using System.Linq;
using Xunit;
using static RaceTests;

/// <summary>Crashes, health, continuing after a crash, pause and the rear view, in level 1 after GO.</summary>
public class CrashTests
{
    const string Continue = "click 512 484", CrashRestart = "click 512 384", CrashQuit = "click 512 284";
    const string Pause = "click 952 704", Resume = "click 512 484", PauseRestart = "click 512 384", PauseQuit = "click 512 284";
    /// <summary>
    /// Hits the left wall, lets four seconds pass so the crash panel is up, then dumps the screen.
    /// Tests append it once for each crash they need.
    /// </summary>
    static readonly string[] WallCrash = { "hit Player LeftWall", "wait 4", "screen" };

    [Fact]
    public void AWallCrashBlastsFreezesCountsAndOpensTheCrashPanelOnce()
    {
        // The second hit, on the right wall, comes while the car is already crashed. Its dump must
        // hold no event lines, the crash count must still be 1, and Marker4 must be unmoved, which
        // is how once and frozen are checked.
        var screens = Screens(Play.Run(null, Commands(ToLevel1(), Go, new[] { "wait 1" }, WallCrash, new[] { "hit Player RightWall", "wait 2", "screen" })));
        Assert.Contains("Player[blast,playerTyre]", screens[0]);
        Assert.Contains("Explosion(Clone)", screens[0]);
        Assert.Contains("> sound crash", screens[0]);
        Assert.DoesNotContain("> ad interstitial shown", screens[0]);
        Assert.Contains("text Crashes \"1\"", screens[0]);
        Assert.Contains("image CrashPanel", screens[0]);
        Assert.DoesNotContain("> ", screens[1]);
        Assert.Contains("text Crashes \"1\"", screens[1]);
        Assert.Equal(Marker(screens[0], "Marker4"), Marker(screens[1], "Marker4"));
    }

    /// <summary>
    /// Returns the first dump line for the named image, position included, so two dumps can be
    /// compared. First throws when no such line exists.
    /// </summary>
    static string Marker(string screen, string name) => screen.Split('\n').First(l => l.StartsWith("image " + name + " "));

    [Fact]
    public void ContinuingAfterAVideoPutsTheCarBackUntilTheNextCrash()
    {
        // After Continue, a press at 512 600 and two seconds, the car must be whole again and
        // moving, because the speed label is not 0. A second WallCrash must then reopen the panel
        // with 2 crashes.
        var screens = Screens(Play.Run(null, Commands(ToLevel1(), Go, WallCrash, new[] { Continue, "press 512 600", "wait 2", "screen" }, WallCrash)));
        Assert.Contains("> ad rewarded video shown", screens[1]);
        Assert.DoesNotContain("CrashPanel", screens[1]);
        Assert.Contains("Player[playerBody,playerTyre]", screens[1]);
        // A width of 300 is the full bar. Other tests compare against it: 288 after one opponent
        // contact, 0 once the car is dead.
        Assert.Contains("image HealthBar healthBar (62, 42, 300, 24)", screens[1]);
        Assert.DoesNotContain("text SpeedLabel \"0\"", screens[1]);
        Assert.Contains("image CrashPanel", screens[2]);
        Assert.Contains("text Crashes \"2\"", screens[2]);
    }

    [Fact]
    public void TheCrashPanelRestartsTheRaceOrQuitsToTheMap()
    {
        // Restart must reload level_1 at its countdown with no crash panel. Quit must land on
        // AreaScene.
        var restarted = Screens(Play.Run(null, Commands(ToLevel1(), Go, WallCrash, new[] { CrashRestart, "frames 2", "screen" })));
        Assert.StartsWith("level_1", restarted[1]);
        Assert.Contains("image Countdown oneNumber", restarted[1]);
        Assert.DoesNotContain("CrashPanel", restarted[1]);
        var quit = Screens(Play.Run(null, Commands(ToLevel1(), Go, WallCrash, new[] { CrashQuit, "frames 2", "screen" })));
        Assert.StartsWith("AreaScene", quit[1]);
    }

    [Fact]
    public void ContactsAndObstaclesWearTheHealthDownUntilTheCarDies()
    {
        // Six barrels and six cones alternate 0.4 seconds apart. These twelve knocks leave the bar
        // at a width starting with 15; then an opponent hit and thirty more seconds finish the
        // car.
        var knocks = Enumerable.Range(1, 6).SelectMany(i => new[] { "enter PlayerTrigger Barrel" + i, "wait 0.4", "enter PlayerTrigger Cone" + i, "wait 0.4" });
        var screens = Screens(Play.Run(null, Commands(ToLevel1(), new[] { "wait 5.5" }, knocks.ToArray(), new[] { "screen", "hit Player Opponent4", "wait 1", "screen", "wait 30", "screen" })));
        Assert.Contains("> sound blastSound", screens[0]);
        Assert.Contains("> sound metalSound", screens[0]);
        Assert.Contains("image HealthBar healthBar (62, 42, 15", screens[0]);
        Assert.Contains("image CrashPanel", screens[2]);
        Assert.Contains("image HealthBar healthBar (62, 42, 0, 24)", screens[2]);
        Assert.Contains("Player[blast,playerTyre]", screens[2]);
    }

    [Fact]
    public void TheHealthBarBlinksBelowTheBlinkLevel()
    {
        // The i / 3 grouping gives Barrel1, Cone1, Barrel1, Cone2, Barrel2, Cone2 and so on up to
        // six. SkipLast drops only the final wait. Twelve dumps two frames apart must then include
        // both kinds: with the bar and without it.
        var knocks = Enumerable.Range(0, 18).SelectMany(i => new[] { "enter PlayerTrigger " + (i % 2 == 0 ? "Barrel" : "Cone") + (1 + i / 3), "wait 0.4" });
        var looks = Enumerable.Repeat(new[] { "frames 2", "screen" }, 12).SelectMany(l => l);
        var screens = Screens(Play.Run(null, Commands(ToLevel1(), new[] { "wait 5.5" }, knocks.SkipLast(1).ToArray(), looks.ToArray())));
        Assert.Contains(screens, s => !s.Contains("image HealthBar"));
        Assert.Contains(screens, s => s.Contains("image HealthBar"));
    }

    [Fact]
    public void OpponentsCrashingCountOnlyWhenSeenAndComeBackOnceUnseen()
    {
        // Opponent2 is marked unseen before its crash, so the count must not reach 2. Opponent1's
        // rider animation, missing after its crash, must return once it has been unseen for two
        // frames and then seen again.
        var screens = Screens(Play.Run(null, Commands(ToLevel1(), new[] { "wait 6.5", "hit Opponent1 LeftWall", "wait 1.2", "screen",
            "seen Opponent2 no", "hit Opponent2 LeftWall", "wait 3", "screen", "seen Opponent1 no", "frames 2", "seen Opponent1 yes", "frames 2", "screen" })));
        Assert.Contains("text EnemiesCrashed \"1\"", screens[0]);
        Assert.Contains("animation OpponentRider2 ", screens[0]);
        Assert.DoesNotContain("animation OpponentRider1 ", screens[0]);
        Assert.DoesNotContain("text EnemiesCrashed \"2\"", screens[1]);
        Assert.Contains("animation OpponentRider1 ", screens[2]);
    }

    [Fact]
    public void ACarLeftUpsideDownIsPutBackUpright()
    {
        // One second after the flip the car is upside down. Three seconds later the line ends with
        // a space instead of the flag, showing it is upright.
        var screens = Screens(Play.Run(null, Commands(ToLevel1(), new[] { "flip Player", "wait 1", "screen", "wait 3", "screen" })));
        Assert.Contains("Player[playerBody,playerTyre](upside down)", screens[0]);
        Assert.Contains("Player[playerBody,playerTyre] ", screens[1]);
    }

    [Fact]
    public void PauseResumeRestartQuitAndTheRearView()
    {
        // Seven dumps follow. First, the pause after an opponent hit, with its interstitial.
        // Second, ten seconds later, with Marker1 unmoved. Third, after Resume and parting, with
        // health at 288. Fourth and fifth, while 952 584 is held and after it is released, with
        // the rear view on and then off. Sixth, after the pause restart, with the countdown and
        // race music. Seventh, after the pause quit, on the map with background music.
        var screens = Screens(Play.Run(null, Commands(ToLevel1(), new[] { "wait 7", "hit Player Opponent4", "frames 1", Pause, "frames 2", "screen", "wait 10", "screen",
            Resume, "part Player Opponent4", "wait 3", "screen",
            "press 952 584", "frames 2", "screen", "release 952 584", "frames 2", "screen", Pause, "frames 2", PauseRestart, "frames 2", "screen",
            "wait 7", Pause, "frames 2", PauseQuit, "frames 2", "screen" })));
        Assert.Contains("> ad interstitial shown", screens[0]);
        Assert.Contains("image PausePanel", screens[0]);
        Assert.Equal(Marker(screens[0], "Marker1"), Marker(screens[1], "Marker1"));
        Assert.DoesNotContain("PausePanel", screens[2]);
        Assert.Contains("image HealthBar healthBar (62, 42, 288, 24)", screens[2]);
        Assert.Contains("image RearView rearViewCamera", screens[3]);
        Assert.DoesNotContain("image RearView rearViewCamera", screens[4]);
        Assert.Contains("image Countdown oneNumber", screens[5]);
        Assert.Contains("> music raceMusic", screens[5]);
        Assert.DoesNotContain("> music bgMusic", screens[5]);
        Assert.StartsWith("AreaScene", screens[6]);
        Assert.Contains("> music bgMusic", screens[6]);
    }
}
