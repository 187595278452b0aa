/*
 * Runs the whole game from scripted commands (frames, waits, clicks at screen points, collisions),
 * optionally seeded with a preferences JSON, and checks the text dumps of the screen for ad, store
 * and leaderboard lines. Most tests pass the seed and a command list to Play.Run and split the
 * output with Screens, reading the dumps by their order in the run. The last test instead sets
 * PLAYERPREFS_FILE to a fresh file and makes the store answer paid before calling Program.Start,
 * then drives the program step by step.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using static RaceTests;

/// <summary>Ads, the remove-ads purchase and the leaderboards, all through JCBridge.</summary>
public class AdsTests
{
    /// <summary>
    /// Click points on the 1024 by 768 screen, each named for the button the tests expect at that
    /// spot.
    /// </summary>
    const string RemoveAds = "click 232 64", Restore = "click 372 64", Leaderboards = "click 92 64", Close = "click 512 264";
    /// <summary>
    /// These points match the pause, continue and crash-restart clicks that CrashTests uses.
    /// </summary>
    const string Pause = "click 952 704", Continue = "click 512 484", CrashRestart = "click 512 384";

    [Fact]
    public void ABannerAtStartAndInterstitialsOnPauseAndWallCrash()
    {
        // Three dumps follow: the opening screen with its banner, the pause panel, and four
        // seconds after hitting the left wall. Both of the later dumps must show an interstitial.
        var screens = Screens(Play.Run("{\"DeadCount\":2}", Commands(new[] { "frames 2", "screen" }, ToLevel1().Skip(1).ToArray(), new[] { "wait 7", Pause, "frames 2", "screen", "click 512 484", "hit Player LeftWall", "wait 4", "screen" })));
        Assert.Contains("banner ad at LowerCenter", screens[0]);
        Assert.Contains("> ad banner shown at LowerCenter", screens[0]);
        Assert.Contains("> ad interstitial shown", screens[1]);
        Assert.Contains("> ad interstitial shown", screens[2]);
    }

    [Fact]
    public void OnLevelOneAnEmptyBarShowsAnInterstitialOnlyFromTheThirdDeath()
    {
        // With DeadCount 1 already saved, the first crash here is the second death and the one
        // after the restart is the third. So only the second crash panel may carry an
        // interstitial.
        var death = new[] { "wait 5.5", "hit Player Opponent4", "wait 40", "screen" };
        var screens = Screens(Play.Run("{\"DeadCount\":1}", Commands(ToLevel1(), death, new[] { CrashRestart, "frames 2" }, death, new[] { "prefs" })));
        Assert.Contains("image CrashPanel", screens[0]);
        Assert.DoesNotContain("> ad interstitial shown", screens[0]);
        Assert.Contains("image CrashPanel", screens[1]);
        Assert.Contains("> ad interstitial shown", screens[1]);
    }

    [Fact]
    public void AnUnpaidRemoveAdsChangesNothingAndRestoreFindsNothing()
    {
        // Starts with no saved prefs. Close dismisses the failed-purchase alert before Restore is
        // clicked.
        var screens = Screens(Play.Run(null, "frames 2", RemoveAds, "frames 2", "screen", Close, Restore, "frames 2", "screen", "prefs"));
        Assert.Contains("text AlertHeading \"Purchase Unsuccessful\"", screens[0]);
        Assert.Contains("text AlertText \"No money was removed from\\nyour account.\"", screens[0]);
        Assert.Contains("button RemoveAds", screens[1]);
        Assert.Contains("banner ad at LowerCenter", screens[1]);
        Assert.Contains("> store restored nothing", screens[1]);
        Assert.DoesNotContain("AdsRemoved", screens[1]);
    }

    [Fact]
    public void WithAdsRemovedOnlyRewardedVideosAreShown()
    {
        // With AdsRemoved 1, neither the pause nor the wall crash shows an interstitial. Continue
        // on the crash panel still plays a rewarded video.
        var screens = Screens(Play.Run("{\"AdsRemoved\":1}", Commands(new[] { "frames 2", "screen" }, ToLevel1().Skip(1).ToArray(),
            new[] { "wait 7", Pause, "frames 2", "screen", "click 512 484", "hit Player LeftWall", "wait 4", Continue, "frames 2", "screen" })));
        Assert.DoesNotContain("RemoveAds", screens[0]);
        Assert.DoesNotContain("banner", screens[0]);
        Assert.DoesNotContain("interstitial", screens[1]);
        Assert.Contains("image PausePanel", screens[1]);
        Assert.DoesNotContain("interstitial", screens[2]);
        Assert.Contains("> ad rewarded video shown", screens[2]);
    }

    [Fact]
    public void LeaderboardsShowTheTotalsSubmittedAfterARace()
    {
        // The regex fixes board 2 at 0 and board 5 at 2, lets board 1 be anywhere from 5 to 9 and
        // boards 3 and 4 be any number, each with one entry.
        var screens = Screens(Play.Run("{\"overtakeCount\":4,\"crashCount\":2}", Commands(ToLevel1(), Go,
            new[] { "wait 25", "enter PlayerTrigger FinishLine", "wait 9", "click 262 134", "frames 3", Leaderboards, "frames 1", "screen" })));
        Assert.Matches("> leaderboards board 1: best [5-9] of 1; board 2: best 0 of 1; board 3: best \\d+ of 1; board 4: best \\d+ of 1; board 5: best 2 of 1", screens.Last());
    }

    [Fact]
    public void APaidRemoveAdsHidesTheButtonSavesItAndRemovesTheBanner()
    {
        // The path and the paid store answer are both set before Program.Start. The AdsRemoved
        // entry can then be read straight from that file at the end.
        string prefs = Play.PrefsFile();
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        Platform.Store.AnswerPaidForTests();
        Program.Start();
        Program.Run("frames 2");
        Assert.Contains("banner ad at LowerCenter", Program.Screen());
        Program.Run(RemoveAds);
        Program.Run("frames 2");
        string screen = Program.Screen();
        Assert.Contains("text AlertHeading \"Purchase Successful\"", screen);
        Assert.Contains("> ad banner removed", screen);
        Assert.DoesNotContain("banner ad at", screen);
        Assert.DoesNotContain("button RemoveAds", screen);
        Assert.Contains("\"AdsRemoved\":1", File.ReadAllText(prefs));
    }
}
