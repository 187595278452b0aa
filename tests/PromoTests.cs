/*
 * Checks the menu's cross-promotion banner against the promotion server the host talks to, driven
 * by environment settings passed through RunSet. Data writes a promotion file so a test can choose
 * the promoted app's orientation and whether ads are on. Tests read the banner's image and button,
 * the server's printed counters, the opened URL and the saved prefs.
 */
using System.IO;
using Xunit;
using static RaceTests;

/// <summary>The cross-promotion banner on the menu, against the promotion server's stand-in.</summary>
public class PromoTests
{
    const string Banner = "click 842 64";

    /// <summary>
    /// The file name is unique per call, so tests never share promotion data.
    /// </summary>
    static string Data(string orientation, int adsEnabled)
    {
        string file = Path.Combine(Path.GetTempPath(), "promo-" + System.Guid.NewGuid().ToString("N") + ".json");
        File.WriteAllText(file, "{\"games\":{\"com_DOT_example_DOT_bikeracing\":{\"adsEnabled\":" + adsEnabled + ",\"category\":\"7\"}}," +
            "\"promoted\":[{\"id\":\"com.example.kart\",\"category\":\"7\",\"image\":\"kart.png\",\"orientation\":\"" + orientation + "\"}]}");
        return file;
    }

    [Fact]
    public void TheBannerShowsThePromotedAppAndAClickOpensItsStorePageOnce()
    {
        // Sixty frames give the banner time to load; the banner is then clicked twice before the
        // next screen.
        var screens = Screens(Play.RunSet(new[] { ("DEVICE_ID", "test-device-1") }, "frames 60", "screen", Banner, Banner, "frames 10", "screen", "prefs"));
        // The dashes in DEVICE_ID are dropped in the registered id.
        Assert.Contains("> promotion server: device testdevice1 registered for com_DOT_example_DOT_bikeracing", screens[0]);
        Assert.Matches("image PromoLandscape http://127.0.0.1:\\d+/images/monstertrucks.gif \\(692, 30.7, 300, 66.7\\)", screens[0]);
        Assert.Contains("button PromoLandscapeButton", screens[0]);
        Assert.DoesNotContain("PromoPortrait", screens[0]);
        // Two clicks open the store page only once, and each counter reaches 1, never 2.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(screens[1], "opened URL https://play.google.com/store/apps/details\\?id=com.example.monstertrucks"));
        Assert.Contains("> promotion server: clickcount for com_DOT_example_DOT_monstertrucks is 1", screens[1]);
        Assert.Contains("> promotion server: conversioncount for com_DOT_example_DOT_monstertrucks is 1", screens[1]);
        Assert.DoesNotContain("is 2", screens[1]);
        Assert.Contains("savedURLPlayerPref = https://play.google.com/store/apps/details?id=com.example.monstertrucks", screens[1]);
    }

    [Fact]
    public void APortraitAppShowsInThePortraitImage()
    {
        // With a Portrait app, only the portrait image and its button appear.
        var screen = Play.RunSet(new[] { ("PROMO_DATA", Data("Portrait", 1)) }, "frames 60", "screen");
        Assert.Matches("image PromoPortrait http://127.0.0.1:\\d+/images/kart.png \\(742, 14, 200, 100\\)", screen);
        Assert.Contains("button PromoPortraitButton", screen);
        Assert.DoesNotContain("PromoLandscape", screen);
        // The last of the category's apps can be picked too: with this seed, the portrait PNG.
        var last = Play.RunSet(new[] { ("RANDOM_SEED", "2") }, "frames 60", "screen");
        Assert.Matches("image PromoPortrait http://127.0.0.1:\\d+/images/citydrift.png \\(742, 14, 200, 100\\)", last);
    }

    [Fact]
    public void WithAdsOffTheServerDownOrAdsRemovedNothingShows()
    {
        // Ads off still registers the device but shows no banner.
        var off = Play.RunSet(new[] { ("PROMO_DATA", Data("Landscape", 0)) }, "frames 60", "screen");
        Assert.Contains("registered for", off);
        Assert.DoesNotContain("Promo", off);
        // With the server off and requests redirected, no banner shows and a click on its spot
        // opens nothing.
        var down = Play.RunSet(new[] { ("PROMO_SERVER", "off"), ("WWW_REDIRECT", "http://127.0.0.1:9") }, "frames 60", "screen", Banner, "frames 2", "screen");
        Assert.DoesNotContain("Promo", down);
        Assert.DoesNotContain("opened URL", down);
        // AdsRemoved stops the host from contacting the promotion server at all.
        var removed = Play.Run("{\"AdsRemoved\":1}", "frames 60", "screen");
        Assert.DoesNotContain("promotion server", removed);
        Assert.DoesNotContain("Promo", removed);
    }
}
