/*
 * Clamped ratio of time since level load to 90000 seconds, so 900 s gives 0.01.
 */
using UnityEngine;

public static class Difficulty3
{
    static float secondsToMaxDifficulty = 90000;

    public static float GetDifficultyPercent()
    {
        return Mathf.Clamp01(Time.timeSinceLevelLoad / secondsToMaxDifficulty);
    }
}
