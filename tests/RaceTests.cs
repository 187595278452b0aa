/*
 * Plays level 1 from the menu through the map and checks the countdown, driving, positions,
 * results and saved progress. ToLevel1, Go and Finish are shared command lists joined by Commands,
 * and PromoTests reuses Screens. Results depend on timing, so the waits between commands decide
 * the finishing place and time.
 */
using System.Linq;
using Xunit;

/// <summary>A race on level 1, reached from the menu and the map as a player would.</summary>
public class RaceTests
{
    /// <summary>Menu, map, level 1's card: the race scene loads and its countdown begins.</summary>
    public static string[] ToLevel1(string prefs = null) => new[] { "frames 2", "click 512 504", "frames 3", "wait 1", "click 512 384", "frames 2" };

    /// <summary>Until just after GO, then holding the screen.</summary>
    public static readonly string[] Go = { "wait 5.5", "press 512 600" };

    /// <summary>
    /// Joins the command lists in the order given.
    /// </summary>
    public static string[] Commands(params string[][] parts) => parts.SelectMany(p => p).ToArray();

    /// <summary>
    /// Drops the text before the first screen, so index 0 is the first screen, unlike the map
    /// tests' raw split.
    /// </summary>
    public static string[] Screens(string output) => output.Split("scene ").Skip(1).ToArray();

    [Fact]
    public void TheCountdownStartsTheRaceAndHoldingAndTiltingDrive()
    {
        // Screens at 0, 1.5, 2.5 and 5.5 seconds into the countdown, then two seconds after
        // holding and tilting left.
        var screens = Screens(Play.Run(null, Commands(ToLevel1(), new[] { "screen", "wait 1.5", "screen", "wait 1", "screen", "wait 3", "screen" },
            new[] { "press 512 600", "tilt -0.4", "wait 2", "screen" })));
        Assert.Contains("camera IntroCamera1", screens[0]);
        Assert.Contains("image Countdown oneNumber", screens[0]);
        Assert.Contains("> music stopped bgMusic", screens[0]);
        Assert.Contains("> music raceMusic", screens[0]);
        Assert.Contains("Windmill[windmill] ", screens[0]);
        Assert.Contains("Windmill[windmill](upside down)", screens[1]);
        Assert.Contains("image Countdown twoNumber", screens[2]);
        Assert.Contains("> sound ting", screens[2]);
        Assert.Contains("image Countdown go", screens[3]);
        Assert.Contains("> sound tong", screens[3]);
        Assert.Contains("text SpeedLabel \"0\"", screens[3]);
        Assert.DoesNotContain("camera Intro", screens[4]);
        Assert.DoesNotContain("text SpeedLabel \"0\"", screens[4]);
        Assert.Contains("Throttle: 100%", screens[4]);
        // Holding the screen gives full throttle, and tilt -0.4 is shown in the rider's animation
        // weights.
        Assert.Contains("animation PlayerRider RIDING LEFT 0.7 RIGHT -0.7", screens[4]);
    }

    [Fact]
    public void PositionsFollowTheDistancesAndTheirCountersCount()
    {
        // Opponent4 hits a wall before the player starts, and the player reaches first place
        // within the following 15 seconds.
        var screens = Screens(Play.Run(null, Commands(ToLevel1(), new[] { "wait 5.5", "hit Opponent4 RightWall", "press 512 600", "wait 1", "screen", "wait 14", "screen", "prefs" })));
        Assert.DoesNotContain("text PositionLabel \"Pos: 1 / 5\"", screens[0]);
        Assert.Contains("text PositionLabel \"Pos: 1 / 5\"", screens[1]);
        Assert.Contains("text NumberOne \"", screens[1]);
        Assert.DoesNotContain("text NumberOne \"0:0 \"", screens[1]);
        var marker = screens[1].Split('\n').First(l => l.StartsWith("image PlayerMarker"));
        // The map marker has moved between the two screens.
        Assert.NotEqual(marker, screens[0].Split('\n').First(l => l.StartsWith("image PlayerMarker")));
    }

    /// <summary>
    /// Crosses the finish line, then waits nine seconds for the results and prints them with the
    /// prefs.
    /// </summary>
    static readonly string[] Finish = { "enter PlayerTrigger FinishLine", "wait 9", "screen", "prefs" };

