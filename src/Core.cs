/*
 * Overrides the player rig camera's field of view with a value chosen on a BoneMenu page. On each
 * level load, FindCamera searches the rig for a camera. If that fails, it sets FindCameraInUpdate
 * so that OnUpdate keeps searching every frame. While the toggle is on, OnUpdate writes the chosen
 * value every frame.
 */
using BoneLib;
using BoneLib.BoneMenu;
using MelonLoader;
using UnityEngine;
using static MelonLoader.MelonLogger;

[assembly: MelonInfo(typeof(CameraFOV.Core), "CameraFOV", "1.0.0", null)]
namespace CameraFOV;
public class Core : MelonMod
{


    private bool FOVEnabled = false;
    private int FOVSet = 100;
    private bool FindCameraInUpdate = false;
    private bool ResetFOV = false;
    private int attemptcount = 0;

    private Camera camera;

    public override void OnInitializeMelon()
    {
        Hooking.OnLevelLoaded += FindCamera;

        var page = Page.Root.CreatePage("CameraFOV", Color.cyan, 0, true);
         
        page.CreateBool("Enable CameraFOV", Color.cyan, false, (v) =>
        {
            FOVEnabled = v;
            // ResetFOV is the inverse of the toggle, so only switching it off triggers the single
            // reset in OnUpdate.
            ResetFOV = !v;
        });

        // Slider starts at 100 with step 1 and range 1 to 150, matching FOVSet's initial value.
        page.CreateInt("FOV Value", Color.cyan, 100, 1, 1, 150, (v) => { FOVSet = v; });
    }

    public override void OnUpdate()
    {
        if (FindCameraInUpdate)
        {
            // The true argument includes inactive children; this repeats each frame until found,
            // and attemptcount counts the failed frames.
            camera = Player.RigManager.GetComponentInChildren<Camera>(true);
            if (camera != null && FindCameraInUpdate)
            {
                FindCameraInUpdate = false;
                attemptcount = 0;
                MelonLogger.Msg("Found Camera! Try fov");
            }
            else if (camera == null)
            {
                attemptcount++;

                MelonLogger.Msg($"Trying again.. {attemptcount}");  
            }
        }
        if (camera != null && FOVEnabled)
        {
            // Written every frame, so this value replaces any other change made to the camera
            // between frames.
            camera.fieldOfView = FOVSet;
        } else if (!FOVEnabled && camera != null && ResetFOV)
        {
            // When disabled, this writes 100 to an existing camera once, so any other
            // field of view on it is kept after that.
            camera.fieldOfView = 100;   
            ResetFOV = false;
        }
        
    }

    private void FindCamera(BoneLib.LevelInfo levelInfo)
    {
        camera = Player.RigManager.GetComponentInChildren<Camera>(true);

        if (camera == null)
        {
            MelonLogger.Msg("Camera Couldnt be found in current scene. Trying again");
            // This second search runs immediately in the same call; if it also fails, retrying
            // passes to OnUpdate.
            camera = Player.RigManager.GetComponentInChildren<Camera>(true);

            if (camera == null)
            {
                MelonLogger.Msg("Camera couldnt be found, trying again.");
                FindCameraInUpdate = true;
                return;
            }
            if (camera != null)
            {
                MelonLogger.Msg("Found Camera! Try fov");
                if (FOVEnabled) this.camera.fieldOfView = FOVSet;
            }
        }
        else if (camera != null)
        {
            if (FOVEnabled) this.camera.fieldOfView = FOVSet;
        }
    }
}
