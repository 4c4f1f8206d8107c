using MadLevelManager;
using UnityEngine;

/// <summary>
/// Saves the stars earned on the current level and leaves it. Gamecontroller sets starsCount and
/// completeLevel every frame.
/// </summary>
public class LoadLevel : MonoBehaviour
{
    public int starsCount;
    public bool completeLevel;

    /// <summary>
    /// The results screen's Main Menu button: once the level is complete, saves its stars under
    /// the level's name followed by "Stars", then loads the main menu.
    /// </summary>
    public void AddStars()
    {
        if (completeLevel)
        {
            PlayerPrefs.SetInt(MadLevel.currentLevelName + "Stars", starsCount);
            MadLevel.LoadLevelByName("Main Menu");
        }
    }

    /// <summary>
    /// Saves the current level's stars as AddStars does, then loads levelName.
    /// </summary>
    public void AddStarsLoadNextLevel(string levelName)
    {
        PlayerPrefs.SetInt(MadLevel.currentLevelName + "Stars", starsCount);
        MadLevel.LoadLevelByName(levelName);
    }
}
