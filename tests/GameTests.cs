/*
 * Exercises the game end to end through Host.Run commands. The constructor resets the static state
 * that outlives each test and restarts at the Menu scene. Commands then load Endless, steer the
 * player by touches, make banana and block contacts and pause. Checks read the scene's objects,
 * label texts, the stored high score and the difficulty values. The helpers find the player, fail
 * on any command Host does not recognise, and reduce a group of labels to their distinct texts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// One class: the engine stand-in holds static state, so no two tests run at once.
public class GameTests
{
    static readonly string[] scoreLabels = { "MyText", "MyText1", "HappyDavido", "textAngryDavido", "textDino", "textChi", "textIgwe" };
    static readonly string[] highScoreLabels = { "highScore", "HappyDavidoHigh", "textAngryDavidoHigh", "textDinoHigh", "textChiHigh", "textIgweHigh" };

    /// <summary>
    /// PlayerPrefs, statScore, timeScale and touches are static, so they are reset before
    /// Host.Start, which also destroys a GameManagerS kept from the previous test and loads Menu.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        PlayerController1.statScore = 0;
        Time.timeScale = 1;
        Input.touches = new Touch[0];
        Host.Start();
    }

    static PlayerController1 Player => Object.FindObjectOfType<PlayerController1>();

    static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            // The usage reply starts with "commands:", so a mistyped command, or an argument that
            // does not parse such as "pick x", fails the test here.
            Assert.DoesNotContain("commands:", Host.Run(command));
        }
    }

    static string[] Labels(string[] names)
    {
        // Distinct collapses the group, so a one-element result means every label shows that text;
        // a label absent from the scene throws, because Find returns null.
        return names.Select(name => GameObject.Find(name).GetComponent<Text>().text).Distinct().ToArray();
    }

    [Fact]
    public void PlayLoadsEndlessWithTheLevelTimeAtZero()
    {
        Run("frames 60");
        // 60 frames of 1/60 s at timeScale 1 add up to 1 s, compared to three decimals because the
        // float sum drifts.
        Assert.Equal(1, Time.timeSinceLevelLoad, 3);
        Run("play");
        Assert.Equal("Endless", SceneManager.GetActiveScene().name);
        // LoadScene resets the level time, so entering Endless starts it again from 0.
        Assert.Equal(0, Time.timeSinceLevelLoad);
        Assert.NotNull(Player);
    }

    [Fact]
    public void TheChosenCharacterShowsAtStartAndAfterSwitching()
    {
        Run("pick 3", "play");
        Assert.Equal("thot3", Host.Shown(Object.FindObjectOfType<CharacterSwitch>()));
        Run("pick 10");
        Assert.Equal("thot10", Host.Shown(Object.FindObjectOfType<CharacterSwitch>()));
    }

    [Fact]
    public void AnIdOutsideOneToTenLeavesThot1()
    {
        Run("pick 11", "play");
        Assert.Equal("thot1", Host.Shown(Object.FindObjectOfType<CharacterSwitch>()));
    }

    [Fact]
    public void ATouchRightOfTheMiddleMovesRightUntilTheEdgeAndReleaseStops()
    {
        Run("play", "touch 900");
        Assert.Equal(7, Player.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(0, Player.transform.eulerAngles.y);
        Run("frames 30");
        // 30 frames at 7 units/s would cover 3.5, so 2.3125 shows the movement held short of that
        // at the edge.
        Assert.Equal(2.3125f, Player.transform.position.x);
        Run("release");
        Assert.Equal(0, Player.GetComponent<Rigidbody2D>().velocity.x);
    }

    [Fact]
    public void TheTouchSideSetsVelocityAndFacingAndTheMiddleSetsNeither()
    {
        Run("play", "touch 100", "frames 60");
        Assert.Equal(-7, Player.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(180, Player.transform.eulerAngles.y);
        Assert.Equal(-2.3125f, Player.transform.position.x);
        // 540 is half the 1080 width, exactly the middle; the assertions below show the velocity
        // stays 0 and the left facing stays.
        Run("release", "touch 540");
        Assert.Equal(0, Player.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(180, Player.transform.eulerAngles.y);
        // A second finger on the other side is ignored.
        Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(100, 0) }, new Touch { phase = TouchPhase.Began, position = new Vector2(900, 0) } };
        Run("frames 1");
        Assert.Equal(-7, Player.GetComponent<Rigidbody2D>().velocity.x);
    }

    [Fact]
    public void ABananaScoresShowsNextFrameAndStoresTheHighScore()
    {
        Run("play", "banana");
        Assert.Equal(1, Player.score);
        Assert.Equal(1, PlayerController1.statScore);
        // The contact scores at once, but the labels stay empty until the next frame's Update
        // writes them.
        Assert.Equal(new[] { "" }, Labels(scoreLabels));
        Run("frames 1");
        Assert.Equal(new[] { "1" }, Labels(scoreLabels));
        Assert.Equal(1, PlayerPrefs.GetInt("HighScore", 0));
        Assert.Equal(new[] { "1" }, Labels(highScoreLabels));
    }

    [Fact]
    public void DavidoPlaysOnlyWhenABananaLandsExactlyOnAMilestone()
    {
        Run("play");
        AudioSource davido = Object.FindObjectOfType<AudioManager>().sounds[0];
        // Three specials give 6 in a later test, so each adds 2 and 48 also ends on 50; only the
        // plain banana's step from 49 to 50 plays the sound.
        Player.score = 48;
        Run("special");
        Assert.False(davido.isPlaying);
        Player.score = 49;
        Run("banana");
        Assert.True(davido.isPlaying);
    }

    [Fact]
    public void TheHighScoreIsStoredOnlyWhenBeaten()
    {
        PlayerPrefs.SetInt("HighScore", 5);
        // Two bananas give 2, below the stored 5, so 5 stays stored and shown.
        Run("play", "banana", "banana");
        Assert.Equal(5, PlayerPrefs.GetInt("HighScore", 0));
        Assert.Equal(new[] { "5" }, Labels(highScoreLabels));
    }

    [Fact]
    public void ASpecialBananaDoublesAndPaysTheRunningTotal()
    {
        // Money gains the running score after each special: 2 + 4 + 6 = 12; statScore counts plain
        // bananas only, so it stays 0.
        Run("play", "special", "special", "special");
        Assert.Equal(6, Player.score);
        Assert.Equal(12, GameManagerS.gameManagerS.money);
        Assert.Equal(0, PlayerController1.statScore);
        Assert.Equal(6, PlayerPrefs.GetInt("HighScore", 0));
        Assert.Equal(new[] { "6" }, Labels(highScoreLabels));
    }

    [Fact]
    public void ABlockKillsThePlayerAndShowsAPanel()
    {
        Run("play");
        bool raised = false;
        // Hooked before the block so the raise is seen; afterwards Player is null because a
        // destroyed object compares equal to null.
        Player.OnPlayerDeath1 += () => raised = true;
        Run("block");
        Assert.True(raised);
        Assert.Null(Player);
        Assert.Null(GameObject.Find("gameStartScreen"));
        Assert.Equal("gameOverDavido2", Host.Shown(Object.FindObjectOfType<GameOver1>()));
    }

    [Theory]
    [InlineData(30, "gameOverDavido2")]
    [InlineData(31, "gameOverDino")]
    [InlineData(50, "gameOverDavido1")]
    [InlineData(100, "gameOverChefChi")]
    [InlineData(115, "gameOverIgweTupac")]
    [InlineData(130, "gameOverScreen")]
    [InlineData(145, "gameOverDavido1")]
    [InlineData(500, "gameOverDavido1")]
    public void TheLastThresholdMetChoosesThePanel(int score, string panel)
    {
        // 30 and 31 pin one boundary between panels, and 500 shows that scores past the highest
        // row keep gameOverDavido1.
        Run("play");
        Player.score = score;
        Run("block");
        Assert.Equal(panel, Host.Shown(Object.FindObjectOfType<GameOver1>()));
    }

    [Fact]
    public void ANewGameShowsTheStoredHighScoreAndKeepsStatScore()
    {
        Run("play");
        Assert.Equal(new[] { "0" }, Labels(highScoreLabels));
        Assert.Equal(new[] { "" }, Labels(scoreLabels));
        // The second play reloads Endless with a new player, so score restarts at 1, while the
        // static statScore counts all three bananas and the stored 2 is shown.
        Run("banana", "banana", "block", "play", "banana");
        Assert.Equal(1, Player.score);
        Assert.Equal(3, PlayerController1.statScore);
        Assert.Equal(new[] { "2" }, Labels(highScoreLabels));
    }

    [Fact]
    public void UnpauseRestoresTimeInEndlessOnly()
    {
        Time.timeScale = 0;
        // Built while Menu is active, this player's unpause leaves timeScale at 0; the same call
        // in Endless restores 1 and shows the cursor.
        new GameObject("Player").AddComponent<PlayerController1>().UnPauseGameBitch();
        Assert.Equal(0, Time.timeScale);
        Cursor.visible = false;
        Run("play", "pause", "unpause");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Cursor.visible);
    }

    [Fact]
    public void DifficultyIsTheLevelTimeOverItsSpanClamped()
    {
        // 15000 frames are 250 s of level time: 0.5 for Difficulty, 250 over 92222220 and over
        // 90000 for the other two.
        Run("frames 15000");
        Assert.Equal(0.5f, Difficulty.GetDifficultyPercent(), 3);
        Assert.Equal(250f / 92222220, Difficulty1.GetDifficultyPercent(), 8);
        Assert.Equal(250f / 90000, Difficulty3.GetDifficultyPercent(), 6);
        // At 1000 s the ratio passes 1 and is clamped to 1.
        Time.timeSinceLevelLoad = 1000;
        Assert.Equal(1, Difficulty.GetDifficultyPercent());
    }
}
