// Stands in for the game under MelonLoader: loads the mod, then plays the game's part line by line.
using System.Reflection;
using BoneLib;
using BoneLib.BoneMenu;
using MelonLoader;
using UnityEngine;

var mod = (MelonMod)Activator.CreateInstance(Assembly.LoadFrom(args[0]).GetCustomAttribute<MelonInfoAttribute>().SystemType);
mod.OnInitializeMelon();
// OnUpdate runs only on a "frame" line here, unlike MelonLoader, which calls it every Unity frame.
while (Console.ReadLine() is string line)
{
    if (line.StartsWith("level"))
    {
        Player.RigManager = new();
        if (line == "level") Player.RigManager.children.Add(new Camera());
        Hooking.OnLevelLoaded(new LevelInfo());
    }
    else if (line == "camera") Player.RigManager.children.Add(new Camera());
    else if (line == "frame") mod.OnUpdate();
    else
    {
        var space = line.LastIndexOf(' ');
        Page.Root.Pages.Values.First().Elements[line[..space]](int.Parse(line[(space + 1)..]));
    }
    Console.WriteLine($"Field of view: {Player.RigManager?.GetComponentInChildren<Camera>(true)?.fieldOfView}");
}
