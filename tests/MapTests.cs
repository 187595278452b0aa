/*
 * Drives the host from the menu into the level map and checks its printed screens and prefs for
 * locked cards, snapping, paging, alerts and saved progress. Map puts two frames, the Play click
 * and three frames before each test's own commands, so every test begins with the map loaded.
 * Output is split on "scene ", so parts[0] holds whatever was printed before the first screen, and
 * parts[n] holds the n-th screen plus any prefs dump printed after it. Saved is a prefs body
 * without braces, so tests can wrap it as it is or append more keys before closing it.
 */
using System.Linq;
using Xunit;

/// <summary>The level map (AkLevelScroll in AreaScene), reached from the menu's Play button.</summary>
public class MapTests
{
    /// <summary>
    /// Forward and Backward click near the right and left edges and page the strip by one card;
    /// Close hits the alert's button, after which no AlertHeading is printed.
    /// </summary>
    const string ToMap = "click 512 504", Centre = "click 512 384", Forward = "click 900 400", Backward = "click 100 400", Close = "click 512 264";
    const string Saved = "\"FlagForFirstTime\":1,\"Mission-1\":1,\"Mission-2\":1,\"stars_1\":3,\"bestTime_1\":12345";

    /// <summary>
    /// Commands passed in run only after the map has had three frames to appear.
    /// </summary>
    static string[] Map(params string[] then) => new[] { "frames 2", ToMap, "frames 3" }.Concat(then).ToArray();

    [Fact]
    public void AFirstVisitShowsLevelOneOpenAndTheRestLocked()
    {
        // After the first screen, each of the eight Forward pages adds one screen, so level n's
        // card is checked in parts[n] for n from 2 to 8, and parts[9] follows a page past the last
        // card.
        var commands = Map("wait 2", "screen").ToList();
        for (int i = 0; i < 8; i++) commands.AddRange(new[] { Forward, "wait 1", "screen" });
        commands.Add("prefs");
        var parts = Play.Run(null, commands.ToArray()).Split("scene ");
        Assert.Contains("image Level_1 starTextureEmpty", parts[1]);
        Assert.Contains("text ScoreLabel_1 \"           00:00:00\"", parts[1]);
        for (int level = 2; level <= 8; level++)
            Assert.Contains("image Level_" + level + " lockTexture (525", parts[level]);
        // Paging forward from the last card leaves the strip where it was, so the same card stays
        // centred.
        Assert.Equal(Centred(parts[8]), Centred(parts[9]));
        // The prefs dump comes after the last screen, so it lands in parts[9].
        Assert.Contains("Mission-1 = 1", parts[9]);
        for (int level = 2; level <= 8; level++) Assert.Contains("Mission-" + level + " = 0", parts[9]);
    }

    /// <summary>The card at the screen's centre (its scale may lag a frame behind the snap).</summary>
    static string Centred(string screen) => screen.Split('\n').First(l => l.Contains(" level_") && l.Contains(" (256")).Split(" (")[0];

    [Fact]
    public void TappingTheCentredOpenCardLoadsItsLevel()
    {
        // The tap itself brings up the loading image in parts[1]; one frame later parts[2] starts
        // with the level scene's name, and the prefs show the chosen level.
        var parts = Play.Run(null, Map("wait 1", Centre, "screen", "frames 1", "screen", "prefs")).Split("scene ");
        Assert.Contains("image LoadingImage loading", parts[1]);
        Assert.StartsWith("level_1", parts[2]);
        Assert.Contains("SelectedLevel = 1", parts[2]);
    }

    [Fact]
    public void ALockedCardAlertsAndTheStripWaitsUntilTheAlertCloses()
    {
        // Sequence: page to locked Level_2 and tap it, page while the alert is open, close it and
        // page, then page three more times and tap Level_5.
        var parts = Play.Run(null, Map("wait 1", Forward, "wait 1", Centre, "frames 1", "screen", Forward, "wait 1", "screen",
            Close, "wait 1", "screen", Forward, "wait 1", Forward, "wait 1", Forward, "wait 1", Centre, "frames 1", "screen")).Split("scene ");
        Assert.Contains("text AlertHeading \"Level Locked!\"", parts[1]);
        Assert.Contains("text AlertText \"Complete previous levels to\\n unlock this level.\"", parts[1]);
        // The Forward sent while the alert was up did not move the strip.
        Assert.Equal(Centred(parts[1]), Centred(parts[2]));
        Assert.DoesNotContain("AlertHeading", parts[3]);
        Assert.Equal("image Level_2 level_1", Centred(parts[3]));
        // After three more pages Level_5 is centred, and its tap shows a different heading from
        // the locked alert.
        Assert.Equal("image Level_5 level_4", Centred(parts[4]));
        Assert.Contains("text AlertHeading \"Stage Unrevealed!\"", parts[4]);
    }

    [Fact]
    public void DragsSnapToACardAndEdgeTapsPageBothWays()
    {
        // Presses at x 600, moves left 10 px a step for 15 steps, then releases at 450, a 150 px
        // drag that ends by snapping to a card.
        var drag = new[] { "press 600 400" }.Concat(Enumerable.Range(1, 15).Select(i => "move " + (600 - 10 * i) + " 400")).Concat(new[] { "release 450 400", "wait 2", "screen" });
        var parts = Play.Run(null, Map(new[] { "wait 1", Backward, "wait 1", "screen" }.Concat(drag).Concat(new[] { Backward, "wait 1", "screen" }).ToArray())).Split("scene ");
        // Backward on the first card leaves Level_1 centred; the drag brings Level_2 to the
        // centre, and Backward returns to Level_1.
        Assert.Equal("image Level_1 level_0", Centred(parts[1]));
        Assert.Equal("image Level_2 level_1", Centred(parts[2]));
        Assert.Equal("image Level_1 level_0", Centred(parts[3]));
    }

    [Fact]
    public void SavedProgressShowsStarsBestTimeAndAFullBar()
    {
        // Saved gives level 1 three stars and a best time of 12345, printed as "02:03:45";
        // Mission-2 = 1 shows level 2 with empty stars instead of a lock.
        var parts = Play.Run("{" + Saved + "}", Map("wait 2", "screen", Forward, "wait 1", "screen")).Split("scene ");
        Assert.Equal(3, parts[1].Split('\n').Count(l => l.StartsWith("image star_") && l.Contains("fullStarTexture")));
        Assert.Contains("text ScoreLabel_1 \"           02:03:45\"", parts[1]);
        Assert.Contains("image Level_P_1 spriteBar (526.2, 507.5, 227.3, 12.8)", parts[1]);
        Assert.Contains("image Level_2 starTextureEmpty (525", parts[2]);
    }

    [Fact]
    public void ANewlyUnlockedLevelSlidesIntoViewAndLosesItsLock()
    {
        // NewLevelUnlocked with SelectedLevel 1 opens the map on level 1, then within three
        // seconds it slides to level 2, unlocks it and clears the flag.
        string prefs = "{" + Saved + ",\"NewLevelUnlocked\":1,\"SelectedLevel\":1,\"highestAlreadyUnlock\":0}";
        var parts = Play.Run(prefs, Map("screen", "wait 3", "screen", "prefs")).Split("scene ");
        Assert.Equal("image Level_1 level_0", Centred(parts[1]));
        Assert.Equal("image Level_2 level_1", Centred(parts[2]));
        Assert.Contains("image Level_2 starTextureEmpty", parts[2]);
        Assert.Contains("NewLevelUnlocked = 0", parts[2]);
    }
}
