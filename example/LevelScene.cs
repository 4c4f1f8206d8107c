using System;
using CnControls;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a level scene as the editor would have laid it out, in place of a scene file. The
/// example registers Build with the engine stand-in's SceneManager, and so do the tests.
/// </summary>
public static class LevelScene
{
    /// <summary>
    /// The controller of the level scene built last; null on the main menu.
    /// </summary>
    public static Gamecontroller controller;

    /// <summary>
    /// "Main Menu" has no objects: the menu's code is not part of this project. Any other name
    /// gets the level's objects. inspector, when given, fills more of the controller's inspector
    /// before it wakes.
    /// </summary>
    public static void Build(string sceneName, Action<Gamecontroller> inspector = null)
    {
        controller = null;
        if (sceneName == "Main Menu")
        {
            Console.WriteLine("The main menu is shown.");
            return;
        }
        new GameObject("Timer").AddComponent<Timer>();
        new GameObject("Joystick").AddComponent<SimpleJoystick>();
        var controllerObj = new GameObject("ControllerObj");
        controllerObj.SetActive(false);
        var gamecontroller = controllerObj.AddComponent<Gamecontroller>();
        gamecontroller.levelManager = new GameObject("LevelManager").AddComponent<LoadLevel>();
        gamecontroller.mKillcounter = new GameObject("KillCounter");
        gamecontroller.mKillcounter.AddComponent<KillCounter>();
        gamecontroller.ShowEarnedCoins = new GameObject("EarnedCoins").AddComponent<Text>();
        gamecontroller.UiComplete = Inactive("UiComplete");
        gamecontroller.MissionFailedUi = Inactive("MissionFailedUi");
        gamecontroller.GameUi = new GameObject("GameUi");
        gamecontroller.MapUI = new GameObject("MapUI");
        for (int level = 6; level <= 40; level++)
        {
            typeof(Gamecontroller).GetField("level" + level + "Activate").SetValue(gamecontroller, Inactive("level" + level + "Activate"));
        }
        inspector?.Invoke(gamecontroller);
        controllerObj.SetActive(true);
        controller = gamecontroller;
    }

    static GameObject Inactive(string name)
    {
        var inactive = new GameObject(name);
        inactive.SetActive(false);
        return inactive;
    }
}
