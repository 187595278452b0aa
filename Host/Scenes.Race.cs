// The race scenes, level_1 to level_8: one builder, the level from the name.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void Level(int level)
    {
    }
}
