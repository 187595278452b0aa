/*
 * Checks the main menu and its Help, Statistics and Language screens by clicking button centres
 * and reading the printed screens and prefs. Tests use either a fresh prefs file per run or one
 * file shared across two runs, to show that choices survive a restart. Language, sound, lap count
 * and statistics are each checked through their printed texts, images and saved pref values.
 */
using System.Linq;
using Xunit;

/// <summary>The main menu and its side screens, through the host's scenes.</summary>
public class MenuTests
{
    // Centres of the menu's buttons on the 1024x768 screen.
    const string Play_ = "click 512 504", Help = "click 512 414", Statistics = "click 512 324", Close = "click 512 264";
    const string Music = "click 952 704", Effects = "click 952 604", LapsMinus = "click 742 184", LapsPlus = "click 962 184";
    const string Flag = "click 92 704", Back = "click 70 695";
    /// <summary>
    /// Language(i) clicks the i-th flag at y 534, x = 127 + 110·i, so i = 3 gives x 457;
    /// LegacyLanguage(i) uses x = 117 + 110·i at y 295, so i = 3 gives 447.
    /// </summary>
    static string Language(int i) => "click " + (127 + 110 * i) + " 534";
    static string LegacyLanguage(int i) => "click " + (117 + 110 * i) + " 295";

    /// <summary>
    /// Indexed like the language buttons; the titles are compared exactly, including their doubled
    /// and trailing spaces.
    /// </summary>
    static readonly string[] SelectLanguage =
        { "Select  Language", " sélectionner la langue", "wählen Sprache", "Vælg  sprog", "Kies  taal", "selezionare lingua ", "Seleccionar  idioma", "Selecionar  idioma" };

    [Fact]
    public void EachLanguageTurnsTheTextsAndIsKeptAfterARestart()
    {
        // Opens the language screen from the menu's flag, clicks every language from 7 down to 0,
        // then every legacy button from 0 up to 7, and ends on legacy language 3.
        var commands = new[] { "frames 2", Flag, "frames 2" }.ToList();
        for (int i = 7; i >= 0; i--) commands.AddRange(new[] { Language(i), "screen" });
        for (int i = 0; i < 8; i++) commands.AddRange(new[] { LegacyLanguage(i), "screen" });
        commands.AddRange(new[] { LegacyLanguage(3), Back, "frames 2", "prefs" });
        // The same prefs file is passed to both runs, so the second run starts with the first
        // run's saved language.
        string prefs = Play.PrefsFile();
        string output = Play.RunWith(prefs, commands.ToArray());
        // Skip(1) drops the text before the first screen, so screens[0] is the screen after
        // Language(7).
        var screens = output.Split("scene ").Skip(1).ToArray();
        // Languages were clicked in reverse, so language i's screen is at index 7 - i.
        for (int i = 7; i >= 0; i--)
            Assert.Contains("text SelectLanguageTitle \"" + SelectLanguage[i] + "\"", screens[7 - i]);
        for (int i = 0; i < 8; i++)
            Assert.Contains("guitext LegacySelectLanguage \"" + SelectLanguage[i] + "\"", screens[8 + i]);
        Assert.Contains("SelectedLang = 3", output);

        // A fresh run on the kept prefs: hovering over the language button, then clicking it, then
        // going Back and opening Help.
        var again = Play.RunWith(prefs, "frames 2", "screen", "move 70 155", "frames 1", "screen", "click 70 155", "frames 2", "screen",
            Back, "frames 2", Help, "frames 2", "screen").Split("scene ");
        // This split keeps the leading text, so again[1] is the first screen, already in language
        // 3.
        Assert.Contains("text LapCount \"Antal omgange: 1\"", again[1]);
        Assert.Contains("guitexture LanguageButton language_3 (20, 120, 100, 70)", again[1]);
        // While hovered, the button shrinks from 100x70 to 96x68 without moving its corner.
        Assert.Contains("guitexture LanguageButton language_3 (20, 120, 96, 68)", again[2]);
        Assert.StartsWith("Language", again[3]);
        Assert.Contains("text HelpAccelerate \"Hold for at accelerere køretøjet\"", again[4]);
    }

    [Theory]
    [InlineData("fr-ca", "nombre de tours: 1")]
    [InlineData("en", "Lap Count: 1")]
    [InlineData("xx-yy", "Lap Count: 1")]
    public void WithNoChoiceSavedTheSystemLanguagePicksTheTexts(string code, string label)
    {
        // With no SelectedLang saved, the "language" value picks the texts; an unknown code like
        // "xx-yy" falls back to English.
        string output = Play.Run("{\"language\":\"" + code + "\"}", "frames 2", "screen");
        Assert.Contains("text LapCount \"" + label + "\"", output);
    }

