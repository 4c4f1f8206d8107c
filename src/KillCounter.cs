using UnityEngine;

/// <summary>
/// The counter shown in the game UI. mTotalcount is the level's main target.
/// </summary>
public class KillCounter : MonoBehaviour
{
    public int mTotalcount;
}
