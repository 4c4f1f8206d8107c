/*
 * Runs the mission logic for one level scene. Awake reads the saved level name, and LoadLevelData
 * turns it into one selectedAction value, one true levelN flag, the goal targets, a KillCounter
 * total and a value saved under the "Time" key. Handlers registered in OnEnable raise the shared
 * counters as game events arrive. Update compares those counters with the targets on every frame
 * for each levelN flag that is true. The first time a goal is met, perLevelOnce lets a coin and
 * score reward be written to PlayerPrefs once, while GameLevels runs on every such frame and acts
 * after LoadMainMenu or LoadNextLevel has set its flag. ProcessStars turns the Timer countdown
 * into a star count on levelManager and into timepresent, which Update uses to raise the
 * mission-failed event.
 */
using UnityEngine;
using CnControls;
using System;
using DigitalRuby.ThunderAndLightning;
using DG.Tweening;
using P2T;
using UnityEngine.UI;
using Doozy.Engine.UI;
using Ferr.UI;

/// <summary>
/// MonoBehaviour for an active GameObject in a level scene. Awake reads PlayerPrefs and then
/// dereferences levelManager, mKillcounter and, from level 6 on, the chosen level's Activate object
/// with no checks, so these must be assigned in the inspector. The attribute only places the
/// component under GameController/ControllerObj in the editor's Add Component menu.
/// </summary>
[AddComponentMenu("GameController/ControllerObj")]
public class Gamecontroller : MonoBehaviour 
{

    /// <summary>
    /// Each counter pairs a live value raised by an event handler with a target of the same kind
    /// set in LoadLevelData. Completion needs the live value to reach its target, so a count that
    /// passes its target in one frame still completes.
    /// </summary>
    public int Pedestrains=0,CompleteForPedestrains;
    /// <summary>
    /// Raised by one on each Events.Police call through the Police handler. Police levels compare
    /// it with completeForPolice.
    /// </summary>
    public int police=0;
    /// <summary>
    /// gorillaCageBreak is set to exactly 1 by GorillaCage, so repeated cage events leave it at 1,
    /// and level 1 needs only that 1. animalCage and food rise by one per event.
    /// </summary>
    public int gorillaCageBreak=0,animalCage=0,food=0;
    /// <summary>
    /// vehicles rises by one per AddKillPointsVehicle event. LoadLevelData sets CompleteForvehicles
    /// to 1, 3, 5, 7, 6, 8 and 10 for levels 2, 3, 10, 17, 24, 31 and 38.
    /// </summary>
    public int vehicles = 0, CompleteForvehicles;
    /// <summary>
    /// Targets that the selected level's case leaves alone stay at their field value, which is 0
    /// unless set in the inspector. A zero target is met by an untouched zero counter from the
    /// first frame.
    /// </summary>
    public int completeForgorillaCageBreak = 0,  CompleteForAnimalCage, completeForPolice = 0, completeForFood;
    [SerializeField]
    public bool safelyReachedDestinationForHelicopter = false, gameStart;

    /// <summary>
    /// Unity saves an enum field by its integer value, so the Levels value stored in a scene is a
    /// position in this list: LevelOne is 0 and Level40 is 39. Inserting or reordering members
    /// shifts which level every saved scene selects. The lower-case level12 member is the name
    /// LoadLevelData assigns for the "level 12" string.
    /// </summary>
    public enum selectedAction
    {
        LevelOne, LevelTwo, LevelThree, LevelFour, LevelFive, LevelSix, LevelSeven,
        LevelEight, LevelNine, LevelTen, Level11, level12, Level13, Level14, Level15,
        Level16, Level17, Level18, Level19, Level20, Level21, Level22, Level23, Level24, Level25, Level26, Level27, Level28, Level29, Level30,
        Level31, Level32, Level33, Level34, Level35, Level36, Level37, Level38, Level39, Level40,
    }
    /// <summary>
    /// Assigned from selectedLevelName in LoadLevelData. When the saved name matches none of the
    /// forty strings, the inspector value stays, and its case in LoadLevelData's switch still
    /// configures the level. GameLevels switches on it again to act on the results-screen choice.
    /// </summary>
    public selectedAction Levels;
    public enum ActionAt { OnUp, OnDown }
    public ActionAt action;
    /// <summary>
    /// Receives starsCount and completeLevel from ProcessStars on every frame, and AddStars or
    /// AddStarsLoadNextLevel from GameLevels. Both paths dereference it, so it must be assigned.
    /// </summary>
    public LoadLevel levelManager;
    /// <summary>
    /// selectedLevelName is filled by LevelProcessor from the "LevelName" key. levelName holds the
    /// name MadLevel reports as next, and GameLevels writes it back under that same key for the
    /// next scene's Awake.
    /// </summary>
    public string selectedLevelName, levelName;
    /// <summary>
    /// Whole units left on the Timer, truncated toward zero from countdownTime by ProcessStars on
    /// each frame; 7.8 becomes 7. The failure check at the end of Update reads it after
    /// ProcessStars refreshes it.
    /// </summary>
    public int timepresent;
    /// <summary>
    /// Stays 0 until the first completed branch in Update, which sets it to 4. Every reward block
    /// tests for 0, so at most one reward is paid per controller instance, even across levels. In
    /// the code here, 4 only matters as a non-zero value.
    /// </summary>
    public int perLevelOnce = 0;
    /// <summary>
    /// Overwritten in Awake by FindObjectOfType, so an inspector value is replaced. The scene must
    /// contain a Timer, because ProcessStars reads countdownTime from it on every frame.
    /// </summary>
    public Timer timenow;
    /// <summary>
    /// Both flags are set only by LoadMainMenu and LoadNextLevel and are never cleared here.
    /// GameLevels reads them on each frame a goal holds.
    /// </summary>
    public bool mainMenu;
    public bool nextLevel;
    public bool testingMode;
    [Space(4)]
    [Separator("color for the levels")]
    public Color colorForTheLevels = new Color(1f, 1f, 1f, 0.9f);
    /// <summary>
    /// Must carry a KillCounter component. LoadLevelData writes the chosen level's target into its
    /// mTotalcount, except for levels 9, 16, 35 and 40, whose cases leave it untouched.
    /// </summary>
    public GameObject mKillcounter;

