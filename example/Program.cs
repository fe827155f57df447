// Example: plays the Unity player's part (scenes, buttons, taps, 2D contacts, frames).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
    /// <summary>
    /// Sixty frames make one second, so in Run f / 60 counts seconds and f % 60 is the frame within
    /// a second.
    /// </summary>
    public const float dt = 1 / 60f;

    // Tagged objects move left; inactive ones are prefabs.
    static GameObject Make(string name, float x = 0, string tag = "", bool active = true)
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = new Vector3(x, 0);
        if (tag != "") g.AddComponent<ObjectMovement>().speed = -0.1f;
        g.SetActive(active);
        return g;
    }

    static T Add<T>(string name) where T : Component, new() => Make(name).AddComponent<T>();
    static Transform[] Points(params float[] xs) => xs.Select(x => Make("SpawnPoint", x).transform).ToArray();
    public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    static void Game()
    {
        var eggs = new[] { 1, 2, 3 }.Select(i => Make("Egg" + i, 0, "", false)).ToArray();
        foreach (var egg in eggs)
        {
            egg.AddComponent<Rigidbody2D>();
            egg.AddComponent<PlayerScript>();
            egg.AddComponent<EggRoll>().speed = 90;
        }
        Add<PlayerEnableScipt>("Eggs").Eggs = eggs;
        Make("Main Camera", -3).AddComponent<CompleteCameraController>().player = eggs;
        var fruit = Add<FruitSpawner>("FruitSpawner");
        fruit.fruit = Make("Fruit", 0, "Fruit", false);
        fruit.spawnPoints = Points(10, 12, 15);
        fruit.spawnTime = 2;
        var rocks = Add<RockSpawnScript>("RockSpawner");
        rocks.rocks = new[] { Make("Rock", 0, "Rock", false), Make("BigRock", 0, "Rock", false) };
        rocks.spawnPoints = Points(10, 13, 16);
        for (int x = -5; x <= 10; x += 5) Make("Ground", x, "Ground0");
        Make("GroundEnd", -10).AddComponent<SpawnScript>().Spawner = Make("GroundSpawner", 10);
        Add<Renderer>("Background").gameObject.AddComponent<Scrolling>().xVelocity = 0.1f;
    }

    // The egg choice after a frame; the ads object is made once.
    public static void Launch()
    {
        // Objects are static, so every Launch starts from an empty world; tests call it many
        // times.
        GameObject.all.Clear();
        SceneManager.scenes = new Action[] { () => {
            var select = Add<EggSelect>("EggSelect");
            select.sampleEgg = Add<SpriteRenderer>("SampleEgg");
            select.eggParticle = Add<ParticleSystem>("EggParticle");
        }, Game, () => {
            var menu = Add<GameOverMenu>("GameOverMenu");
            menu.scoreText = Add<Text>("Score");
            menu.highScoreText = Add<Text>("Best");
        } };
        SceneManager.LoadScene(0);
        Add<AdmobAdsScript>("AdmobAdsObject");
        // One frame runs Awake and Start of the first scene's scripts before any button is
        // pressed.
        Player.Frame(dt);
    }

    /// <summary>
    /// The bound -10 matches where Run hands ground pieces back to GroundEnd.
    /// </summary>
    public static int OnScreen(string tag) => GameObject.all.Count(g => g.activeSelf && g.tag == tag && g.transform.position.x > -10);
    public static void Touch(GameObject a, GameObject b) => a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });

    // Taps each second and once in the air; lands half a second later; until game over.
    static void Run(string name)
    {
        for (int f = 1; GameObject.Find("GameOverMenu") == null; f++)
        {
            // Taps at frames 0 and 15 of each second: the first jumps from the ground, the second
            // comes in the air.
            Input.tap = f % 60 == 0 || f % 60 == 15;
            Player.Frame(dt);
            var egg = GameObject.Find(name);
            // Half a second after each jump (frame 30) the egg is told it touches ground again.
            if (f % 60 == 30) egg.SendMessage("OnCollisionStay2D", null);
            if (f % 60 == 0)
                Console.WriteLine($"{f / 60}s: egg {egg.transform.rotation.eulerAngles.z:0}°, background {Find<Renderer>("Background").material.mainTextureOffset.x:0.0}, fruit {OnScreen("Fruit")}, rocks {OnScreen("Rock")}");
            // The list is copied first because a contact can destroy objects and shrink
            // GameObject.all.
            foreach (var g in GameObject.all.Where(g => g.activeSelf).ToArray())
            {
                float x = g.transform.position.x;
                // Ground that has scrolled to -10 is handed to GroundEnd as a contact.
                if (g.tag == "Ground0" && x <= -10) Touch(GameObject.Find("GroundEnd"), g);
                // A rock only hits a grounded egg, so a jump clears it; the egg sits at x 0.
                if ((g.tag == "Fruit" || g.tag == "Rock" && egg.GetComponent<PlayerScript>().isGrounded) && Math.Abs(x) < 0.5f) Touch(egg, g);
                // Stops sending contacts once one has destroyed the egg.
                if (!GameObject.all.Contains(egg)) break;
            }
        }
        // One more frame lets the game-over menu's Start fill in the score texts.
        Player.Frame(dt);
        Console.WriteLine(Find<Text>("Score").text + ", " + Find<Text>("Best").text);
    }

    // Presses the egg's buttons, then Play.
    public static void Choose(int egg)
    {
        var select = Find<EggSelect>("EggSelect");
        select.SetEggSprite(new Sprite());
        select.setPlayer(egg);
        select.playGame();
    }

    public static void Main(string[] args)
    {
        // The egg number picks Egg1 to Egg3; it defaults to 1.
        int egg = args.Length > 0 ? int.Parse(args[0]) : 1;
        Launch();
        Choose(egg);
        Run("Egg" + egg);
        Find<GameOverMenu>("GameOverMenu").retryGame();
        Run("Egg" + egg);
        Find<GameOverMenu>("GameOverMenu").loadMainMenu();
    }
}
