using UnityEngine;

/// <summary>
/// Holds the game-over panels; PlayerController1 shows one of them by the score.
/// </summary>
public class GameOver1 : MonoBehaviour
{
    public GameObject gameOverScreen;
    public GameObject gameOverDavido1;
    public GameObject gameOverDavido2;
    public GameObject gameOverDino;
    public GameObject gameOverChefChi;
    public GameObject gameOverIgweTupac;
}