    [Space(4)]
    [Separator("Ui")]
    public GameObject UiComplete;
    [Space(4)]
    [Separator("Ui")]
    public GameObject ShowMission;
    [Space(4)]
    [Separator("Ui")]
    public GameObject MissionFailedUi;
    [Space(4)]
    [Separator("Ui")]
    public GameObject GameUi;
    [Space(4)]
    [Separator("Ui")]
    public GameObject MapUI;

    [Space(4)]
    [Separator("Mission Info")]
    [Tooltip("Police for the game")]
    public GameObject[] LevelMissionInfo;
    [Space(4)]
    [Separator("Level info")]
    public GameObject level6Police,level7Police,level8Police,level9Police,level10Police;

    /// <summary>
    /// LoadLevelData sets only the flag for the selected level to true. Update tests every flag in
    /// its own if with no else, so two flags left true in the inspector could both fire in one
    /// frame. Only the first branch reached would pay, because perLevelOnce is shared.
    /// </summary>
    public bool level1 = false, level2, level3, level4, level5, level6, level7, level8, level9, level10, level11
        ,level12,level13,level14,level15,level16,level17,level18,level19,level20,
        level21, level22, level23, level24, level25, level26, level27, level28, level29, level30,
        level31, level32, level33, level34, level35, level36, level37, level38, level39, level40;
    public GameObject[] levelAi;

