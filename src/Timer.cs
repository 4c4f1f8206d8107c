using UnityEngine;

/// <summary>
/// The level's countdown. Its limit is the "Time" that Gamecontroller saves in Awake, read in
/// Start, before the first Update.
/// </summary>
public class Timer : MonoBehaviour
{
    public float countdownTime;

    void Start()
    {
        countdownTime = PlayerPrefs.GetInt("Time");
    }

    void Update()
    {
        countdownTime -= Time.deltaTime;
    }
}
