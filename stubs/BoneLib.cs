// Stand-in for BoneLib: the level-loaded hook, the player's rig and the BoneMenu pages.
using UnityEngine;

namespace BoneLib
{
    public struct LevelInfo { }

    public static class Hooking
    {
        public static Action<LevelInfo> OnLevelLoaded;
    }

    public static class Player
    {
        public static Component RigManager;
    }
}

namespace BoneLib.BoneMenu
{
    public class Page
    {
        public static Page Root = new();
        public Dictionary<string, Page> Pages = new();
        // Each element is a press that takes a number of steps.
        public Dictionary<string, Action<int>> Elements = new();

        public Page CreatePage(string name, Color color, int maxElements, bool showInMenu) => Pages[name] = new();

        public void CreateBool(string name, Color color, bool value, Action<bool> callback) =>
            Elements[name] = steps => { for (var i = 0; i < steps; i++) callback(value = !value); };

        public void CreateInt(string name, Color color, int value, int increment, int min, int max, Action<int> callback) =>
            Elements[name] = steps => callback(value = Math.Clamp(value + steps * increment, min, max));
    }
}
