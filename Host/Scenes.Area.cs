// The level map scene: AkLevelScroll's strip of level cards, with the back button.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void AreaScene()
    {
        var canvas = Canvas("AreaCanvas");
        var label = Label("SelectLevelLabel", canvas, 0, 320, 600, 60);
        var strip = Panel("LevelStrip", canvas, 0, 0, 1024, 400);
        // The left-centre pivot puts the strip's left edge at its anchored x of 0, which is the
        // canvas centre.
        strip.pivot = new Vector2(0, 0.5f);
        var scroll = strip.gameObject.AddComponent<AkLevelScroll>();
        // The base size is captured from the screen size at the moment the scene is built.
        scroll.baseScreenSize = new Vector2(UnityEngine.Screen.width, UnityEngine.Screen.height);
        scroll.selectLevelLabel = label;
        // Level textures are numbered from zero: with n levels, they are level_0 to level_(n-1),
        // while the scenes are level_1 to level_n.
        scroll.levelTextures = Textures("level_", Constant_Init.noOfLevels);
        scroll.starTextureEmpty = Tex("starTextureEmpty");
        scroll.starTexture_1 = Tex("starTexture_1");
        scroll.starTexture_2 = Tex("starTexture_2");
        scroll.starTexture_3 = Tex("starTexture_3");
        scroll.lockTexture = Tex("lockTexture");
        scroll.greyOutTexture = Tex("greyOutTexture");
        scroll.zeroStarTexture = Tex("zeroStarTexture");
        scroll.fullStarTexture = Tex("fullStarTexture");
        scroll.spriteBar = Tex("spriteBar");
        scroll.font = new Font { name = "font" };
        scroll.progressbarColorOuter = new Color(0.2f, 0.8f, 0.2f);
        scroll.progressbarColorInner = new Color(0.3f, 0.3f, 0.3f);
        scroll.effect = Image("UnlockEffect", canvas, 0, 0, 300, 300, "unlockEffect").transform;
        // This back button uses number 3, the same number as ResultsMenu on the race results
        // panel.
        Responder(3, "Menu", canvas, -420, -330, 140, 70);
    }
}