    [Fact]
    public void MusicAndEffectsToggleSwapTheirImagesAndAreSaved()
    {
        // Turning both off saves 2 for each and stops the background music; a second Music click
        // saves 1 and restarts it.
        string output = Play.Run(null, "frames 2", Music, Effects, "frames 1", "screen", "prefs", Music, "frames 1", "screen", "prefs");
        var parts = output.Split("scene ");
        Assert.Contains("image Music musicOff", parts[1]);
        Assert.Contains("image Effects effectsOff", parts[1]);
        Assert.Contains("> music stopped bgMusic", parts[1]);
        Assert.Contains("music = 2", parts[1]);
        Assert.Contains("effects = 2", parts[1]);
        Assert.Contains("image Music musicOn", parts[2]);
        Assert.Contains("> music bgMusic", parts[2]);
        Assert.Contains("music = 1", parts[2]);
    }

    [Fact]
    public void LapsStayBetweenOneAndTheLimitAndTheEndButtonsAreDimmed()
    {
        // From the starting count of 1, seven Plus clicks stop at 6, where Plus is dimmed to alpha
        // 0.2 like Minus at 1.
        var up = Enumerable.Repeat(LapsPlus, 7).ToArray();
        string output = Play.Run(null, new[] { "frames 2", LapsMinus, "frames 1", "screen" }.Concat(up).Concat(new[] { "wait 1", "screen", "prefs", LapsMinus, "wait 1", "screen" }).ToArray());
        var parts = output.Split("scene ");
        Assert.Contains("text LapCount \"Lap Count: 1\"", parts[1]);
        Assert.Contains("image LapsMinus lapsminus (712, 154, 60, 60) alpha 0.2", parts[1]);
        Assert.Contains("text LapCount \"Lap Count: 6\"", parts[2]);
        Assert.Contains("image LapsPlus lapsplus (932, 154, 60, 60) alpha 0.2", parts[2]);
        Assert.Contains("lapCount = 6", parts[2]);
        Assert.Contains("text LapCount \"Lap Count: 5\"", parts[3]);
    }

    [Fact]
    public void StatisticsShowTheSavedTotalsAndHoldTheMenuUntilClosed()
    {
        // SelectedLang 1 makes the statistics alert print in French, with the saved counts filled
        // in.
        string prefs = "{\"crashCount\":4,\"overtakeCount\":7,\"crashOtherCarsCount\":2,\"numberOneSecondsCount\":31,\"skidSecondsCount\":5,\"SelectedLang\":1}";
        // Clicking Play while the alert is open leaves the menu scene and shows no loading image.
        string output = Play.Run(prefs, "frames 2", Statistics, "frames 1", "screen", Play_, "frames 2", "screen", Close, "frames 1", "screen");
        var parts = output.Split("scene ");
        Assert.Contains("text AlertHeading \"statistiques totales\"", parts[1]);
        Assert.Contains("compte de l'accident\\t\\t:\\t4\\ndépasser comptage\\t\\t:\\t7\\nennemis écrasés\\t\\t\\t:\\t2\\nnuméro un durée\\t\\t\\t:\\t31 seconde\\ndurée de dérapage\\t\\t:\\t5 seconde", parts[1]);
        Assert.StartsWith("FirstScene", parts[2]);
        Assert.DoesNotContain("LoadingImage", parts[2]);
        Assert.DoesNotContain("AlertHeading", parts[3]);
    }

    [Fact]
    public void HelpShowsItsTextsAndBackReturnsToTheMenu()
    {
        string output = Play.Run(null, "frames 2", Help, "frames 2", "screen", Back, "frames 2", "screen");
        var parts = output.Split("scene ");
        Assert.StartsWith("HelpScene", parts[1]);
        Assert.Contains("text HelpRearView \"Hold For Rear View\"", parts[1]);
        Assert.Contains("text HelpBrakes \"Hold To Apply Brakes\"", parts[1]);
        Assert.Contains("text HelpAccelerate \"Hold To Accelerate the Vehicle\"", parts[1]);
        Assert.Contains("text HelpTilt \"Tilt Your Device To Steer Left And Right\"", parts[1]);
        Assert.StartsWith("FirstScene", parts[2]);
    }

    [Fact]
    public void PlayShowsTheLoadingImageThenTheLevelMap()
    {
        // A press on Play released elsewhere must not start loading; only the later full click
        // does.
        string output = Play.Run(null, "frames 2", "press 512 504", "release 700 300", "frames 2", "screen", Play_, "screen", "frames 1", "screen");
        var parts = output.Split("scene ").Skip(1).ToArray();
        Assert.Contains("image Play play (", parts[0]);
        Assert.DoesNotContain("LoadingImage", parts[0]);
        Assert.Contains("image LoadingImage loading", parts[1]);
        Assert.Contains("text LoadingText \"Loading...\"", parts[1]);
        Assert.StartsWith("AreaScene", parts[2]);
        Assert.DoesNotContain("LoadingImage", parts[2]);
    }
}
