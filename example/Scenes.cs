// The host's part: builds the four scenes in code, as their scene files would, and registers them
// by build index with the Unity stand-in. Sprites and clips are blank placeholders.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code and registers the four builders by build index, so loading
/// an index runs its builder before the engine wakes the new scripts. Small helpers make named UI
/// objects, clickable buttons, box colliders sized by their scale, and scripts with a sound source
/// beside them. The game scene ties these together. It has two ball prefabs kept out of the live
/// scene, a ring of counter triggers, four paddles on a controller layer, corner walls on a
/// blocking layer and burn lines behind the paddles. The touch and mouse controllers are handed the
/// same paddles and masks. Object names matter, because buttons and texts are found by name.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Layer numbers that the controllers receive as bit masks (1 &lt;&lt; 8 = 256, 1 &lt;&lt; 9 =
    /// 512); Linecast only tests colliders whose layer bit is set in the mask it is given.
    /// </summary>
    public const int ControllerLayer = 8, BlockingLayer = 9;

    /// <summary>
    /// The key is the build index: Program loads 0 first, and the game scene's Play again and Menu
    /// buttons pass 1 and 0 to changeScene.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene(0, Menu);
        Engine.RegisterScene(1, Game);
        Engine.RegisterScene(2, BestScores);
        Engine.RegisterScene(3, HowToPlay);
    }

    /// <summary>
    /// Each UI element is its own object with the name given; GameObject.Find matches that exact
    /// name on active objects, which is how Program clicks buttons and reads texts.
    /// </summary>
    private static T Ui<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    private static Button Button(string name, UnityAction onClick)
    {
        var button = Ui<Button>(name);
        button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// The collider box is the object's position and scale, so width and height go into localScale;
    /// Box("Counter", 0, 2, 4, 0.1f, true) spans x -2 to 2 and y 1.95 to 2.05. A pair sends trigger
    /// messages only when one of its boxes is a trigger and one has a body.
    /// </summary>
    private static GameObject Box(string name, float x, float y, float width, float height, bool trigger)
    {
        var box = new GameObject(name);
        box.transform.position = new Vector3(x, y);
        box.transform.localScale = new Vector3(width, height, 1);
        box.AddComponent<BoxCollider2D>().isTrigger = trigger;
        return box;
    }

    /// <summary>
    /// The AudioSource goes onto the same object first, so a GetComponent&lt;AudioSource&gt;() in
    /// the script finds it by the time the engine wakes the script.
    /// </summary>
    private static T WithSound<T>(GameObject owner) where T : Component, new()
    {
        owner.AddComponent<AudioSource>();
        return owner.AddComponent<T>();
    }

    public static void Menu()
    {
        var manager = Ui<SceneManagerr>("SceneManager");
        // Program clicks these by name, built from its argument with the first letter raised
        // ("medium" becomes "Medium"); each button passes the lower-case word on to sceneChange.
        manager.easyButton = Button("Easy", () => manager.sceneChange("easy")).transform;
        manager.mediumButton = Button("Medium", () => manager.sceneChange("medium")).transform;
        manager.hardButton = Button("Hard", () => manager.sceneChange("hard")).transform;
        manager.im = Ui<Image>("EasyImage");
        manager.im2 = Ui<Image>("MediumImage");
        manager.im3 = Ui<Image>("HardImage");
        Button("Play", manager.clickedPlayButton);
        Button("High scores", manager.highScore);
        Button("How to play", manager.howToPlay);
        Button("Quit", manager.quitGame);
        Ui<AdsScript>("Ads");
        Ui<GameCounter>("GameCounter");
        // A body with no collider: it moves by its velocity but never forms a trigger pair.
        var ball = new GameObject("MenuBall");
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<TopMenu>();
    }

    /// <summary>A ball prefab: a body with a collider and a child trigger that tells contacts.</summary>
    private static GameObject Ball(string tag, Sprite sprite, AudioClip contactClip)
    {
        // The 0.3 body box is solid; layer 12 is in neither controller mask.
        var ball = Box("Top", 0, 0, 0.3f, 0.3f, false);
        ball.tag = tag;
        ball.layer = 12;
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<SpriteRenderer>().sprite = sprite;
        ball.AddComponent<BallScript>();
        // The 0.4 trigger child is larger than the 0.3 body, so it overlaps other boxes first; its
        // attachedRigidbody climbs to the ball's body, so its pair with that body box is skipped
        // as one body.
        var contact = Box("TopCarpisma", 0, 0, 0.4f, 0.4f, true);
        contact.transform.parent = ball.transform;
        WithSound<topCarpisma>(contact).topCarpismaClip = contactClip;
        // Taking the ball and its child out of the object list keeps the prefab from moving or
        // waking; the copies Instantiate makes are new objects that do join the list.
        return Engine.Prefab(ball);
    }

    public static void Game()
    {
        var game = Ui<GameManager>("GameManager");
        // Both ball prefabs share this one clip.
        var contactClip = new AudioClip { name = "topCarpisma" };
        game.topSprite = new Sprite { name = "top" };
        game.Top = Ball("Top", game.topSprite, contactClip);
        // The second ball differs from Top only in its tag and sprite.
        game.TopYalanci = Ball("Top(Yalancı)", new Sprite { name = "topYalanci" }, contactClip);
        game.okSprite = new[] { new Sprite { name = "ok" }, new Sprite { name = "okDonen" } };
        game.ok = Ui<SpriteRenderer>("Ok").transform;
        game.ok.position = new Vector3(0, 1.2f);
        game.ortaEngelSprite = new Sprite { name = "ortaEngel" };
        game.ortaEngel = new GameObject("OrtaEngel");
        game.ortaEngel.AddComponent<SpriteRenderer>().sprite = game.ortaEngelSprite;
        // Setting the parent keeps the world position, so the 0.6 blocker stays at the origin
        // under OrtaEngel.
        Box("OrtaEngelBlocker", 0, 0, 0.6f, 0.6f, true).transform.parent = game.ortaEngel.transform;

        game.scoreText = Ui<Text>("ScoreText");
        game.gameScoreText = Ui<Text>("GameScoreText");
        game.pauseBreakCounter = Ui<Text>("PauseBreakCounter");
        game.pauseBreak = Button("Resume", game.gameStarted);
        // Index 1 rebuilds this same game scene; index 0 is the menu.
        game.playAgain = Button("Play again", () => game.changeScene(1));
        game.menu = Button("Menu", () => game.changeScene(0));
        game.playAgainBack = Ui<Image>("PlayAgainBack");
        game.menuBack = Ui<Image>("MenuBack");
        game.scoreLabel = Ui<Image>("ScoreLabel");
        game.scoreLabelBackground = Ui<Image>("ScoreLabelBackground");
        game.soundSlider = Ui<Slider>("SoundSlider");
        Button("Pause", game.pause);
        Button("Sound", game.soundButton);
        Button("Back", game.back);

        // Counters in a ring 2 from the origin, which every ball leaving the middle crosses.
        var counterClip = new AudioClip { name = "counter" };
        // Each side is 4 long and 0.1 thick; the first spans x -2 to 2 at y 2, so the four meet at
        // the corners (±2, ±2).
        foreach (var (x, y, width, height) in new (float, float, float, float)[] { (0, 2, 4, 0.1f), (0, -2, 4, 0.1f), (2, 0, 0.1f, 4), (-2, 0, 0.1f, 4) })
            WithSound<CounterScript>(Box("Counter", x, y, width, height, true)).normalTopClip = counterClip;

        var racketClip = new AudioClip { name = "racket" };
        var rackets = new Transform[4];
        // tags[i] goes with places[i] and rackets[i]: 0 at x -2.6, 1 at x 2.6, 2 at y 4.6, 3 at y
        // -4.6; the controllers take the paddles in that order.
        string[] tags = { "RacketSol", "RacketSag", "RacketUst", "RacketAlt" };
        var places = new (float, float, float, float)[] { (-2.6f, 0, 0.2f, 2.19f), (2.6f, 0, 0.2f, 2.19f), (0, 4.6f, 2.19f, 0.2f), (0, -4.6f, 2.19f, 0.2f) };
        for (int i = 0; i < 4; i++)
        {
            var (x, y, width, height) = places[i];
            // Paddles are triggers with no body, so they report contacts only with boxes that have
            // one, such as the balls.
            var racket = Box(tags[i], x, y, width, height, true);
            racket.tag = tags[i];
            // The controller mask given below selects this layer.
            racket.layer = ControllerLayer;
            WithSound<SoundScript>(racket).clipCarpisma = racketClip;
            rackets[i] = racket.transform;
        }
        // Walls at the corners, where the paddles stop.
        foreach (var (x, y) in new[] { (-2.6f, -4.6f), (-2.6f, 4.6f), (2.6f, -4.6f), (2.6f, 4.6f) })
            Box("Wall", x, y, 0.4f, 0.4f, false).layer = BlockingLayer;
        // Burn lines behind the paddles close the field.
        foreach (var (x, y, width, height) in new (float, float, float, float)[] { (-3.2f, 0, 0.2f, 10.8f), (3.2f, 0, 0.2f, 10.8f), (0, 5.2f, 6.6f, 0.2f), (0, -5.2f, 6.6f, 0.2f) })
            Box("YanmaCizgisi", x, y, width, height, true).AddComponent<YanmaÇizgisi>();

        // Both controllers get the same four paddles and the same masks, built as bits from the
        // layer numbers, so either one acts on the same paddles.
        var touch = Ui<TouchScriptImproved>("TouchController");
        (touch.racketSol, touch.racketSag, touch.racketUst, touch.racketAlt) = (rackets[0], rackets[1], rackets[2], rackets[3]);
        (touch.controller, touch.blockingLayer) = (1 << ControllerLayer, 1 << BlockingLayer);
        var mouse = Ui<MouseScript>("MouseController");
        (mouse.racketSol, mouse.racketSag, mouse.racketUst, mouse.racketAlt) = (rackets[0], rackets[1], rackets[2], rackets[3]);
        (mouse.controller, mouse.blockingLayer) = (1 << ControllerLayer, 1 << BlockingLayer);
        game.touchController = touch.gameObject;
        game.mouseController = mouse.gameObject;
    }

    private static void BackButton()
    {
        // The Back object carries both the script and the button, whose click calls
        // backToMenuScene; the best-scores scene and the how-to-play scene each build one.
        var instructions = Ui<Instructions>("Back");
        instructions.gameObject.AddComponent<Button>().onClick.AddListener(instructions.backToMenuScene);
    }

    public static void BestScores()
    {
        // Program reads these three texts by name after opening this scene.
        var highScore = Ui<HighScore>("HighScore");
        highScore.easyScore = Ui<Text>("EasyScore");
        highScore.mediumScore = Ui<Text>("MediumScore");
        highScore.hardScore = Ui<Text>("HardScore");
        BackButton();
    }

    public static void HowToPlay() => BackButton();
}
