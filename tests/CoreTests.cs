/*
 * Tests the CameraFOV mod through the stubs: each test builds a fresh mod and rig, fires the
 * level-loaded hook, presses menu elements and runs frames, then checks the camera's field of
 * view.
 */
using BoneLib;
using BoneLib.BoneMenu;
using UnityEngine;
using Xunit;

namespace CameraFOV.Tests;

public class CoreTests
{
    readonly Core mod = new();
    readonly Component rig = Player.RigManager = new();
    readonly Camera camera = new();

    public CoreTests()
    {
        // Statics outlive each test instance, so the menu and hook are reset to drop earlier
        // tests' pages and handlers.
        Page.Root = new();
        Hooking.OnLevelLoaded = null;
        mod.OnInitializeMelon();
    }

    /// <summary>
    /// A bool element flips once per step; an int element adds steps times its increment, clamped
    /// to its range.
    /// </summary>
    void Press(string name, int steps) => Page.Root.Pages["CameraFOV"].Elements[name](steps);

    [Fact]
    public void MenuValueIsSetOnlyWhileEnabled()
    {
        rig.children.Add(camera);
        Hooking.OnLevelLoaded(new LevelInfo());
        Press("FOV Value", -10);
        mod.OnUpdate();
        Assert.Equal(60, camera.fieldOfView);
        Press("Enable CameraFOV", 1);
        mod.OnUpdate();
        Assert.Equal(90, camera.fieldOfView);
    }

    [Fact]
    public void CameraMissingAtLevelLoadIsFoundInALaterFrame()
    {
        Hooking.OnLevelLoaded(new LevelInfo());
        Press("FOV Value", -10);
        Press("Enable CameraFOV", 1);
        mod.OnUpdate();
        rig.children.Add(camera);
        mod.OnUpdate();
        Assert.Equal(90, camera.fieldOfView);
    }
}
