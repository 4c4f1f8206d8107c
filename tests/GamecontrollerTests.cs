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
        // xUnit builds a new instance for every test, so this runs before each one and undoes the
        // inspector-filling builder that the testing-mode test installs.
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
        // LoadScene only records the name; the scene is built in LoadPending at the end of this
        // frame, so LevelScene.controller is set only after it. The new scripts have had Awake and
        // OnEnable, but Start comes in the next frame.
        Engine.Frame(0.1f);
        return LevelScene.controller;
    }

    static void Run(float seconds)
    {
        // Rounding rather than truncating keeps a quotient such as 0.6f / 0.1f from losing a frame
        // if it comes out just under 6.
        for (int frame = (int)Math.Round(seconds / 0.1f); frame > 0; frame--)
        {
            Engine.Frame(0.1f);
        }
    }

    static void Kill(EventHandler deed, int times)
    {
        for (int i = 0; i < times; i++)
        {
            // The sender is a boxed 1, as in the example's Act.
            deed(1, EventArgs.Empty);
        }
    }

    [Fact]
    public void Level2CompletesOnItsVehicleAndShowsTheResultsAfter0_6Seconds()
    {
        var controller = Load("level 2");
        int score = PlayerPrefs.GetInt("Score");
        Kill(Events.AddKillPointsVehicle, 1);
        // Six frames after the kill the score is already paid but the results stay hidden; they
        // appear within the next two frames.
        Run(0.6f);
        Assert.Equal(score + 100, PlayerPrefs.GetInt("Score"));
        Assert.False(controller.UiComplete.activeSelf);
        Run(0.2f);
        Assert.True(controller.UiComplete.activeSelf);
    }

    [Fact]
    public void StartsTheLevelFromTheSavedName()
    {
        var controller = Load("level 4");
        Assert.Equal(Gamecontroller.selectedAction.LevelFour, controller.Levels);
        Assert.True(controller.level4);
        Assert.Equal(4, controller.CompleteForPedestrains);
        Assert.Equal(4, controller.mKillcounter.GetComponent<KillCounter>().mTotalcount);
        Assert.Equal(160, PlayerPrefs.GetInt("Time"));
        // In this frame Timer's Start reads the 160 and its Update subtracts 0.1, giving 159.9.
        Run(0.1f);
        Assert.Equal(159.9f, controller.timenow.countdownTime, 0.01f);
        // LevelScene creates each levelNActivate inactive, so active here means loading "level 12"
        // turned it on.
        Assert.True(Load("level 12").level12Activate.activeSelf);
    }

    [Fact]
    public void CountsThePlayersDeeds()
    {
        var controller = Load("level 3");
        Kill(Events.AddKillPointsHuman, 2);
        Kill(Events.AddKillPointsVehicle, 2);
        Kill(Events.Police, 2);
        Kill(Events.Food, 2);
        Kill(Events.AnimalsBreakFree, 2);
        Kill(Events.CageBreak, 2);
        // Two cage breaks count once, unlike the other deeds.
        Assert.Equal(new[] { 2, 2, 2, 2, 2, 1 }, new[] { controller.Pedestrains, controller.vehicles, controller.police,
            controller.food, controller.animalCage, controller.gorillaCageBreak });
    }

    [Fact]
    public void Level1CompletesWithCagePoliceAndCheckpointAndPaysOnce()
    {
        var controller = Load("level 1");
        // Cleared so the assertions below see values written in this run, not left over from an
        // earlier test.
        PlayerPrefs.SetString("Level 01LevelPlayed", "");
        PlayerPrefs.SetString("NextLevel", "");
        int score = PlayerPrefs.GetInt("Score"), coins = PlayerPrefs.GetInt("TotalCoins");
        // Set non-zero so the final assertion can see them zeroed.
        controller.joystick.Horizontal = controller.joystick.Vertical = 1;
        controller.CheckPoint = true;
        Kill(Events.Police, 1);
        Run(0.1f);
        // The police kill and checkpoint alone pay nothing yet; the cage break completes the
        // level.
        Assert.Equal(score, PlayerPrefs.GetInt("Score"));
        Kill(Events.CageBreak, 1);
        Run(1f);
        Assert.Equal(score + 50, PlayerPrefs.GetInt("Score"));
        Assert.Equal(coins + 50, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("YES", PlayerPrefs.GetString("Level 01LevelPlayed"));
        Assert.Equal("1", PlayerPrefs.GetString("NextLevel"));
        Assert.Equal("50", controller.ShowEarnedCoins.text);
        Assert.True(controller.UiComplete.activeSelf);
        Assert.False(controller.GameUi.activeSelf || controller.MapUI.activeSelf);
        Assert.Equal(0f, controller.joystick.Horizontal + controller.joystick.Vertical);
    }

    [Fact]
    public void RatesStarsFromTheCountdown()
    {
        var stars = Load("level 2").levelManager;
        // Timer starts at 60 s for level 2. After this frame it reads 59.9, then 15.5, 10.5 and
        // 5.5 after the three big frames, so the star count drops somewhere between each pair.
        Run(0.1f);
        Assert.Equal(3, stars.starsCount);
        Assert.True(stars.completeLevel);
        Engine.Frame(44.4f);
        Assert.Equal(3, stars.starsCount);
        Engine.Frame(5f);
        Assert.Equal(2, stars.starsCount);
        Engine.Frame(5f);
        Assert.Equal(1, stars.starsCount);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void FailsWhenTimeRunsOutUnlessCompleted(bool completed)
    {
        var controller = Load("level 2");
        if (completed)
        {
            Kill(Events.AddKillPointsVehicle, 1);
        }
        // After this the countdown reads 59.0. The frames below take it to 2.5, 1.5, -0.4 and
        // -0.6, bracketing when GameUi hides and when the failure screen appears.
        Run(1f);
        Engine.Frame(56.5f);
        Assert.Equal(!completed, controller.GameUi.activeSelf);
        Engine.Frame(1f);
        Assert.False(controller.GameUi.activeSelf);
        Engine.Frame(1.9f);
        Assert.False(controller.MissionFailedUi.activeSelf);
        Engine.Frame(0.2f);
        Assert.Equal(!completed, controller.MissionFailedUi.activeSelf);
    }

    /// <summary>
    /// Completes level 2 and waits for the results screen.
    /// </summary>
    static Gamecontroller CompleteLevel2()
    {
        var controller = Load("level 2");
        // Zeroed so that reading 3 later proves the button wrote the stars.
        PlayerPrefs.SetInt("level 2Stars", 0);
        Kill(Events.AddKillPointsVehicle, 1);
        Run(1f);
        return controller;
    }

    [Fact]
    public void MainMenuButtonSavesTheStarsAndLoadsTheMenu()
    {
        CompleteLevel2().LoadMainMenu();
        Run(0.1f);
        Assert.Equal(3, PlayerPrefs.GetInt("level 2Stars"));
        Assert.Equal("Main Menu", MadLevel.currentLevelName);
        // Building "Main Menu" returns before creating a controller.
        Assert.Null(LevelScene.controller);
    }

    [Fact]
    public void NextLevelButtonSavesTheStarsAndStartsTheNextLevel()
    {
        CompleteLevel2().LoadNextLevel();
        Run(0.1f);
        Assert.Equal("level 3", PlayerPrefs.GetString("LevelName"));
        Assert.Equal(3, PlayerPrefs.GetInt("level 2Stars"));
        var next = LevelScene.controller;
        Assert.Equal(Gamecontroller.selectedAction.LevelThree, next.Levels);
        Assert.Equal(3, next.CompleteForvehicles);
        Assert.Equal(0, next.vehicles);
    }

    [Fact]
    public void RetryReloadsTheLevelWithFreshCounters()
    {
        var controller = Load("level 3");
        Kill(Events.AddKillPointsVehicle, 1);
        controller.Retry();
        Run(0.1f);
        var again = LevelScene.controller;
        // A reload builds a new controller whose counters start at zero.
        Assert.NotSame(controller, again);
        Assert.Equal(Gamecontroller.selectedAction.LevelThree, again.Levels);
        Assert.Equal(0, again.vehicles);
    }

    [Fact]
    public void AddScoreAddsItsAmount()
    {
        Load("level 3");
        int score = PlayerPrefs.GetInt("Score");
        // The sender is the amount added.
        Events.AddScore(25, EventArgs.Empty);
        Assert.Equal(score + 25, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void GameEndDeactivatesTheControllerSoNothingCounts()
    {
        var controller = Load("level 3");
        Events.OnGameEnd(null, EventArgs.Empty);
        Kill(Events.AddKillPointsVehicle, 1);
        // The controller's object is inactive, and the vehicle kill raised after game end is
        // expected not to count.
        Assert.False(controller.gameObject.activeSelf);
        Assert.Equal(0, controller.vehicles);
    }

    [Fact]
    public void TestingModeLoadsTheInspectorLevelFirstThenTheSavedOne()
    {
        // The inspector action runs on the new controller before it is activated, as an inspector
        // would fill it before the controller wakes.
        SceneManager.sceneBuilder = sceneName => LevelScene.Build(sceneName, inspector =>
        {
            inspector.testingMode = true;
            inspector.selectedLevelName = "level 9";
        });
        var controller = Load("level 2");
        // The inspector's level 9 is activated, yet the saved "level 2" decides Levels and the 60
        // s limit.
        Assert.True(controller.level9 && controller.level9Activate.activeSelf);
        Assert.Equal(Gamecontroller.selectedAction.LevelTwo, controller.Levels);
        Assert.Equal(60, PlayerPrefs.GetInt("Time"));
    }

    [Fact]
    public void NameNotOfTheFormLevelNSelectsNoLevel()
    {
        // A capital L does not match, leaving the default LevelOne and 60 s.
        var controller = Load("Level 3");
        Assert.Equal(Gamecontroller.selectedAction.LevelOne, controller.Levels);
        Assert.False(controller.level3);
        Assert.Equal(60, PlayerPrefs.GetInt("Time"));
    }

    [Fact]
    public void CountPassingItsTargetInOneFrameStillCompletes()
    {
        var controller = Load("level 2");
        int score = PlayerPrefs.GetInt("Score");
        // Two kills against a target of one still pay 100 once.
        Kill(Events.AddKillPointsVehicle, 2);
        Run(1f);
        Assert.Equal(score + 100, PlayerPrefs.GetInt("Score"));
        Assert.True(controller.UiComplete.activeSelf);
    }

    [Fact]
    public void Level37NeedsAnAnimalCageBesidesThePolice()
    {
        var controller = Load("level 37");
        Kill(Events.Police, 10);
        Run(1f);
        Assert.False(controller.UiComplete.activeSelf);
        Kill(Events.AnimalsBreakFree, 1);
        Run(1f);
        Assert.True(controller.UiComplete.activeSelf);
    }

    [Fact]
    public void Level9WaitsForTheResultsButtons()
    {
        var controller = Load("level 9");
        controller.CheckPoint = true;
        Run(1f);
        // After the results show, the scene stays on level 9 until a button is pressed.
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
        // Zeroed so that reading 3 proves the chosen button saved the stars.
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
