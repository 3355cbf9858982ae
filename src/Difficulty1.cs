/*
 * Clamped ratio of time since level load to 92222220 seconds, callable without an instance.
 */
using UnityEngine;

public class Difficulty1 : MonoBehaviour
{
    static float secondsToMaxDifficulty = 92222220;

    public static float GetDifficultyPercent()
    {
        return Mathf.Clamp01(Time.timeSinceLevelLoad / secondsToMaxDifficulty);
    }
}
