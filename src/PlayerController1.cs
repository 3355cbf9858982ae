/*
 * Moves a 2D player sideways from touch input and keeps it within the screen width. It counts
 * caught items into a score and, when the player hits a falling block, picks a game-over panel by
 * score. Update sets the Rigidbody2D velocity when a touch begins on the left or right half and
 * zeroes it when the touch ends; it then clamps x and writes the score into seven Text fields.
 * OnTriggerEnter2D reacts to three tags. "Falling Block" raises OnPlayerDeath1, destroys this
 * object and activates panels on a GameOver1 found in the scene; the two banana tags add to the
 * score and other counters. The high score is kept in PlayerPrefs under "HighScore" and copied to
 * six Text fields whenever the current score passes it.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerController1 : MonoBehaviour
{
    public GameObject gameStartScreen;
    /// <summary>
    /// Horizontal speed, in world units per second, applied when a touch begins. It is private, so
    /// it cannot be set from the Inspector.
    /// </summary>
    private float moveSpeed = 7f;

    public static PlayerController1 player;

    /// <summary>
    /// Seven current-score labels and six high-score labels are written together. Any label left
    /// unassigned in the Inspector makes Start or Update throw a NullReferenceException.
    /// </summary>
    public Text highScore;
    public Text MyText;
    public Text MyText1;
    public Text HappyDavido;
    public Text HappyDavidoHigh;
    public Text textAngryDavido;
    public Text textAngryDavidoHigh;
    public Text textDino;
    public Text textDinoHigh;
    public Text textChi;
    public Text textChiHigh;
    public Text textIgwe;
    public Text textIgweHigh;
    /// <summary>
    /// Per-instance run score that starts at 0 whenever this component is created. It is compared
    /// with the stored high score at the end of every trigger.
    /// </summary>
    public int score;
    /// <summary>
    /// Being static, statScore is not reset when the scene reloads. Only normal bananas increment
    /// it here, so it keeps growing across runs within one session.
    /// </summary>
    public static int statScore;
    public float chopBanana;

    private bool gameOver;
    private Rigidbody2D rb;
    public bool isFlat = true;
    /// <summary>
    /// Raised just before this object is destroyed on a falling-block hit. Subscribers run before
    /// the game-over panels are chosen.
    /// </summary>
    public event System.Action OnPlayerDeath1;
    
    
    public float speed;
    public float circleRadius;
    /// <summary>
    /// Set once in Start and used as the symmetric ± bound for x in Update.
    /// </summary>
    private float screenHalfWidthInWorldUnits;
    private bool gamePaused;
    
    void Start()
    {
        MyText.text = string.Empty;
        // Each high-score label reads the stored "HighScore" value, which defaults to 0 when
        // nothing has been saved yet.
        highScore.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
        HappyDavidoHigh.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
        textAngryDavidoHigh.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
        textDinoHigh.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
        textChiHigh.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
        textIgweHigh.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
        MyText.text = string.Empty;
        // Current-score labels start empty; Update fills them with the score from the first frame
        // onward.
        MyText1.text = string.Empty;
        HappyDavido.text = string.Empty;
        textAngryDavido.text = string.Empty;
        textDino.text = string.Empty;
        textChi.text = string.Empty;
        textIgwe.text = string.Empty;

        // Requires a Rigidbody2D on the same object, because Update sets rb.velocity on touch
        // without a null check.
        rb = GetComponent<Rigidbody2D>();
        float objectHalfWidth = transform.localScale.x / 2; //get the scale of the platform and divide by two
        // Half the visible width is aspect × orthographicSize, and subtracting half the sprite
        // keeps its edge on screen. Example: portrait 9:16 (aspect 0.5625), size 5, scale 1 gives
        // 2.8125 − 0.5 = 2.3125.
        // Computed once. The clamp is symmetric about x = 0, so it relies on the camera being
        // centred there, and it is not refreshed if the screen size changes.
        screenHalfWidthInWorldUnits = Camera.main.aspect * Camera.main.orthographicSize - objectHalfWidth;
    }
    
    /// <summary>
    /// Acts only when the active scene is named "Endless" and gamePaused is false. It then restores
    /// Time.timeScale to 1 and shows the cursor.
    /// </summary>
    public void UnPauseGameBitch()
    {
        if (SceneManager.GetActiveScene().name == "Endless" && !gamePaused)
            {
                Cursor.visible = true;
                gamePaused = false;
                Time.timeScale = 1;
            }
        
    }

    private void FixedUpdate()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Only the first touch is read; any further fingers are ignored.
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            // Velocity changes only in the Began and Ended phases; Moved and Stationary leave it
            // alone. A held finger therefore keeps the speed set when it landed, even if it slides
            // across the middle of the screen.
            switch (touch.phase)
            {
                case TouchPhase.Began:

                    // Screen.width / 2 is integer division, so 1080 gives 540. A touch at exactly
                    // that x matches neither side and leaves the velocity as it was.
                    if (touch.position.x < Screen.width / 2)
                    {
                        rb.velocity = new Vector2(-moveSpeed, 0);

                    }

                    if (touch.position.x > Screen.width / 2)
                    {
                        rb.velocity = new Vector2(moveSpeed, 0);
                    }

                    break;

                case TouchPhase.Ended:
                    // Lifting the finger stops the player. A Canceled touch does not stop it,
                    // because only the Ended phase is handled.
                    rb.velocity = new Vector2(0, 0);
                    break;
            }

            // Facing is set on every frame that has a touch, not only on Began. Sliding across the
            // middle therefore turns the sprite 180° about y without changing its velocity.
            if (touch.position.x < Screen.width / 2)
            {
                transform.eulerAngles = new Vector3(0, 180f, 0);

            }

            if (touch.position.x > Screen.width / 2)
            {
                transform.eulerAngles = new Vector3(0, 0, 0);
            }
        }

        // Labels are rewritten every frame from score; concatenating with string.Empty just
        // converts the int to text.
        MyText.text = string.Empty + score;
        MyText1.text = string.Empty + score;
        HappyDavido.text = string.Empty + score;
        textAngryDavido.text = string.Empty + score;
        textDino.text = string.Empty + score;
        textChi.text = string.Empty + score;
        textIgwe.text = string.Empty + score;

        // Clamps x into ±screenHalfWidthInWorldUnits every frame, so with a bound of 2.3125 a
        // position of 3.0 becomes 2.3125. Assigning a Vector2 sets z to 0. The Rigidbody2D
        // velocity is untouched, so a held touch keeps pushing against the edge.
        transform.position = new Vector2(Mathf.Clamp(transform.position.x, -screenHalfWidthInWorldUnits, screenHalfWidthInWorldUnits), transform.position.y);

        if (transform.position.x < -screenHalfWidthInWorldUnits)
        {
            transform.position = new Vector2(-screenHalfWidthInWorldUnits, transform.position.y);
        }

        if (transform.position.x > screenHalfWidthInWorldUnits)
        {
            transform.position = new Vector2(screenHalfWidthInWorldUnits, transform.position.y);
        }
    }

    /// <summary>
    /// Only tags are compared, so a collider matches at most one of the three tag blocks. The
    /// high-score check at the end runs for every trigger, including untagged ones.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D triggerCollider)
    {
        if (triggerCollider.tag == "Falling Block")
        {
            // An event with no subscribers is null, and invoking it directly would throw.
            if (OnPlayerDeath1 != null)
            {
                OnPlayerDeath1();
            }

            // Destroy takes effect at the end of the frame, so the rest of this method still runs
            // and can read score.
            Destroy(gameObject);
            // The first three cases form an else-if chain: a score up to 30 shows gameOverDavido2,
            // 31–49 shows gameOverDino, and 50 or more shows gameOverDavido1.
            if (score <= 30)
            {
                // A GameOver1 must exist in the scene. With none, FindObjectOfType returns null
                // and this access throws. Each access repeats the scene search.
                FindObjectOfType<GameOver1>().gameOverDavido2.SetActive(true);
            }
            else if (score <= 49)
            {
                FindObjectOfType<GameOver1>().gameOverDino.SetActive(true);
            }
            else if (score >= 50)
            {
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(true);
            }

            // From here on the checks are independent ifs. Each one that matches turns its panel
            // on and the other three off, so the highest threshold reached decides. For example, a
            // score of 120 passes 50, 100 and 115 and ends on gameOverIgweTupac.
            if (score >= 100)
            {
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 115)
            {
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 130)
            {
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 145)
            {
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
            }

            if (score >= 165)
            {
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 180)
            {
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 200)
            {
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 215)
            {
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 230)
            {
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 250)
            {
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 270)
            {
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 290)
            {
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 310)
            {
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 330)
            {
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 345)
            {
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 365)
            {
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 385)
            {
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
            }

            if (score >= 400)
            {
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 415)
            {
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 430)
            {
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 445)
            {
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            if (score >= 460)
            {
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(false);
            }

            // Scores above 500 also end here, leaving only gameOverDavido1 active, because no
            // higher threshold is checked.
            if (score >= 500)
            {
                FindObjectOfType<GameOver1>().gameOverDavido1.SetActive(true);
                FindObjectOfType<GameOver1>().gameOverScreen.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverChefChi.SetActive(false);
                FindObjectOfType<GameOver1>().gameOverIgweTupac.SetActive(false);
            }

            // Every falling-block hit also hides the start screen.
            gameStartScreen.SetActive(false);
        }

        // A special banana adds 2 to score but nothing to statScore, and it skips the milestone
        // sounds below.
        if (triggerCollider.tag == "Special Banana")
        {
            score = score + 2;
            // chopBanana accumulates, and its running total is passed on every call. The first
            // special banana sends 2, the second sends 4 and the third sends 6.
            // GameManagerS.gameManagerS must be set.
            chopBanana = chopBanana + 2;
            GameManagerS.gameManagerS.Addmoney1(chopBanana);
        }

        // A normal banana adds 1 to both score and the static statScore.
        if (triggerCollider.tag == "Falling Banana")
        {
            score = score + 1;
            statScore = statScore + 1;
            // Milestones are compared with ==, so a sound plays only when a normal banana lands
            // the score exactly on a listed value. A special banana's +2 can step over a
            // milestone, for example taking 49 to 51 and skipping 50.
            if (score == 50)
            {
                 // Every milestone requests the same "Davido" sound from an AudioManager found in
                 // the scene; without one, this throws.
                 FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 100)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 500)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 1000)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 1500)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 2000)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 2500)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 3000)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 3500)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 4000)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 4500)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 5000)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 6000)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 7000)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 8000)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 9000)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
            if (score == 10000)
            {
                FindObjectOfType<AudioManager>().Play("Davido");
            }
        }

        // Runs after every trigger, including the fatal hit, so the final score is compared before
        // the destroyed object goes away. The stored value is read again on each call.
        if (score > PlayerPrefs.GetInt("HighScore", 0))
        {
            PlayerPrefs.SetInt("HighScore", score);
            // The six high-score labels show the new record at once instead of waiting for the
            // next Start.
            highScore.text = score.ToString();
            textAngryDavidoHigh.text = score.ToString();
            HappyDavidoHigh.text = score.ToString();
            textChiHigh.text = score.ToString();
            textDinoHigh.text = score.ToString();
            textIgweHigh.text = score.ToString();
        }
    }
}
