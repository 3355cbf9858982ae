using UnityEngine;

/// <summary>
/// Lives from the menu on, across scene loads: holds the chosen character and the money.
/// </summary>
public class GameManagerS : MonoBehaviour
{
    public static GameManagerS gameManagerS;

    /// <summary>
    /// The character chosen in the menu, 1-based, read by CharacterSwitch.
    /// </summary>
    public int currentThotID;
    public float money;

    void Awake()
    {
        gameManagerS = this;
        DontDestroyOnLoad(gameObject);
    }

    public void Addmoney1(float amount)
    {
        money = money + amount;
    }
}
