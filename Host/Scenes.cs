// The scenes, as Unity's scene files would hold them: each builder creates a scene's objects from
// the game's own components and sets their Inspector fields. Art, sounds and fonts are blank
// placeholders named after the field they fill. UI positions are anchored at the parent's centre,
// in pixels of the 1024x768 screen.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Scene names map to builders, and each level from 1 to noOfLevels gets its own scene named
    /// level_N.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("FirstScene", FirstScene);
        Engine.AddScene("Essential", Essential);
        Engine.AddScene("Language", Language);
        Engine.AddScene("HelpScene", HelpScene);
        Engine.AddScene("AreaScene", AreaScene);
        for (int level = 1; level <= Constant_Init.noOfLevels; level++)
        {
            // Each lambda captures its own copy of the loop value. Capturing level itself would
            // give every builder the loop's final value, noOfLevels + 1.
            int n = level;
            Engine.AddScene("level_" + n, () => Level(n));
        }
    }

    // ---- placeholders and helpers ----

    static Texture2D Tex(string name) => new Texture2D(4, 4) { name = name };
    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// Names are the prefix plus an index from 0, for example flag_0 to flag_7 for a count of 8.
    /// </summary>
    static Texture[] Textures(string prefix, int count)
    {
        var list = new Texture[count];
        for (int i = 0; i < count; i++) list[i] = Tex(prefix + i);
        return list;
    }

    /// <summary>
    /// The canvas gets the screen's size and is centred on it, for example at (512, 384) on a
    /// 1024x768 screen; it has no parent.
    /// </summary>
    static RectTransform Canvas(string name)
    {
        var go = new GameObject(name);
        var rt = go.AddComponent<RectTransform>();
        rt.sizeDelta = new Vector2(UnityEngine.Screen.width, UnityEngine.Screen.height);
        rt.position = new Vector3(UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f, 0);
        return rt;
    }

    /// <summary>
    /// The parent is set before the scale is reset to one and the size and anchored position are
    /// applied, so x and y are pixel offsets from the parent's centre.
    /// </summary>
    static RectTransform Panel(string name, Transform parent, float x, float y, float w, float h)
    {
        var go = new GameObject(name);
        var rt = go.AddComponent<RectTransform>();
        rt.parent = parent;
        rt.localScale = Vector3.one;
        rt.sizeDelta = new Vector2(w, h);
        rt.anchoredPosition = new Vector2(x, y);
        return rt;
    }

    /// <summary>
    /// A null texture name leaves the image empty; any other name gets a blank texture of that
    /// name.
    /// </summary>
    static RawImage Image(string name, Transform parent, float x, float y, float w, float h, string texture)
    {
        var image = Panel(name, parent, x, y, w, h).gameObject.AddComponent<RawImage>();
        image.texture = texture == null ? null : Tex(texture);
        return image;
    }

    static Text Label(string name, Transform parent, float x, float y, float w, float h, string text = "")
    {
        var label = Panel(name, parent, x, y, w, h).gameObject.AddComponent<Text>();
        label.text = text;
        label.font = new Font { name = "font" };
        return label;
    }

    /// <summary>A uGUI button of the game's: a RawImage with a ButtonListener subclass on it.</summary>
    static T Button<T>(string name, Transform parent, float x, float y, float w, float h, string texture) where T : ButtonListener
    {
        var image = Image(name, parent, x, y, w, h, texture);
        var button = image.gameObject.AddComponent<T>();
        // The held texture is named after the normal one plus "Held", for example "playHeld".
        button.heldTexture = Tex(texture + "Held");
        return button;
    }

    static ButtonResponder Responder(int number, string name, Transform parent, float x, float y, float w = 200, float h = 70)
    {
        // The texture name is the lower-cased button name, for example "RemoveAds" gives
        // "removeads".
        var button = Button<ButtonResponder>(name, parent, x, y, w, h, name.ToLowerInvariant());
        button.buttonNumber = number;
        return button;
    }

    static AkTextUpdater Updater(int number, string name, Transform parent, float x, float y, float w, float h)
    {
        var text = Label(name, parent, x, y, w, h);
        var updater = text.gameObject.AddComponent<AkTextUpdater>();
        updater.number = number;
        return updater;
    }

    /// <summary>A legacy GUITexture at an absolute pixel inset (its position stays at the origin).</summary>
    static GUITexture Legacy(string name, float x, float y, float w, float h, string texture)
    {
        var go = new GameObject(name);
        // With a zero scale, pixelInset alone gives the texture's on-screen rect.
        go.transform.localScale = Vector3.zero;
        var gt = go.AddComponent<GUITexture>();
        gt.texture = Tex(texture);
        gt.pixelInset = new Rect(x, y, w, h);
        return gt;
    }

    static GUIText LegacyText(string name, string text = "")
    {
        var gt = new GameObject(name).AddComponent<GUIText>();
        gt.text = text;
        return gt;
    }

    // ---- the menus ----

    static void FirstScene()
    {
        var canvas = Canvas("MenuCanvas");
        Image("Title", canvas, 0, 270, 600, 120, "title");
        Responder(1, "Play", canvas, 0, 120);
        Responder(2, "Help", canvas, 0, 30);
        Responder(9, "Statistics", canvas, 0, -60);
        Responder(10, "Leaderboards", canvas, -420, -320, 120, 80);
        Responder(11, "RemoveAds", canvas, -280, -320, 120, 80);
        Responder(12, "Restore", canvas, -140, -320, 120, 80);

        // Button sets "musicOnHeld" as the held texture first, then this line replaces it with the
        // off texture. The same happens for Effects below.
        var music = Button<ButtonToggle>("Music", canvas, 440, 320, 80, 80, "musicOn");
        music.buttonNumber = 1;
        music.heldTexture = Tex("musicOff");
        var effects = Button<ButtonToggle>("Effects", canvas, 440, 220, 80, 80, "effectsOn");
        effects.buttonNumber = 2;
        effects.heldTexture = Tex("effectsOff");

        var lapLabel = Label("LapCount", canvas, 340, -200, 160, 60);
        // Minus (-1) at x = 230 and plus (+1) at x = 450 flank the shared lap label at x = 340.
        foreach (var (number, name, x) in new[] { (-1, "LapsMinus", 230f), (1, "LapsPlus", 450f) })
        {
            var laps = Button<ButtonResponderLaps>(name, canvas, x, -200, 60, 60, name.ToLowerInvariant());
            laps.buttonNumber = number;
            laps.totalLaps = Constant_Init.maxNoOfLapCount;
            laps.lapCountText = lapLabel;
        }

        var flag = Button<ButtonResponderLanguage>("LanguageFlag", canvas, -420, 320, 100, 70, "flag");
        // This flag uses number 100 and holds the eight flag_0 to flag_7 textures.
        flag.buttonNumber = 100;
        flag.textures = Textures("flag_", 8);

        // The legacy GUITexture language button, with its hover shrink.
        var legacyFlag = Legacy("LanguageButton", 20, 120, 100, 70, "languageButton");
        // The cast back to Texture2D always succeeds, because Textures fills its array with
        // Texture2D objects from Tex.
        legacyFlag.gameObject.AddComponent<FirstScreenLanguageButton>().LanguageTexture = Array.ConvertAll(Textures("language_", 8), t => (Texture2D)t);
        legacyFlag.gameObject.AddComponent<ZoomingGUIButtons>();

        // The cross-promotion banner: each orientation's button holds its image and background.
        var promoParent = Panel("PromoBanner", canvas, 330, -320, 300, 100);
        var promoObject = Panel("PromoButton", promoParent, 0, 0, 300, 100).gameObject;
        promoObject.AddComponent<Animator>();
        var promo = promoObject.AddComponent<AppPromoButton>();
        // Each orientation's button calls promo.OpenURL when clicked and starts inactive.
        GameObject PromoButton(string name)
        {
            var button = Panel(name, promoParent, 0, 0, 300, 100).gameObject;
            button.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(promo.OpenURL);
            button.SetActive(false);
            return button;
        }
        promo.portraitButton = PromoButton("PromoPortraitButton");
        promo.LandScapeButton = PromoButton("PromoLandscapeButton");
        // Only the foreground images get the animated-GIF player; the background images are
        // static. All of them start hidden.
        RawImage PromoImage(string name, GameObject button, bool gif)
        {
            var image = Image(name, button.transform, 0, 0, 300, 100, null);
            if (gif) image.gameObject.AddComponent<OldMoatGames.AnimatedGifPlayer>();
            image.gameObject.SetActive(false);
            return image;
        }
        promo.RimagePortraitBackground = PromoImage("PromoPortraitBackground", promo.portraitButton, false);
        promo.RimageLandScapeBackground = PromoImage("PromoLandscapeBackground", promo.LandScapeButton, false);
        promo.RimagePortrait = PromoImage("PromoPortrait", promo.portraitButton, true);
        promo.RimageLandScape = PromoImage("PromoLandscape", promo.LandScapeButton, true);
    }

    static void Essential()
    {
        var canvas = Canvas("EssentialCanvas");
        var monitor = canvas.gameObject.AddComponent<Monitor>();
        canvas.gameObject.AddComponent<JCBridge>();
        monitor.blastSound = Clip("blastSound");
        monitor.metalSound = Clip("metalSound");
        // The eight distances run from 600 to 1300 in steps of 100.
        monitor.plrDistances = new float[] { 600, 700, 800, 900, 1000, 1100, 1200, 1300 };

        monitor.loadingImage = Image("LoadingImage", canvas, 0, 0, 1024, 768, "loading");
        // The loading text is a child of the loading image, so it is hidden whenever the image is.
        Updater(2, "LoadingText", monitor.loadingImage.transform, 0, -250, 400, 60);

        var alert = Image("Alert", canvas, 0, 40, 640, 420, "alertBackground").rectTransform;
        monitor.alert = alert;
        // The alert's heading and body updaters use numbers 101 and 102, and its close button uses
        // 100.
        Updater(101, "AlertHeading", alert, 0, 150, 600, 60);
        Updater(102, "AlertText", alert, 0, 10, 600, 200);
        Responder(100, "AlertClose", alert, 0, -160, 160, 60);

        var music = new GameObject("MusicPlayer").AddComponent<MusicPlayingScript>();
        music.bgMusic = Clip("bgMusic");
        music.blastEffect = Clip("blastEffect");
        music.buttonEffect = Clip("buttonEffect");

        new GameObject("LocalAdManager").AddComponent<LocalAdManager>().bannerPos = LocalAdManager.BannerPos.LowerCenter;

        // The shared constants and the language tables, which ConstantStrings fills itself from.
        var constants = new GameObject("Constants");
        constants.transform.parent = canvas;
        // The constants and the eight language tables are added to one object in this order.
        foreach (var type in new[] { typeof(ConstantStrings), typeof(Constant_Init), typeof(Constant_Strings_English), typeof(Constant_Strings_French),
            typeof(Constant_Strings_German), typeof(Constant_Strings_Dansk), typeof(Constant_Strings_Dutch), typeof(Constant_Strings_Italian),
            typeof(Constant_Strings_Spanish), typeof(Constant_Strings_Portuguese) })
            constants.AddComponent(type);
    }

    static void Language()
    {
        var canvas = Canvas("LanguageCanvas");
        // The title text is copied from ConstantStrings.selectLanguage when the scene is built.
        var title = Label("SelectLanguageTitle", canvas, 0, 300, 600, 60, ConstantStrings.selectLanguage);
        var glow = Image("Glow", canvas, 0, 0, 100, 70, "glow");
        for (int i = 0; i < 8; i++)
        {
            // The flags sit at x = -385 + 110i, from -385 to 385, centred on the canvas. All eight
            // share one glow and one title.
            var button = Button<ButtonResponderLanguage>("Language" + i, canvas, -385 + i * 110, 150, 100, 70, "flag_" + i);
            button.buttonNumber = i;
            button.GlowButton = glow.transform;
            button.textComponent = title;
        }

        // The legacy GUITexture row: the glow moves to the inset of the chosen button.
        var legacyTitle = LegacyText("LegacySelectLanguage");
        var legacyGlow = Legacy("LegacyGlow", 0, 0, 100, 70, "legacyGlow");
        for (int i = 0; i < 8; i++)
        {
            // The legacy insets run from x = 67 to 837 at y = 260; all eight share one glow
            // texture and one text.
            var button = Legacy("LegacyLanguage" + i, 67 + i * 110, 260, 100, 70, "legacyFlag_" + i);
            var glowScript = button.gameObject.AddComponent<LanguageSceneButtonGlow>();
            glowScript.MyNumber = i;
            glowScript.GlowButton = legacyGlow;
            glowScript.SelectLangText = legacyTitle;
        }
        Back();
    }

    /// <summary>The legacy back button to the menu, with its hover shrink.</summary>
    static void Back()
    {
        var back = Legacy("Back", 20, 660, 100, 70, "back");
        var help = back.gameObject.AddComponent<HelpBack>();
        // The cast holds because Legacy always assigns a Texture2D from Tex.
        help.textureNormal = (Texture2D)back.texture;
        help.textureGlow = Tex("backGlow");
        back.gameObject.AddComponent<ZoomingGUIButtons>();
    }

    static void HelpScene()
    {
        var canvas = Canvas("HelpCanvas");
        var panel = Panel("HelpPanel", canvas, 0, 0, 900, 600);
        var help = panel.gameObject.AddComponent<HelpControlsButtonScript1>();
        help.parent = panel;
        help.HelpTitle_GUIText = Label("HelpRearView", panel, 0, 200, 800, 60);
        help.Help4_GUIText = Label("HelpBrakes", panel, 0, 80, 800, 60);
        help.accleraterGuiText = Label("HelpAccelerate", panel, 0, -40, 800, 60);
        help.BrakeGuiText = Label("HelpTilt", panel, 0, -160, 800, 60);
        Back();
    }
}
