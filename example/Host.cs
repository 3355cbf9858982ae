// The host's part, which Unity plays in the game: it builds the scenes from the real classes, wires
// their objects as the editor would, delivers Awake, Start, Update and OnTriggerEnter2D, and feeds
// frames, touches and contacts from commands typed one a line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host
{
    const float frameTime = 1f / 60f;
    const string usage = "commands: pick N, play, touch X, release, frames N, banana, special, block, pause, unpause";

    static readonly List<GameObject> built = new List<GameObject>();

    public static void Main()
    {
        Start();
        Console.WriteLine(Status());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(line));
        }
    }

    /// <summary>
    /// Screen 1080 × 1920, and the "Menu" scene loaded and active.
    /// </summary>
    public static void Start()
    {
        Screen.width = 1080;
        Screen.height = 1920;
        SceneManager.sceneLoaded -= Build;
        SceneManager.sceneLoaded += Build;
        // A run starts with no object kept from an earlier one.
        if (GameManagerS.gameManagerS != null)
        {
            Object.Destroy(GameManagerS.gameManagerS.gameObject);
        }
        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// Runs one command and returns the status line, or the usage for an unknown command.
    /// </summary>
    public static string Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length == 2 ? words[1] : null;
        switch (words.FirstOrDefault())
        {
            case "pick" when int.TryParse(argument, out int id):
                GameManagerS.gameManagerS.currentThotID = id;
                Object.FindObjectOfType<CharacterSwitch>()?.SwitchThot();
                break;
            case "play":
                Object.FindObjectOfType<TapEndless>().StartGame();
                break;
            case "touch" when float.TryParse(argument, out float x):
                Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(x, Screen.height / 2) } };
                Frames(1);
                break;
            case "release":
                if (Input.touchCount > 0)
                {
                    Input.touches[0].phase = TouchPhase.Ended;
                }
                Frames(1);
                break;
            case "frames" when int.TryParse(argument, out int count):
                Frames(count);
                break;
            case "banana":
                Contact("Falling Banana");
                break;
            case "special":
                Contact("Special Banana");
                break;
            case "block":
                Contact("Falling Block");
                break;
            case "pause":
                Time.timeScale = 0;
                break;
            case "unpause":
                Object.FindObjectOfType<PlayerController1>()?.UnPauseGameBitch();
                break;
            default:
                return usage;
        }
        return Status();
    }

    /// <summary>
    /// What the player would see, and what the game computes.
    /// </summary>
    public static string Status()
    {
        PlayerController1 player = Object.FindObjectOfType<PlayerController1>();
        AudioManager audioManager = Object.FindObjectOfType<AudioManager>();
        string playerState = "-";
        if (player != null)
        {
            playerState = string.Format("x {0} facing {1} velocity {2}", player.transform.position.x,
                player.transform.eulerAngles.y == 180 ? "left" : "right", player.GetComponent<Rigidbody2D>().velocity.x);
        }
        else if (SceneManager.GetActiveScene().name == "Endless")
        {
            playerState = "gone";
        }
        return string.Join(" | ",
            "scene " + SceneManager.GetActiveScene().name,
            "character " + Shown(Object.FindObjectOfType<CharacterSwitch>()),
            "player " + playerState,
            "score " + GameObject.Find("MyText")?.GetComponent<Text>().text,
            "high score " + GameObject.Find("highScore")?.GetComponent<Text>().text,
            "statScore " + PlayerController1.statScore,
            "game over " + Shown(Object.FindObjectOfType<GameOver1>()),
            "start screen " + (GameObject.Find("gameStartScreen") != null ? "shown" : "hidden"),
            "money " + GameManagerS.gameManagerS.money,
            "Davido " + (audioManager != null && audioManager.sounds[0].isPlaying ? "played" : "not played"),
            "timeScale " + Time.timeScale,
            string.Format("difficulty {0:0.#######} {1:0.#######} {2:0.#######}",
                Difficulty.GetDifficultyPercent(), Difficulty1.GetDifficultyPercent(), Difficulty3.GetDifficultyPercent()));
    }

    /// <summary>
    /// The names of the owner's GameObject fields whose objects show, or "-".
    /// </summary>
    public static string Shown(Component owner)
    {
        IEnumerable<string> names = owner == null ? Enumerable.Empty<string>() : owner.GetType().GetFields()
            .Where(field => field.FieldType == typeof(GameObject) && ((GameObject)field.GetValue(owner)).activeSelf)
            .Select(field => field.Name);
        return names.Any() ? string.Join(" ", names) : "-";
    }

    /// <summary>
    /// Frames of 1/60 s: physics moves each body, the level time advances, then each Update runs.
    /// A touch that began is held; one that ended is gone.
    /// </summary>
    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            float deltaTime = frameTime * Time.timeScale;
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                Vector3 position = body.transform.position;
                body.transform.position = new Vector3(position.x + body.velocity.x * deltaTime, position.y + body.velocity.y * deltaTime, position.z);
            }
            Time.timeSinceLevelLoad += deltaTime;
            foreach (GameObject gameObject in Object.FindObjectsOfType<GameObject>())
            {
                gameObject.SendMessage("Update");
            }
            Input.touches = Input.touches.Where(touch => touch.phase != TouchPhase.Ended)
                .Select(touch => new Touch { phase = TouchPhase.Stationary, position = touch.position }).ToArray();
        }
    }

    /// <summary>
    /// The player's trigger contact with a new object of that tag, which then goes.
    /// </summary>
    static void Contact(string tag)
    {
        GameObject falling = new GameObject(tag) { tag = tag };
        PlayerController1 player = Object.FindObjectOfType<PlayerController1>();
        if (player != null)
        {
            player.gameObject.SendMessage("OnTriggerEnter2D", falling.AddComponent<Collider2D>());
        }
        Object.Destroy(falling);
    }

    /// <summary>
    /// Builds a loaded scene's objects, then gives each Awake and then Start.
    /// </summary>
    static void Build(Scene scene)
    {
        if (scene.name == "Menu")
        {
            Make<GameManagerS>("GameManagerS");
            Make<TapEndless>("TapEndless");
        }
        else if (scene.name == "Endless")
        {
            Make<Camera>("Main Camera").orthographicSize = 5;
            PlayerController1 player = Make<PlayerController1>("Player");
            player.gameObject.AddComponent<Rigidbody2D>();
            Wire(player, typeof(Text), name => Make<Text>(name));
            Wire(player, typeof(GameObject), name => Make(name));
            Wire(Make<GameOver1>("GameOver"), typeof(GameObject), name => Make(name, false));
            AudioSource davido = Make<AudioSource>("Davido");
            davido.clip = new AudioClip { name = "Davido" };
            Make<AudioManager>("AudioManager").sounds = new[] { davido };
            Wire(Make<CharacterSwitch>("CharacterSwitch"), typeof(GameObject), name => Make(name));
            Make<TapEndless>("TapEndless");
        }
        foreach (GameObject gameObject in built)
        {
            gameObject.SendMessage("Awake");
        }
        foreach (GameObject gameObject in built)
        {
            gameObject.SendMessage("Start");
        }
        built.Clear();
    }

    static GameObject Make(string name, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(active);
        built.Add(gameObject);
        return gameObject;
    }

    static T Make<T>(string name) where T : Component, new()
    {
        return Make(name).AddComponent<T>();
    }

    /// <summary>
    /// Sets each public field of that type on the owner to an object named after the field.
    /// </summary>
    static void Wire(Component owner, Type type, Func<string, object> make)
    {
        foreach (FieldInfo field in owner.GetType().GetFields().Where(field => field.FieldType == type))
        {
            field.SetValue(owner, make(field.Name));
        }
    }
}
