// The host's run: loads the menu, plays one round of the difficulty given (easy when none is), shows
// the best scores and quits.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Click(string name) => GameObject.Find(name).GetComponent<Button>().onClick.Invoke();

    public static void Main(string[] args)
    {
        string difficulty = args.Length > 0 ? args[0] : "easy";
        Application.quitting += () => Environment.Exit(0);
        Scenes.Register();
        SceneManager.LoadScene(0);
        Engine.RunFrame();
        Click("Play");
        Click(char.ToUpper(difficulty[0]) + difficulty.Substring(1));
        for (int frame = 0; frame < 3000 && !GameManager.instance.gameOver; frame++)
            Engine.RunFrame();
        Console.WriteLine(GameManager.instance.scoreText.text);
        Click("Menu");
        Engine.RunFrame();
        Click("High scores");
        Engine.RunFrame();
        foreach (var text in new[] { "EasyScore", "MediumScore", "HardScore" })
            Console.WriteLine(GameObject.Find(text).GetComponent<Text>().text);
        Click("Back");
        Engine.RunFrame();
        Click("Quit");
    }
}
