using System;
using System.Collections;
using UnityEngine;

public static class Helper
{
    /// <summary>
    /// Coroutine that waits that many seconds of game time, then calls back.
    /// </summary>
    public static IEnumerator waitThenCallback(float seconds, Action callback)
    {
        yield return new WaitForSeconds(seconds);
        callback();
    }
}
