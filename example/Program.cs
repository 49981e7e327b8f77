// The host's part: what Unity and the editor's two scenes would do, and no more. It builds the scenes with the
// game's classes, turns typed commands into button presses and taps, runs frames and prints the screen as text.
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static readonly Dictionary<string, Action> buttons = new Dictionary<string, Action>();
    static readonly string[] panels = { "canvasSS", "canvasFalse", "canvasHintReward", "canvasGuide" };

    public static void Main(string[] args)
    {
        Console.WriteLine(Start(args.Length > 0 ? args[0] : "playerprefs.txt"));
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Command(line));
    }

    // Starts the game with the progress stored in prefsFile and returns the first screen.
    public static string Start(string prefsFile)
    {
        Engine.Reset();
        PlayerPrefs.Load(prefsFile);
        Screen.width = 1080;
        Screen.height = 1920;
        SceneManager.scenes["StartScene"] = StartScene;
        SceneManager.scenes["GameScene"] = GameScene;
        SceneManager.LoadScene("StartScene");
        return RunFrames();
    }

    // "press NAME" presses a shown button; "tap NAME" touches the screen at the centre of a shown object.
    public static string Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GameObject target = words.Length == 2 ? GameObject.Find(words[1]) : null;
        if (target == null || !(words[0] == "tap" || words[0] == "press" && buttons.ContainsKey(target.name)))
            return "unknown command or name: " + line + " (press BUTTON or tap OBJECT, as the screen shows them)";
        if (words[0] == "press") buttons[target.name]();
        else
        {
            Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
            Input.mouseButtonDown = true;
        }
        return RunFrames();
    }

    static void StartScene()
    {
        Button(null, "BtnPlay", new GameObject("StartController").AddComponent<StartController>().BtnPlay);
        var audio = new GameObject("AudioPlay");
        audio.AddComponent<AudioSource>();
        var play = audio.AddComponent<AudioPlay>();
        play.clickClip = new AudioClip { name = "click" };
        play.rightClip = new AudioClip { name = "right" };
        play.wrongClip = new AudioClip { name = "wrong" };
        new GameObject("Ads").AddComponent<Ads>();
        new GameObject("RewardAds").AddComponent<RewardAds>();
    }

    static void GameScene()
    {
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        var canvas = new GameObject("Canvas");
        canvas.AddComponent<RectTransform>().rect = new Rect { width = 720, height = 1280 };
        GameObject Child(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.parent = parent.transform;
            return child;
        }
        GameObject Panel(string name)
        {
            GameObject panel = Child(canvas, name);
            panel.SetActive(false);
            return panel;
        }
        // Prefabs are not in the scene: they wait under an inactive object, and their clones are active.
        var prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        GameObject Prefab(string name, bool letter)
        {
            GameObject prefab = Child(prefabs, name);
            prefab.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name, rect = new Rect { width = 100, height = 100 } };
            if (letter)
            {
                prefab.AddComponent<BoxCollider2D>();
                Child(prefab, "Text").AddComponent<TextMeshPro>();
            }
            return prefab;
        }

        var game = new GameObject("GameController").AddComponent<GameController>();
        game.canvas = canvas;
        game.txtLevel = Child(canvas, "txtLevel").AddComponent<Text>();
        game.txtHint = Child(canvas, "txtHint").AddComponent<Text>();
        game.canvasSS = Panel("canvasSS");
        game.canvasFalse = Panel("canvasFalse");
        game.canvasHintReward = Panel("canvasHintReward");
        game.canvasGuide = Panel("canvasGuide");
        game.bgLetter = Prefab("bgLetter", true);
        game.bgOptLetter = Prefab("bgOptLetter", true);
        game.centerImgPrefab = Prefab("centerImg", false);
        game.bgPrefab = Prefab("bg", false);
        game.borderPrefab = Prefab("border", false);
        game.borderImgPrefab = Prefab("borderImg", false);
        game.texAsset = Resources.Load<TextAsset>("levels");

        Button(canvas, "BtnHints", game.BtnHints);
        Button(canvas, "BtnClearAll", game.BtnClearAll);
        Button(canvas, "BtnRate", game.BtnRate);
        Button(canvas, "BtnTest", game.BtnTest);
        Button(canvas, "BtnWatchRequest", game.BtnWatchRequest);
        Button(game.canvasSS, "BtnNext", game.BtnNext);
        Button(game.canvasFalse, "BtnContinue", game.BtnContinue);
        Button(game.canvasHintReward, "BtnWatchVideo", game.BtnWatchVideo);
        Button(game.canvasHintReward, "BtnClose", game.BtnClose);
        Button(game.canvasGuide, "BtnGotIt", game.BtnGotIt);
    }

    // A button answers while its object, and the panel it lies on, are shown.
    static void Button(GameObject panel, string name, Action onClick)
    {
        new GameObject(name).transform.parent = panel?.transform;
        buttons[name] = onClick;
    }

    static string RunFrames()
    {
        for (int i = 0; i < 120; i++) Engine.Frame(1 / 60f);
        return Show();
    }

    // The screen as text: level and hints, picture, letter boxes in order with the focused one in brackets, the
    // tiles still shown, open panels and the buttons that answer.
    static string Show()
    {
        string Line(string head, IEnumerable<string> items) => items.Any() ? head + string.Join(" ", items) + "\n" : "";
        BoxCollider2D[] letters = UnityEngine.Object.FindObjectsOfType<BoxCollider2D>();
        GameObject focus = GameObject.Find("border(Clone)");
        bool Focused(Vector3 p) => focus != null && p.x == focus.transform.position.x && p.y == focus.transform.position.y;
        return Line("", new[] { "txtLevel", "txtHint" }.Select(t => GameObject.Find(t)?.GetComponent<Text>().text).Where(t => t != null))
            + Line("picture: ", new[] { GameObject.Find("centerImg(Clone)") }.Where(g => g != null).Select(g => g.GetComponent<SpriteRenderer>().sprite?.name))
            + Line("boxes: ", letters.Where(l => l.name.Split('_').Length == 2).OrderBy(l => int.Parse(l.name.Split('_')[1]))
                .Select(l => Focused(l.transform.position) ? "[" + l.name + "]" : l.name))
            + Line("tiles: ", letters.Where(l => l.name.Split('_').Length == 3).Select(l => l.name))
            + Line("panel: ", panels.Where(p => GameObject.Find(p) != null))
            + Line("buttons: ", buttons.Keys.Where(b => GameObject.Find(b) != null));
    }
}
