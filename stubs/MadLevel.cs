// Stand-in for the MadLevelManager asset, which no registry serves: it reads the game's level
// configuration (src/LevelConfiguration.txt, one level name a line in play order) and loads
// levels through the engine stand-in's SceneManager.
using System;
using System.IO;
using UnityEngine.SceneManagement;

namespace MadLevelManager
{
    public static class MadLevel
    {
        static readonly string[] configuration = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "LevelConfiguration.txt"));

        /// <summary>
        /// The level loaded last.
        /// </summary>
        public static string currentLevelName { get; private set; }

        public static void LoadLevelByName(string levelName)
        {
            currentLevelName = levelName;
            SceneManager.LoadScene(levelName);
        }

        public static void ReloadCurrent()
        {
            LoadLevelByName(currentLevelName);
        }

        /// <summary>
        /// The name after the current level's in the configuration, or null after the last.
        /// </summary>
        public static string GetNextLevelName()
        {
            int next = Array.IndexOf(configuration, currentLevelName) + 1;
            return next < configuration.Length ? configuration[next] : null;
        }
    }
}
