/*
 * Returns time since level load divided by 500 seconds, clamped to 0–1.
 */
using UnityEngine;

public static class Difficulty
{
    static float secondsToMaxDifficulty = 500;

    public static float GetDifficultyPercent()
    {
        return Mathf.Clamp01(Time.timeSinceLevelLoad / secondsToMaxDifficulty);
    }
}
