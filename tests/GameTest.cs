using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static and shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test on a clean stand-in with the example's scenes, and keeps what the game prints.</summary>
public abstract class GameTest : IDisposable
{
    private readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Engine.Reset();
        Scenes.Register();
        Console.SetOut(output);
    }

    public void Dispose() => Console.SetOut(console);

    protected static void Click(string name) => Program.Click(name);

    protected static GameObject Find(string name) => GameObject.Find(name);

    /// <summary>Loads the menu, clicks Play and the difficulty's button, and runs the game scene's first frame.</summary>
    protected static GameManager Play(string difficulty)
    {
        SceneManager.LoadScene(0);
        Engine.RunFrame();
        Click("Play");
        Click(difficulty);
        Engine.RunFrame();
        return GameManager.instance;
    }

    /// <summary>Turns the burn lines' colliders off or on, so balls that fly out are kept or lost.</summary>
    protected static void BurnLines(bool on)
    {
        foreach (var line in Object.FindObjectsOfType<YanmaÇizgisi>())
            line.GetComponent<Collider2D>().enabled = on;
    }

    protected static Rigidbody2D Body(GameObject ball) => ball.GetComponent<Rigidbody2D>();

    protected static void Place(GameObject ball, float x, float y)
    {
        ball.transform.position = new Vector3(x, y);
        Body(ball).velocity = Vector2.zero;
        Engine.RunFrame();
    }

    protected static void RunUntilGameOver()
    {
        for (int frame = 0; frame < 3000 && !GameManager.instance.gameOver; frame++)
            Engine.RunFrame();
    }
}
