using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static UnityEngine.Object;

public static class Game
{
    /// <summary>
    /// The position in this list is the build index: Load(0) builds the menu, Load(1) the level
    /// whose exit is tagged NextLevel, and Load(2) the one tagged NextLevel2.
    /// </summary>
    static Game() => Host.buildOrder.AddRange(new (string, Action)[] { ("Menu", Menu), ("Level1", () => Level("NextLevel")), ("Level2", () => Level("NextLevel2")) });

    public static void Main()
    {
        Load(0);
        for (string line; !Host.quit && (line = Console.ReadLine()) != null;)
            Console.WriteLine(Run(line));
    }

    public static void Load(int scene)
    {
        // LoadScene only records the index, and the scene is rebuilt at the end of the step that
        // follows, so the new scene exists but none of its behaviours has had Start yet.
        SceneManager.LoadScene(scene);
        Host.Step();
    }

    public static string Run(string command)
    {
        // Appending " 1" guarantees a second word, so "jump" runs one step while "right 10" splits
        // into right, 10, 1 and runs ten.
        string[] words = (command + " 1").Split();
        Input.horizontal = words[0] == "right" ? 1 : words[0] == "left" ? -1 : 0;
        // Host.Step clears keyDown after each step, so a jump counts only in the first step of the
        // command.
        Input.keyDown = words[0] == "jump" ? KeyCode.Space : KeyCode.None;
        if (words[0] == "click")
            Host.Send(FindObjectOfType<menuManager>(), words[1]);
        for (int i = int.TryParse(words[1], out int n) ? n : 1; i > 0; i--)
            Host.Step();
        var player = FindObjectOfType<GameManager>()?.playerContoller;
        // When no active object is named MenuScreen this prints the literal InGameScreen; it never
        // looks up the InGameScreen object.
        return $"{SceneManager.GetActiveScene().name} | time {Time.timeScale} | {GameObject.Find("MenuScreen")?.name ?? "InGameScreen"}"
            + (player != null ? $" | {Show(player)} {(!player.gameObject.activeSelf ? "hidden" : player.isGrounded ? "grounded" : "in the air")}"
                + $" | camera {Show(FindObjectOfType<camera>())} | {player.gameManager.Score.text}" : "");
    }

    static string Show(Component c) => FormattableString.Invariant($"({c.transform.position.x:F2}, {c.transform.position.y:F2})");

    /// <summary>
    /// The default y of 0.5 and height of 1 put a box's bottom at y 0, which is the top of the
    /// ground built in Level.
    /// </summary>
    static GameObject Box(string name, float x, string tag = null, float y = 0.5f, float width = 1, float height = 1, bool trigger = true)
    {
        var box = new GameObject(name) { tag = tag };
        box.transform.position = new Vector3(x, y, 0);
        var collider = box.AddComponent<Collider2D>();
        (collider.size, collider.isTrigger) = (new Vector2(width, height), trigger);
        return box;
    }

    static void Menu()
    {
        var menu = new GameObject("Menu").AddComponent<menuManager>();
        (menu.inGameScreen, menu.menuScreen) = (new GameObject("InGameScreen"), new GameObject("MenuScreen"));
        menu.menuScreen.SetActive(false);
    }

    static void Level(string exit)
    {
        // AddComponent runs Awake at once, so fields assigned on the lines after it are only set
        // by Start.
        var gameManager = new GameObject("GameManager").AddComponent<GameManager>();
        (gameManager.respownDelay, gameManager.Score) = (1, gameManager.gameObject.AddComponent<Text>());
        Box("Ground", 15, "zemin", -0.5f, 50, trigger: false);
        var player = Box("Player", 0, "Player", trigger: false);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<playerContoller>().gameManager = gameManager;
        // Its position is set before it gets a parent, and parenting keeps localPosition, so (0,
        // -0.65) becomes an offset: with the player at y 0.5 the box spans y -0.25 to -0.05 and
        // overlaps the ground top.
        Box("ayak2", 0, null, -0.65f, 0.8f, 0.2f).AddComponent<ayak>().transform.parent = player.transform;
        Box("Coin", 3).AddComponent<coin>().gold = 10;
        Box("Coin", 5).AddComponent<coin>().gold = 25;
        var flag = Box("Flag", 8, "CheckPoint").AddComponent<checkPoint>();
        (flag.blueFlag, flag.whiteFlag) = (new Sprite(), new Sprite());
        flag.gameObject.AddComponent<SpriteRenderer>().sprite = flag.blueFlag;
        Box("Spikes", 11, "dead");
        var bomb = Box("Bomb", -4);
        bomb.AddComponent<bomb>().animator = bomb.AddComponent<Animator>();
        Box("Exit", 16, exit);
        var camera = new GameObject("Main Camera").AddComponent<camera>();
        (camera.target, camera.cameraSpeed, camera.transform.position) = (player.transform, 0.1f, new Vector3(0, 0.5f, -10));
        var light = new GameObject("Light").AddComponent<playerLight>();
        (light.target, light.lightSpeed) = (player.transform, 0.2f);
        Menu();
    }
}
