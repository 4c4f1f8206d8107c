using System;
using MadLevelManager;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in's state (scene, PlayerPrefs, events, time) is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads its own level into the scene that the example builds, raises Events as the
/// game's other scripts do and runs frames. PlayerPrefs lives on between tests, so each test reads
/// differences or sets what it reads.
/// </summary>
public class GamecontrollerTests
{
    public GamecontrollerTests()
    {
        SceneManager.sceneBuilder = sceneName => LevelScene.Build(sceneName);
    }

    /// <summary>
    /// As the level-select menu does: saves the name, loads it through MadLevel, and runs the
    /// frame at whose end the scene is built.
    /// </summary>
    static Gamecontroller Load(string levelName)
    {
        PlayerPrefs.SetString("LevelName", levelName);
        MadLevel.LoadLevelByName(levelName);
        Engine.Frame(0.1f);
        return LevelScene.controller;
    }

    static void Run(float seconds)
    {
        for (int frame = (int)Math.Round(seconds / 0.1f); frame > 0; frame--)
        {
            Engine.Frame(0.1f);
        }
    }

    static void Kill(EventHandler deed, int times)
    {
        for (int i = 0; i < times; i++)
        {
            deed(1, EventArgs.Empty);
        }
    }

    [Fact]
    public void Level2CompletesOnItsVehicleAndShowsTheResultsAfter0_6Seconds()
    {
        var controller = Load("level 2");
        int score = PlayerPrefs.GetInt("Score");
        Kill(Events.AddKillPointsVehicle, 1);
        Run(0.6f);
        Assert.Equal(score + 100, PlayerPrefs.GetInt("Score"));
        Assert.False(controller.UiComplete.activeSelf);
        Run(0.2f);
        Assert.True(controller.UiComplete.activeSelf);
    }

    [Fact]
    public void Level9WaitsForTheResultsButtons()
    {
        var controller = Load("level 9");
        controller.CheckPoint = true;
        Run(1f);
        Assert.Equal("level 9", MadLevel.currentLevelName);
        Assert.True(controller.UiComplete.activeSelf);
        controller.LoadNextLevel();
        Run(0.1f);
        Assert.Equal(Gamecontroller.selectedAction.LevelTen, LevelScene.controller.Levels);
    }

    [Theory]
    [InlineData(true, "level 23")]
    [InlineData(false, "Main Menu")]
    public void Levels22To40ActOnTheResultsButtons(bool nextLevel, string loaded)
    {
        var controller = Load("level 22");
        PlayerPrefs.SetInt("level 22Stars", 0);
        controller.CheckPoint = true;
        Run(1f);
        if (nextLevel)
        {
            controller.LoadNextLevel();
        }
        else
        {
            controller.LoadMainMenu();
        }
        Run(0.1f);
        Assert.Equal(loaded, MadLevel.currentLevelName);
        Assert.Equal(3, PlayerPrefs.GetInt("level 22Stars"));
    }
}
