using System;
using System.Globalization;
using MadLevelManager;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: plays the engine's part and the player's. The first argument is the level that the
/// player picked; each further argument is one player action, then 0.1 s of frames.
/// </summary>
public static class Program
{
    const float FrameTime = 0.1f;

    public static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: dotnet run --project example -- \"level N\" [human|vehicle|police|cage|animal|food|score:N|checkpoint|menu|next|retry|end|wait:S]...");
            return 2;
        }
        SceneManager.sceneBuilder = sceneName => LevelScene.Build(sceneName);
        // As the level-select menu does.
        PlayerPrefs.SetString("LevelName", args[0]);
        MadLevel.LoadLevelByName(args[0]);
        Engine.Frame(FrameTime);
        for (int i = 1; i < args.Length; i++)
        {
            string action = args[i];
            string levelBefore = MadLevel.currentLevelName;
            var controller = LevelScene.controller;
            float seconds = FrameTime;
            if (action.StartsWith("wait:"))
            {
                seconds = float.Parse(action.Substring(5), CultureInfo.InvariantCulture);
            }
            else if (action.StartsWith("score:"))
            {
                Events.AddScore(int.Parse(action.Substring(6)), EventArgs.Empty);
            }
            else if (!Act(action, controller))
            {
                Console.WriteLine(action + ": unknown action, skipped");
                continue;
            }
            for (int frame = (int)Math.Round(seconds / FrameTime); frame > 0; frame--)
            {
                Engine.Frame(FrameTime);
            }
            Console.WriteLine(Describe(action, levelBefore));
        }
        return 0;
    }

    /// <summary>
    /// Raises the action as the game's other scripts and the results buttons do; false when the
    /// action is unknown. The kill events carry a boxed int as sender. On the main menu the level
    /// and its buttons are gone.
    /// </summary>
    static bool Act(string action, Gamecontroller controller)
    {
        switch (action)
        {
            case "human": Events.AddKillPointsHuman(1, EventArgs.Empty); break;
            case "vehicle": Events.AddKillPointsVehicle(1, EventArgs.Empty); break;
            case "police": Events.Police(1, EventArgs.Empty); break;
            case "cage": Events.CageBreak(null, EventArgs.Empty); break;
            case "animal": Events.AnimalsBreakFree(null, EventArgs.Empty); break;
            case "food": Events.Food(null, EventArgs.Empty); break;
            case "end": Events.OnGameEnd(null, EventArgs.Empty); break;
            case "checkpoint": controller?.CheckPoint = true; break;
            case "menu": controller?.LoadMainMenu(); break;
            case "next": controller?.LoadNextLevel(); break;
            case "retry": controller?.Retry(); break;
            default: return false;
        }
        return true;
    }

    static string Describe(string action, string levelBefore)
    {
        var controller = LevelScene.controller;
        string scene = controller == null ? MadLevel.currentLevelName : string.Format(CultureInfo.InvariantCulture,
            "{0} | humans {1} vehicles {2} police {3} cage {4} animals {5} food {6} | {7:0.0} s left | results {8} failed {9} game {10}",
            MadLevel.currentLevelName, controller.Pedestrains, controller.vehicles, controller.police, controller.gorillaCageBreak, controller.animalCage, controller.food,
            controller.timenow.countdownTime, Shown(controller.UiComplete), Shown(controller.MissionFailedUi), Shown(controller.GameUi));
        return string.Format("{0,-10} {1} | Score {2} TotalCoins {3} | {4}Stars {5}", action, scene,
            PlayerPrefs.GetInt("Score"), PlayerPrefs.GetInt("TotalCoins"), levelBefore, PlayerPrefs.GetInt(levelBefore + "Stars"));
    }

    static string Shown(GameObject screen)
    {
        return screen.activeSelf ? "shown" : "hidden";
    }
}