    [Fact]
    public void FinishingInTheFirstThreeWinsStarsTimesAndTheNextLevel()
    {
        // The click at 512 134 leaves the results; 4.5 seconds later a new countdown shows and the
        // stars stay saved.
        var screens = Screens(Play.Run(null, Commands(ToLevel1(), Go, new[] { "wait 25" }, Finish, new[] { "click 512 134", "frames 2", "wait 4.5", "screen", "prefs" })));
        var results = screens[0];
        Assert.Contains("image Countdown threeNumber", screens[1]);
        Assert.DoesNotContain("ResultsPanel", screens[1]);
        Assert.Contains("stars_1 = 2", screens[1]);
        Assert.Contains("text Heading \"Winner\"", results);
        Assert.Contains("image Place2 place_2", results);
        // Second place earns two stars.
        Assert.Equal(2, results.Split('\n').Count(l => l.StartsWith("image Star")));
        Assert.Contains("text TimeTaken \"Time Taken: 00:", results);
        Assert.Contains("image BestTimeBadge", results);
        Assert.Contains("image NextLevel", results);
        Assert.Contains("stars_1 = 2", results);
        Assert.Contains("Mission-2 = 1", results);
        Assert.Contains("NewLevelUnlocked = 1", results);
        Assert.Matches("bestTime_1 = [1-9]", results);
        Assert.Matches("overtakeCount = [1-9]", results);
    }

    [Fact]
    public void FinishingLastWithoutTheCrashBonusLoses()
    {
        // Releasing after 14 seconds lets every opponent pass, giving fifth place.
        var fifth = new[] { "wait 5.5", "press 512 600", "wait 14", "release 512 600", "wait 10" };
        var screens = Screens(Play.Run(null, Commands(ToLevel1(), fifth, Finish)));
        // The saved best of 1300 prints as "00:13:00" and is kept, since this run's 00:19:76 is
        // slower.
        var passedBefore = Screens(Play.Run("{\"FlagForFirstTime\":1,\"Mission-1\":1,\"Mission-2\":1,\"bestTime_1\":1300,\"SelectedLevel\":1}",
            Commands(new[] { "wait 40" }, ToLevel1(), fifth, Finish)));
        Assert.Contains("text TimeTaken \"Time Taken: 00:19:76\"\ntext BestTime \"Best Time: 00:13:00\"", passedBefore[0]);
        Assert.Contains("text Heading \"-YOU LOSE-\"", screens[0]);
        Assert.Contains("text Description \"Try Again You can do it !\"", screens[0]);
        Assert.Contains("text ProgressAlert \"Remaining 100% to complete level with crash bonus.\"", screens[0]);
        Assert.Contains("Mission-2 = 0", screens[0]);
    }

    [Fact]
    public void EnoughKnockedObstaclesUnlockTheNextLevelWithTheBonus()
    {
        // Triggers Barrel1 to Barrel6 and then Cone1 to Cone6, 0.4 seconds apart.
        var knocks = Enumerable.Range(1, 12).SelectMany(i => new[] { "enter PlayerTrigger " + (i <= 6 ? "Barrel" + i : "Cone" + (i - 6)), "wait 0.4" });
        var screens = Screens(Play.Run(null, Commands(ToLevel1(), new[] { "wait 5.5", "press 512 600" }, knocks.ToArray(),
            new[] { "wait 10", "release 512 600", "wait 10" }, Finish)));
        // The race is still lost, but the full crash bonus unlocks level 2.
        Assert.Contains("image LoseHeading", screens[0]);
        Assert.Contains("image CrashBonus3 crashBonusUnlocked", screens[0]);
        Assert.Contains("text WinBarText \"100%\"", screens[0]);
        Assert.Contains("Mission-2 = 1", screens[0]);
    }

    [Fact]
    public void AFasterSecondRaceShowsThePreviousBestTime()
    {
        // Both runs share one prefs file; the first starts 1.5 seconds later, so the second sets a
        // better time.
        string prefs = Play.PrefsFile();
        Play.RunWith(prefs, Commands(ToLevel1(), new[] { "wait 7", "press 512 600", "wait 25" }, Finish));
        var screens = Screens(Play.RunWith(prefs, Commands(ToLevel1(), Go, new[] { "wait 25" }, Finish)));
        Assert.Contains("\\nPrevious Best Time: 00:", screens[0]);
        Assert.Contains("image BestTimeBadge", screens[0]);
    }
}