    /// <summary>
    /// From level 6 up, LoadLevelData calls SetActive(true) on the object for the chosen level.
    /// Levels 1 to 5 have no such object.
    /// </summary>
    public GameObject level6Activate, level7Activate, level8Activate, level9Activate, level10Activate,level11Activate,level12Activate,level13Activate
        ,level14Activate,level15Activate,level16Activate,level17Activate,level18Activate,level19Activate,level20Activate;
    /// <summary>
    /// Same role for levels 21 to 40. Only the chosen level's object is dereferenced, so slots for
    /// other levels may stay empty.
    /// </summary>
    public GameObject level21Activate, level22Activate, level23Activate, level24Activate, level25Activate, level26Activate, level27Activate, level28Activate, level29Activate, level30Activate,
    level31Activate, level32Activate, level33Activate, level34Activate, level35Activate, level36Activate, level37Activate, level38Activate, level39Activate, level40Activate;
    /// <summary>
    /// The only goal for levels 9, 16, 22, 29, 35 and 40, and one of three goals for level 1.
    /// Nothing in this class sets it true, so it stays false until written from outside.
    /// </summary>
    public bool CheckPoint = false;
     /// <summary>
     /// Replaced in Awake by FindObjectOfType. The completion callbacks of levels 1 to 5 write to
     /// its axes, so those levels need a SimpleJoystick in the scene.
     /// </summary>
     public SimpleJoystick joystick;
    /// <summary>
    /// Gets the reward amount as text once, inside the perLevelOnce block.
    /// </summary>
    public Text ShowEarnedCoins;
    /// <summary>
    /// Unity calls Awake before OnEnable on this object, so the level is configured before any
    /// event handler is registered. AudioListener.pause and Time.timeScale are global and persist
    /// across scene loads, so resetting them starts the level unpaused and unmuted even if the
    /// previous scene paused it.
    /// </summary>
    void Awake()
    {
        AudioListener.pause = false;
        Time.timeScale = 1;
        if (testingMode == true)
        {
            LoadLevelData();
        }
        // Must run before LoadLevelData, because LoadLevelData matches selectedLevelName, which
        // LevelProcessor fills from PlayerPrefs.
        LevelProcessor();
        LoadLevelData();
       // The lookups come after LoadLevelData, so nothing in LoadLevelData may use joystick or
       // timenow.
       joystick = UnityEngine.Object.FindObjectOfType<SimpleJoystick>();
       timenow = UnityEngine.Object.FindObjectOfType<Timer>();
    }
    /// <summary>
    /// Runs once per frame. The branches are checked in order from level 1 to level 40. Once a goal
    /// is met, its branch is entered again on each later frame because nothing clears the flag or
    /// the counters. Events.MissionCompleted and GameLevels therefore run on each of those frames,
    /// while perLevelOnce limits the reward block to one run. ProcessStars then refreshes
    /// timepresent for the failure check in the same frame.
    /// </summary>
    void Update()
    {
    


        if (level1 == false && level2 == false && level3 == false && level4 == false && level5 == false && level6 == false && level7 == false && level8 == false && level9 == false && level10 == true)
        {       
        }
        // Level 1 needs three things together: the cage count and the police count at or past
        // their targets, and the checkpoint reached.
        if (level1 == true && completeForgorillaCageBreak <= gorillaCageBreak && completeForPolice <= police && CheckPoint == true)
        {
            // Level 1 sets both targets to 1. Police 2 with gorillaCageBreak 1 and CheckPoint
            // false does not complete it. Adding CheckPoint true does. The MissionCompleted event
            // is raised with a null sender and null args.
            Events.MissionCompleted(null, null);
            // GameLevels carries out a main-menu or next-level choice. It does nothing until
            // LoadMainMenu or LoadNextLevel sets a flag, and it acts on the next frame this branch
            // runs.
            GameLevels();
            // Pays 50 once, added both to Score through ScoreInGame and to TotalCoins. A stored
            // TotalCoins of 200 becomes 250.
            if(perLevelOnce==0)
            {
                perLevelOnce = 4;
                // A direct call, not a raise of Events.AddScore, so other subscribers to that
                // event are not told of this score. The int 50 is boxed as the sender and unboxed
                // again inside.
                ScoreInGame(50, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 50);
                // Level 1 is the only branch that writes the "NextLevel" key.
                PlayerPrefs.SetString("NextLevel", "1");
                ShowEarnedCoins.text = 50.ToString();
                // The key holds the two-digit level number, such as "Level 01LevelPlayed", and is
                // set to "YES".
                PlayerPrefs.SetString("Level 01LevelPlayed", "YES");
            }
            // The UI swap runs in the callback passed to Helper.waitThenCallback with 0.6f. Levels
            // 1 to 5 also zero the joystick axes here.
            StartCoroutine(Helper.waitThenCallback(0.6f, () => {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
                // Zeroing both axes clears any stick input still held when the results panel
                // replaces the game UI. Only the branches for levels 1 to 5 do this.
                joystick.Vertical = 0;
                joystick.Horizontal = 0;
            }));
        }

        // Vehicle levels complete once the vehicle count reaches its target, even when more
        // vehicles than the target are destroyed before the check runs.
        if (level2 == true && CompleteForvehicles <= vehicles)
        {
            // Level 2's target is one vehicle, so the first AddKillPointsVehicle event completes
            // it. The reward is 100.
            Events.MissionCompleted(null,null);
            Debug.Log("game Complete");
            
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(100, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 100);
                ShowEarnedCoins.text = 100.ToString();
                PlayerPrefs.SetString("Level 02LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
                joystick.Vertical = 0;
                joystick.Horizontal = 0;
            }));
        }

        // Level 3 needs three vehicles: the branch first fires on the frame in which vehicles
        // reaches 3. It pays the same 100 as level 2.
        if (level3 == true && CompleteForvehicles <= vehicles)
        {
            Events.MissionCompleted(null, null);
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(100, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 100);
                ShowEarnedCoins.text = 100.ToString();
                PlayerPrefs.SetString("Level 03LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
                joystick.Vertical = 0;
                joystick.Horizontal = 0;
            }));
        }

        //human kill counter
        if (level4 == true && CompleteForPedestrains <= Pedestrains)
        {
            // Level 4's target is four pedestrians. Each AddKillPointsHuman event adds one, so the
            // fourth event meets the check. The reward is 150.
            Events.MissionCompleted(null, null);
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(150, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 150);
                ShowEarnedCoins.text = 150.ToString();
                PlayerPrefs.SetString("Level 04LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
                joystick.Vertical = 0;
                joystick.Horizontal = 0;
            }));
        }

        // Level 5 needs food to reach 3 and pays 250. Its UI swap uses 0.2f, where the other
        // branches use 0.6f.
        if (level5 == true && completeForFood <= food)
        {
            Debug.Log("game Complete");
            Events.MissionCompleted(null, null);
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(250, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 250);
                ShowEarnedCoins.text = 250.ToString();
                PlayerPrefs.SetString("Level 05LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.2f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
                joystick.Vertical = 0;
                joystick.Horizontal = 0;
            }));
        }

        // Police levels complete when the police count reaches completeForPolice, which was set
        // for this level in LoadLevelData.
        if (level6 == true && completeForPolice <= police)
        {
            // Level 6 completes at three police and pays 300.
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(300, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 300);
                ShowEarnedCoins.text = 300.ToString();
                PlayerPrefs.SetString("Level 06LevelPlayed", "YES");
            }
            // Level 6 is the only branch that raises OnPlayCompleteAnim, and it does so on every
            // frame its goal holds. Its callback does not touch the joystick.
            Events.OnPlayCompleteAnim(null, null);
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 7 needs five police and pays 550.
        if (level7 == true && completeForPolice <= police)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(550, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 550);
                ShowEarnedCoins.text = 550.ToString();
                PlayerPrefs.SetString("Level 07LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 8 needs six police and pays 650.
        if (level8 == true && completeForPolice <= police)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(650, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 650);
                ShowEarnedCoins.text = 650.ToString();
                PlayerPrefs.SetString("Level 08LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 9 has no counter goal: CheckPoint alone completes it. The reward is 850.
        if (level9 == true && CheckPoint == true)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(850, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 850);
                ShowEarnedCoins.text = 850.ToString();
                PlayerPrefs.SetString("Level 09LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 10 needs five vehicles and pays 1150.
        if (level10 == true && CompleteForvehicles <= vehicles)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(1150, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 1150);
                ShowEarnedCoins.text = 1150.ToString();
                PlayerPrefs.SetString("Level 10LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 11 needs both goals on the same frame, four police and one animal cage. Four
        // police with animalCage 0 does not complete it. The reward is 1200.
        if (level11 == true && completeForPolice <= police && CompleteForAnimalCage <= animalCage)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(1200, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 1200);
                ShowEarnedCoins.text = 1200.ToString();
                PlayerPrefs.SetString("Level 11LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 12 needs five food and pays 1350.
        if (level12 == true && completeForFood <= food)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");

            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(1350, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 1350);
                ShowEarnedCoins.text = 1350.ToString();
                PlayerPrefs.SetString("Level 12LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 13 compares only the police count with its target of 4. The reward is 1500.
        if (level13 == true && completeForPolice <= police)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(1500, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 1500);
                ShowEarnedCoins.text = 1500.ToString();
                PlayerPrefs.SetString("Level 13LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 14 needs five pedestrians and pays 1750.
        if (level14 == true && CompleteForPedestrains <= Pedestrains)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(1750, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 1750);
                ShowEarnedCoins.text = 1750.ToString();
                PlayerPrefs.SetString("Level 14LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 15 needs five police and one animal cage together. The reward is 1900.
        if (level15 == true && completeForPolice <= police && CompleteForAnimalCage <= animalCage)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(1900, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 1900);
                ShowEarnedCoins.text = 1900.ToString();
                PlayerPrefs.SetString("Level 15LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 16 completes on CheckPoint alone and pays 1950.
        if (level16 == true && CheckPoint == true)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(1950, null);
                // This branch sets the text before the coins. Neither step reads the other, so the
                // order has no effect.
                ShowEarnedCoins.text = 1950.ToString();
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 1950);
                PlayerPrefs.SetString("Level 16LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));

        }

        // Level 17 needs seven vehicles and pays 2300.
        if (level17 == true && CompleteForvehicles <= vehicles)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(2300, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 2300);
                ShowEarnedCoins.text = 2300.ToString();
                PlayerPrefs.SetString("Level 17LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 18 needs six police and pays 2700.
        if (level18 == true && completeForPolice <= police)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(2700, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 2700);
                ShowEarnedCoins.text = 2700.ToString();
                PlayerPrefs.SetString("Level 18LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 19 needs seven food and pays 3000.
        if (level19 == true && completeForFood <= food)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(3000, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 3000);
                ShowEarnedCoins.text = 3000.ToString();
                PlayerPrefs.SetString("Level 19LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 20 needs seven police and pays 3500.
        if (level20 == true && completeForPolice <= police)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(3500, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 3500);
                ShowEarnedCoins.text = 3500.ToString();
                PlayerPrefs.SetString("Level 20LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 21 needs seven pedestrians and pays 3750.
        if (level21 == true && CompleteForPedestrains <= Pedestrains)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(3750, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 3750);
                ShowEarnedCoins.text = 3750.ToString();
                PlayerPrefs.SetString("Level 21LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 22 completes on CheckPoint alone and pays 4000.
        if (level22 == true && CheckPoint == true)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(4000, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 4000);
                ShowEarnedCoins.text = 4000.ToString();
                PlayerPrefs.SetString("Level 22LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 23 needs seven police and pays 4750.
        if (level23 == true && completeForPolice <= police)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(4750, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 4750);
                ShowEarnedCoins.text = 4750.ToString();
                PlayerPrefs.SetString("Level 23LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 24 needs six vehicles and pays 5500.
        if (level24 == true && CompleteForvehicles <= vehicles)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(5500, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 5500);
                ShowEarnedCoins.text = 5500.ToString();
                PlayerPrefs.SetString("Level 24LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 25 needs eight police and one animal cage together. The reward is 6000.
        if (level25 == true && completeForPolice <= police && CompleteForAnimalCage <= animalCage)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(6000, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 6000);
                ShowEarnedCoins.text = 6000.ToString();
                PlayerPrefs.SetString("Level 25LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 26 needs six food and pays 7000.
        if (level26 == true && completeForFood <= food)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");

            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(7000, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 7000);
                ShowEarnedCoins.text = 7000.ToString();
                PlayerPrefs.SetString("Level 26LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 27 needs eight police and pays 10000.
        if (level27 == true && completeForPolice <= police)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(10000, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 10000);
                ShowEarnedCoins.text = 10000.ToString();
                PlayerPrefs.SetString("Level 27LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 28 needs six pedestrians and pays 15000.
        if (level28 == true && CompleteForPedestrains <= Pedestrains)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(15000, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 15000);
                ShowEarnedCoins.text = 15000.ToString();
                PlayerPrefs.SetString("Level 28LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 29 completes on CheckPoint alone and pays 17500.
        if (level29 == true && CheckPoint == true)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(17500, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 17500);
                ShowEarnedCoins.text = 17500.ToString();
                PlayerPrefs.SetString("Level 29LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 30 needs eight police and pays 20000.
        if (level30 == true && completeForPolice <= police)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(20000, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 20000);
                ShowEarnedCoins.text = 20000.ToString();
                PlayerPrefs.SetString("Level 30LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 31 needs eight vehicles and pays 23000.
        if (level31 == true && CompleteForvehicles <= vehicles)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(23000, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 23000);
                ShowEarnedCoins.text = 23000.ToString();
                PlayerPrefs.SetString("Level 31LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 32 needs ten police and one animal cage together. The reward is 28000.
        if (level32 == true && completeForPolice <= police && CompleteForAnimalCage <= animalCage)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(28000, null);
                ShowEarnedCoins.text = 28000.ToString();
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 28000);
                PlayerPrefs.SetString("Level 32LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 33 needs eight food and pays 30000.
        if (level33 == true && completeForFood <= food)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");

            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(30000, null);
                ShowEarnedCoins.text = 30000.ToString();
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 30000);
                PlayerPrefs.SetString("Level 33LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 34 needs eight pedestrians and pays 35000.
        if (level34 == true && CompleteForPedestrains <= Pedestrains)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(35000, null);
                ShowEarnedCoins.text = 35000.ToString();
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 35000);
                PlayerPrefs.SetString("Level 34LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 35 completes on CheckPoint alone and pays 37500.
        if (level35 == true && CheckPoint == true)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(37500, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 37500);
                ShowEarnedCoins.text = 37500.ToString();
                PlayerPrefs.SetString("Level 35LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 36 needs ten police and pays 40000.
        if (level36 == true && completeForPolice <= police)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(40000, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 40000);
                ShowEarnedCoins.text = 40000.ToString();
                PlayerPrefs.SetString("Level 36LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 37 needs ten police and one animal cage together. The reward is 43500.
        if (level37 == true && completeForPolice <= police && CompleteForAnimalCage <= animalCage)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(43500, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 43500);
                ShowEarnedCoins.text = 43500.ToString();
                PlayerPrefs.SetString("Level 37LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Level 38 needs ten vehicles and pays 48000.
        if (level38 == true && CompleteForvehicles <= vehicles)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(48000, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 48000);
                ShowEarnedCoins.text = 48000.ToString();
                PlayerPrefs.SetString("Level 38LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 39 needs ten pedestrians and pays 50000.
        if (level39 == true && CompleteForPedestrains <= Pedestrains)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(50000, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 50000);
                ShowEarnedCoins.text = 50000.ToString();
                PlayerPrefs.SetString("Level 39LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }

        // Level 40 completes on CheckPoint alone and pays 200000, the largest reward here.
        if (level40 == true && CheckPoint == true)
        {
            Events.MissionCompleted(null, null);
            Debug.Log("game Complete");
            GameLevels();
            if (perLevelOnce == 0)
            {
                perLevelOnce = 4;
                ScoreInGame(200000, null);
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 200000);
                ShowEarnedCoins.text = 200000.ToString();
                PlayerPrefs.SetString("Level 40LevelPlayed", "YES");
            }
            StartCoroutine(Helper.waitThenCallback(0.6f, () =>
            {
                UiComplete.SetActive(true);
                GameUi.SetActive(false);
                MapUI.SetActive(false);
            }));
        }
        // Runs after every branch so that the failure check below sees this frame's time. On the
        // first frame, timepresent holds its field value until this call.
        ProcessStars();

        // Because timepresent is truncated, a countdownTime of 1.7 gives 1 and already counts as
        // failed. The event is raised on every frame the condition holds and the completion panel
        // is inactive; MissionFail, subscribed in OnEnable, handles it.
        if(timepresent<=1 && UiComplete.gameObject.activeInHierarchy == false)
        {
            Events.MissionFailed(null, null);
        }
    }
    /// <summary>
    /// Only sets the flag. The stars are saved by GameLevels, which Update calls only while a goal
    /// is met, so a call made before completion waits until then.
    /// </summary>
    public void LoadMainMenu()
    {
        mainMenu = true;
    }
    /// <summary>
    /// Only sets the flag, which GameLevels acts on. If mainMenu is also true, GameLevels runs
    /// AddStars first and then the next-level save and load.
    /// </summary>
    public void LoadNextLevel()
    {
        nextLevel = true;
    }
     /// <summary>
     /// Acts on the results-screen choice for the current level. mainMenu saves stars through
     /// AddStars. nextLevel saves the next level name under "LevelName" and loads that level
     /// through AddStarsLoadNextLevel. Levels 22 to 40 take the default beside Level21's case.
     /// </summary>
     public void GameLevels()
    {

        // The cases are identical except for the debug line.
        switch (Levels)
        {
            case selectedAction.LevelOne:
                // mainMenu is tested before nextLevel in every case, so with both flags set the
                // plain star save comes first.
                if(mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if(nextLevel == true)
                {
                    // Takes the name MadLevel reports as next and saves it under "LevelName". The
                    // next scene's LevelProcessor reads that key, so the next Awake selects the
                    // level only if the name has the exact "level N" form that LoadLevelData
                    // matches.
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    // The key is written before this call, so it is already saved when the next
                    // level starts loading.
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                
                break;
            // Runs the same mainMenu and nextLevel steps as LevelOne.
            case selectedAction.LevelTwo:
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.LevelThree:
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.LevelFour:
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.LevelFive:
                // From LevelFive on, each case also logs "complete". Because Update calls
                // GameLevels on every frame a goal holds, the log repeats on each of those frames.
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.LevelSix:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.LevelSeven:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.LevelEight:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            // Level nine acts on both flags as level ten does.
            case selectedAction.LevelNine:
            case selectedAction.LevelTen:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            // Same steps as the cases above. Level11 through Level20 each have their own case, but
            // none differs in behaviour.
            case selectedAction.Level11:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.level12:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.Level13:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.Level14:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.Level15:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.Level16:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.Level17:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }                
                break;
            case selectedAction.Level18:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.Level19:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.Level20:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
            case selectedAction.Level21:
            // The default also receives any Levels value outside the named members, such as an
            // integer cast that matches none. It runs the same steps as Level21.
            default:
                Debug.Log("complete");
                if (mainMenu == true)
                {
                    levelManager.AddStars();
                }
                if (nextLevel == true)
                {
                    levelName = MadLevelManager.MadLevel.GetNextLevelName();
                    PlayerPrefs.SetString("LevelName", levelName);
                    levelManager.AddStarsLoadNextLevel(levelName);
                }
                break;
        }
    }
    /// <summary>
    /// Works in two passes. The if chain maps selectedLevelName to Levels, then the switch on
    /// Levels configures the level. C# == compares the strings exactly and case-sensitively, so
    /// "Level 1" or "level 01" matches nothing. A null or empty name also matches nothing and does
    /// not throw, and the switch then runs on the existing Levels value. Targets that a case does
    /// not set keep their current values.
    /// </summary>
    public void LoadLevelData()
    {
        Debug.Log("called load level data");
        // Each test is a separate if, but the forty strings are all different, so at most one of
        // them assigns Levels.
        if (selectedLevelName == "level 1")
        {
            Levels = Gamecontroller.selectedAction.LevelOne;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
           {
               
           }));
        }
        if (selectedLevelName == "level 2")
        {
            Levels = Gamecontroller.selectedAction.LevelTwo;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 3")
        {
            Levels = Gamecontroller.selectedAction.LevelThree;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 4")
        {
            Levels = Gamecontroller.selectedAction.LevelFour;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 5")
        {
            Levels = Gamecontroller.selectedAction.LevelFive;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 6")
        {
            Levels = Gamecontroller.selectedAction.LevelSix;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 7")
        {
            Levels = Gamecontroller.selectedAction.LevelSeven;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 8")
        {
            Levels = Gamecontroller.selectedAction.LevelEight;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 9")
        {
            Levels = Gamecontroller.selectedAction.LevelNine;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 10")
        {
            Levels = Gamecontroller.selectedAction.LevelTen;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 11")
        {
            Levels = Gamecontroller.selectedAction.Level11;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 12")
        {
            // The "level 12" string maps to the lower-case member level12, the one spelling that
            // differs in the enum.
            Levels = Gamecontroller.selectedAction.level12;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 13")
        {
            Levels = Gamecontroller.selectedAction.Level13;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 14")
        {
            Levels = Gamecontroller.selectedAction.Level14;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 15")
        {
            Levels = Gamecontroller.selectedAction.Level15;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 16")
        {
            Levels = Gamecontroller.selectedAction.Level16;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 17")
        {
            Levels = Gamecontroller.selectedAction.Level17;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 18")
        {
            Levels = Gamecontroller.selectedAction.Level18;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 19")
        {
            Levels = Gamecontroller.selectedAction.Level19;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 20")
        {
            Levels = Gamecontroller.selectedAction.Level20;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 21")
        {
            Levels = Gamecontroller.selectedAction.Level21;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 22")
        {
            // From here on, the members reach GameLevels only through its default case.
            Levels = Gamecontroller.selectedAction.Level22;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 23")
        {
            Levels = Gamecontroller.selectedAction.Level23;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 24")
        {
            Levels = Gamecontroller.selectedAction.Level24;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 25")
        {
            Levels = Gamecontroller.selectedAction.Level25;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 26")
        {
            Levels = Gamecontroller.selectedAction.Level26;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 27")
        {
            Levels = Gamecontroller.selectedAction.Level27;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 28")
        {
            Levels = Gamecontroller.selectedAction.Level28;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 29")
        {
            Levels = Gamecontroller.selectedAction.Level29;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 30")
        {
            Levels = Gamecontroller.selectedAction.Level30;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 31")
        {
            Levels = Gamecontroller.selectedAction.Level31;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 32")
        {
            Levels = Gamecontroller.selectedAction.Level32;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 33")
        {
            Levels = Gamecontroller.selectedAction.Level33;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 34")
        {
            Levels = Gamecontroller.selectedAction.Level34;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 35")
        {
            Levels = Gamecontroller.selectedAction.Level35;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 36")
        {
            Levels = Gamecontroller.selectedAction.Level36;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 37")
        {
            Levels = Gamecontroller.selectedAction.Level37;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 38")
        {
            Levels = Gamecontroller.selectedAction.Level38;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 39")
        {
            Levels = Gamecontroller.selectedAction.Level39;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
        }
        if (selectedLevelName == "level 40")
        {
            Levels = Gamecontroller.selectedAction.Level40;
            StartCoroutine(Helper.waitThenCallback(2f, () =>
            {
            }));
            
        }


        switch (Levels)
        {
            // Level 1 writes mTotalcount twice. The second write is the one that stays, so the
            // KillCounter total ends as completeForPolice, which is 1. No Activate object is
            // turned on for this level.
            case selectedAction.LevelOne:
                completeForgorillaCageBreak = 1;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForAnimalCage;
                completeForPolice = 1;
                level1 = true;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                // Every case stores its own value under "Time". This one stores 60, before Awake
                // looks up the Timer.
                PlayerPrefs.SetInt("Time", 60);
                break;
            // One vehicle as the target, and 60 under "Time".
            case selectedAction.LevelTwo:
                CompleteForvehicles = 1;
                level2 = true;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForvehicles;
                PlayerPrefs.SetInt("Time", 60);
                break;
            // Three vehicles, and 180 under "Time".
            case selectedAction.LevelThree:
                CompleteForvehicles = 3;
                level3 = true;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForvehicles;
                PlayerPrefs.SetInt("Time", 180);
                break;
            // Four pedestrians, and 160 under "Time".
            case selectedAction.LevelFour:
                level4 = true;
                CompleteForPedestrains = 4;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForPedestrains;
                PlayerPrefs.SetInt("Time", 160);
                break;
            // Three food, and 60 under "Time".
            case selectedAction.LevelFive:
                level5 = true;
                completeForFood = 3;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForFood;
                PlayerPrefs.SetInt("Time", 60);
                break;
            // Three police, and level6Activate is turned on. 60 is stored under "Time".
            case selectedAction.LevelSix:
                level6 = true;
                completeForPolice = 3;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                level6Activate.SetActive(true);
                PlayerPrefs.SetInt("Time", 60);
                break;
            // Five police, with level7Activate turned on, and 80 under "Time".
            case selectedAction.LevelSeven:
                level7 = true;
                completeForPolice = 5;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                level7Activate.SetActive(true);
                PlayerPrefs.SetInt("Time", 80);
                break;
            // Six police, with level8Activate turned on, and 90 under "Time".
            case selectedAction.LevelEight:
                level8 = true;
                completeForPolice = 6;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                level8Activate.SetActive(true);
                PlayerPrefs.SetInt("Time", 90);
                break;
            // Sets no counter target and leaves mTotalcount alone, because Update completes level
            // 9 on CheckPoint. 40 is stored under "Time".
            case selectedAction.LevelNine:
                level9 = true;
                level9Activate.SetActive(true);
                PlayerPrefs.SetInt("Time", 40);
                break;
            // Five vehicles, with level10Activate turned on, and 40 under "Time".
            case selectedAction.LevelTen:
                level10 = true;
                level10Activate.SetActive(true);
                CompleteForvehicles = 5;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForvehicles;
                PlayerPrefs.SetInt("Time", 40);
                break;
            // Sets both a police target of 4 and a cage target of 1, but the KillCounter total
            // shows only the police target. 80 is stored under "Time".
            case selectedAction.Level11:
                level11 = true;
                level11Activate.SetActive(true);
                completeForPolice = 4;
                CompleteForAnimalCage = 1;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                PlayerPrefs.SetInt("Time", 80);
                break;
            // Five food, and 120 under "Time".
            case selectedAction.level12:
                level12 = true;
                level12Activate.SetActive(true);
                completeForFood = 5;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForFood;
                PlayerPrefs.SetInt("Time", 120);
                break;
            // Police target 4, with the cage target also set to 1, and 80 under "Time". The
            // KillCounter total shows the police target.
            case selectedAction.Level13:
                level13 = true;
                level13Activate.SetActive(true);
                completeForPolice = 4;
                CompleteForAnimalCage = 1;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                PlayerPrefs.SetInt("Time", 80);
                break;
            // Five pedestrians, and 80 under "Time".
            case selectedAction.Level14:
                level14 = true;
                level14Activate.SetActive(true);
                CompleteForPedestrains = 5;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForPedestrains;
                PlayerPrefs.SetInt("Time", 80);
                break;
            // Police target 5 and cage target 1, with the KillCounter showing 5. 80 is stored
            // under "Time".
            case selectedAction.Level15:
                level15 = true;
                level15Activate.SetActive(true);
                completeForPolice = 5;
                CompleteForAnimalCage = 1;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                PlayerPrefs.SetInt("Time", 80);
                break;
            // A checkpoint level with no counter target. 160 is stored under "Time".
            case selectedAction.Level16:
                level16 = true;
                level16Activate.SetActive(true);
                PlayerPrefs.SetInt("Time", 160);
                break;
            // Seven vehicles, and 180 under "Time".
            case selectedAction.Level17:
                level17 = true;
                level17Activate.SetActive(true);
                CompleteForvehicles = 7;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForvehicles;
                PlayerPrefs.SetInt("Time", 180);
                break;
            // Six police, and 99 under "Time".
            case selectedAction.Level18:
                level18 = true;
                level18Activate.SetActive(true);
                completeForPolice = 6;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                PlayerPrefs.SetInt("Time", 99);
                break;
            // Seven food, and 180 under "Time".
            case selectedAction.Level19:
                level19 = true;
                level19Activate.SetActive(true);
                completeForFood = 7;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForFood;
                PlayerPrefs.SetInt("Time", 180);
                break;
            // Seven police, and 90 under "Time".
            case selectedAction.Level20:
                level20 = true;
                level20Activate.SetActive(true);
                completeForPolice = 7;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                PlayerPrefs.SetInt("Time", 90);
                break;
            // Seven pedestrians, and 80 under "Time".
            case selectedAction.Level21:
                level21 = true;
                level21Activate.SetActive(true);
                CompleteForPedestrains = 7;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForPedestrains;
                PlayerPrefs.SetInt("Time", 80);
                break;
            // Sets no target, so the KillCounter total is whatever completeForPolice already
            // holds, which is 0 unless set in the inspector. 120 is stored under "Time".
            case selectedAction.Level22:
                level22 = true;
                level22Activate.SetActive(true);
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                PlayerPrefs.SetInt("Time",120);
                break;
            // Seven police, and 80 under "Time".
            case selectedAction.Level23:
                level23 = true;
                level23Activate.SetActive(true);
                completeForPolice = 7;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                PlayerPrefs.SetInt("Time", 80);
                break;
            // Six vehicles, and 140 under "Time".
            case selectedAction.Level24:
                level24 = true;
                level24Activate.SetActive(true);
                CompleteForvehicles = 6;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForvehicles;
                PlayerPrefs.SetInt("Time", 140);
                break;
            // Cage target 1 and police target 8, with the KillCounter showing 8. 140 is stored
            // under "Time".
            case selectedAction.Level25:
                level25 = true;
                level25Activate.SetActive(true);
                CompleteForAnimalCage = 1;
                completeForPolice = 8;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                PlayerPrefs.SetInt("Time", 140);
                break;
            // Six food, and 220 under "Time".
            case selectedAction.Level26:
                level26 = true;
                level26Activate.SetActive(true);
                completeForFood = 6;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForFood;
                PlayerPrefs.SetInt("Time", 220);
                break;
            // Eight police, and 60 under "Time".
            case selectedAction.Level27:
                level27 = true;
                level27Activate.SetActive(true); 
                completeForPolice = 8;
                mKillcounter.GetComponent<KillCounter>().mTotalcount= completeForPolice;
                PlayerPrefs.SetInt("Time", 60);
                break;
            // Six pedestrians, and 60 under "Time".
            case selectedAction.Level28:
                level28 = true;
                level28Activate.SetActive(true);
                CompleteForPedestrains = 6;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForPedestrains;
                PlayerPrefs.SetInt("Time", 60);
                break;
            // Sets no target, so the KillCounter total is the existing CompleteForvehicles value.
            // 180 is stored under "Time".
            case selectedAction.Level29:
                level29 = true;
                level29Activate.SetActive(true);
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForvehicles;
                PlayerPrefs.SetInt("Time", 180);
                break;
            // Eight police, and 240 under "Time", the value most of the later levels share.
            case selectedAction.Level30:
                level30 = true;
                level30Activate.SetActive(true);
                completeForPolice = 8;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                PlayerPrefs.SetInt("Time", 240);
                break;
            // Eight vehicles, and 240 under "Time".
            case selectedAction.Level31:
                level31 = true;
                level31Activate.SetActive(true);
                CompleteForvehicles = 8;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForvehicles;
                PlayerPrefs.SetInt("Time", 240);
                break;
            // Police target 10 and cage target 1, with the KillCounter showing 10. 240 is stored
            // under "Time".
            case selectedAction.Level32:
                level32 = true;
                level32Activate.SetActive(true);
                completeForPolice = 10;
                CompleteForAnimalCage = 1;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                PlayerPrefs.SetInt("Time", 240);
                break;
            // Eight food, and 240 under "Time".
            case selectedAction.Level33:
                level33 = true;
                level33Activate.SetActive(true);
                completeForFood = 8;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForFood;
                PlayerPrefs.SetInt("Time", 240);
                break;
            // Eight pedestrians, and 240 under "Time".
            case selectedAction.Level34:
                level34 = true;
                level34Activate.SetActive(true);
                CompleteForPedestrains = 8;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForPedestrains;
                PlayerPrefs.SetInt("Time", 240);
                break;
            // A checkpoint level with no target and no KillCounter write. 40 is stored under
            // "Time".
            case selectedAction.Level35:
                level35 = true;
                level35Activate.SetActive(true);
                PlayerPrefs.SetInt("Time", 40);
                break;
            // Ten police, and 240 under "Time".
            case selectedAction.Level36:
                level36 = true;
                level36Activate.SetActive(true);
                completeForPolice = 10;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                PlayerPrefs.SetInt("Time", 240);
                break;
            // Police target 10 and cage target 1, and 240 under "Time".
            case selectedAction.Level37:
                level37 = true;
                level37Activate.SetActive(true);
                completeForPolice = 10;
                CompleteForAnimalCage = 1;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = completeForPolice;
                PlayerPrefs.SetInt("Time", 240);
                break;
            // Ten vehicles, and 240 under "Time".
            case selectedAction.Level38:
                level38 = true;
                level38Activate.SetActive(true);
                CompleteForvehicles = 10;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForvehicles;
                PlayerPrefs.SetInt("Time", 240);
                break;
            // Ten pedestrians, and 240 under "Time".
            case selectedAction.Level39:
                level39 = true;
                level39Activate.SetActive(true);
                CompleteForPedestrains = 10;
                mKillcounter.GetComponent<KillCounter>().mTotalcount = CompleteForPedestrains;
                PlayerPrefs.SetInt("Time", 240);
                break;
            // A checkpoint level with no target and no KillCounter write. 40 is stored under
            // "Time".
            case selectedAction.Level40:
                level40 = true;
                level40Activate.SetActive(true);
                PlayerPrefs.SetInt("Time", 40);
                break;
        }
    }

    /// <summary>
    /// PlayerPrefs.GetString returns an empty string when the key has never been saved, and no
    /// string in LoadLevelData matches it. Levels then keeps its inspector value.
    /// </summary>
    private void LevelProcessor()
    {
        selectedLevelName = PlayerPrefs.GetString("LevelName");
    }
    /// <summary>
    /// Asks MadLevel to reload the current level. A reloaded scene builds a new controller, whose
    /// counters and perLevelOnce start again from their field values.
    /// </summary>
    public void Retry()
    {
        MadLevelManager.MadLevel.ReloadCurrent();
    }
    /// <summary>
    /// Called from Update on every frame, not only at completion, so levelManager always holds the
    /// stars for the time left now. The checks run in order and later ones overwrite earlier ones.
    /// </summary>
    void ProcessStars()
    {
        if(gameStart == false)
        {

        }
        // The cast truncates: 25.7 becomes 25, which gives 3 stars below.
        timepresent = (int)timenow.countdownTime;
        if(timepresent>20)
        {
            levelManager.starsCount = 3;
            levelManager.completeLevel = true;
        }
        // With 8 left, this check sets 2 stars and the 5 check below does not apply. With 4 left,
        // both checks apply and the later one leaves 1 star.
        if(timepresent<=10)
        {
            levelManager.starsCount = 2;
            levelManager.completeLevel = true;
        }
        if (timepresent <= 5)
        {
            levelManager.starsCount = 1;
            levelManager.completeLevel = true;
        }
    }
    /// <summary>
    /// Unity calls this after Awake and again each time the object is re-enabled. Every handler
    /// added here is removed in OnDisable, so a disabled or destroyed controller stops receiving
    /// the shared Events calls.
    /// </summary>
    private void OnEnable()
    {
        Events.OnGameStart += GameStart;
        Events.OnGameEnd += GameEnd;
        Events.AddKillPointsHuman += KillPointsHuman;
        Events.AddKillPointsVehicle += KillPointsVehicle;
        // The same ScoreInGame that Update calls directly for rewards, so score raised through
        // Events.AddScore and level rewards add to the same "Score" key.
        Events.AddScore += ScoreInGame;
        // Links the failure check at the end of Update to MissionFail on this same object.
        Events.MissionFailed += MissionFail;
        Events.CageBreak += GorillaCage;
        Events.AnimalsBreakFree += AnimalCage;
        Events.Police += Police;
        Events.Food += Food;

    }
    /// <summary>
    /// Also runs when GameEnd deactivates the GameObject, which removes every subscription made in
    /// OnEnable.
    /// </summary>
    private void OnDisable()
    {
        Events.OnGameStart -= GameStart;
        Events.OnGameEnd -= GameEnd;
        Events.AddKillPointsHuman -= KillPointsHuman;
        Events.AddKillPointsVehicle -= KillPointsVehicle;
        Events.AddScore -= ScoreInGame;
        Events.MissionFailed -= MissionFail;
        Events.CageBreak -= GorillaCage;
        Events.AnimalsBreakFree -= AnimalCage;
        Events.Police -= Police;
        Events.Food -= Food;


    }

    /// <summary>
    /// Adds exactly one per event, whatever number the sender holds. The sender must be a boxed
    /// int: the cast throws on any other type, or on null, before the counter is raised.
    /// </summary>
    public void KillPointsHuman(object obj, EventArgs args)
    {
        int timesKilled = (int)obj;
        Pedestrains++;
    }
    /// <summary>
    /// Same rule as KillPointsHuman, applied to vehicles: one per event, and the sender must be a
    /// boxed int.
    /// </summary>
    public void KillPointsVehicle(object obj,EventArgs args)
    {
        int timesKilled = (int)obj;
        vehicles++;
    }
    /// <summary>
    /// Logs "police" on each event, then applies the same boxed-int rule and adds one to police.
    /// </summary>
    public void Police(object obj, EventArgs args)
    {
        Debug.Log("police");
        int timesKilled = (int)obj;
        police++;
    }
    /// <summary>
    /// Sets 1 instead of adding, so any number of cage events counts as one, which matches level
    /// 1's target of 1.
    /// </summary>
    void GorillaCage(object obj, EventArgs args)
    {
        gorillaCageBreak = 1;
    }
    /// <summary>
    /// Adds one per event. The cage levels 11, 15, 25, 32 and 37 need it to reach 1.
    /// </summary>
    void AnimalCage(object obj, EventArgs args)
    {
        animalCage ++;
    }
    /// <summary>
    /// Adds one per event and does not read the sender, so a null sender is accepted here.
    /// </summary>
    void Food(object obj, EventArgs args)
    {
        food++;
    }
    /// <summary>
    /// Reached both through Events.AddScore and through direct calls from Update, which pass reward
    /// literals such as 50. The sender must be a boxed int for the cast to succeed.
    /// </summary>
    public void ScoreInGame(object obj, EventArgs args)
    {
        int currency = (int)obj;
        // Adds the stored Score to currency, then saves the sum. With 100 passed and 300 stored,
        // 400 is saved.
        PlayerPrefs.SetInt("Score", currency + PlayerPrefs.GetInt("Score"));

    }
    void GameStart(object obj, EventArgs args)
    {

    }
    /// <summary>
    /// Hides GameUi at once. The failed panel appears only in the callback passed to
    /// Helper.waitThenCallback with 2f. That coroutine belongs to this MonoBehaviour, and Unity
    /// stops it if the GameObject is deactivated first.
    /// </summary>
    public void MissionFail(object obj, EventArgs args)
    {
        GameUi.SetActive(false);
        StartCoroutine(Helper.waitThenCallback(2f, () =>
        {
            MissionFailedUi.SetActive(true);
        }));
    }
    /// <summary>
    /// Deactivating the GameObject stops Update and any coroutines started here, and triggers
    /// OnDisable, which removes every event subscription.
    /// </summary>
    void GameEnd(object obj, EventArgs args)
    {
        gameObject.SetActive(false);
    }     
}
