using System;

/// <summary>
/// The game's events: the scripts that see a deed raise them, and Gamecontroller adds its handlers
/// in OnEnable. Each starts with an empty handler, so raising one that nobody listens to does not
/// throw.
/// </summary>
public static class Events
{
    public static EventHandler OnGameStart = delegate { };
    public static EventHandler OnGameEnd = delegate { };
    public static EventHandler AddKillPointsHuman = delegate { };
    public static EventHandler AddKillPointsVehicle = delegate { };
    public static EventHandler AddScore = delegate { };
    public static EventHandler MissionFailed = delegate { };
    public static EventHandler CageBreak = delegate { };
    public static EventHandler AnimalsBreakFree = delegate { };
    public static EventHandler Police = delegate { };
    public static EventHandler Food = delegate { };
    public static EventHandler MissionCompleted = delegate { };
    public static EventHandler OnPlayCompleteAnim = delegate { };
}
