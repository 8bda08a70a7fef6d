// The host's part: builds the scenes' objects as their scene files would, feeds the player's input,
// runs frames through the engine stand-in and prints what the scene shows. One input a line.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

Scenes.LoadGame();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (words[0])
        {
            case "piece":
                Transform piece = Scenes.Piece(words[1], Scenes.Number(words[2]), words.Length > 3 && words[3] == "first");
                for (int i = 0; i < piece.childCount; i++)
                    Console.WriteLine(Scenes.Describe(piece.GetChild(i)));
                break;
            case "score":
                GameController.instance.score = int.Parse(words[1], CultureInfo.InvariantCulture);
                break;
            case "tap":
                Console.WriteLine("special object z " + Scenes.Tap(Scenes.Number(words[1]), Scenes.Number(words[2])));
                break;
            case "settings":
                Scenes.LoadSettings();
                Scenes.PrintSettings();
                break;
            case "click":
                Scenes.Click(words[1]);
                Scenes.PrintSettings();
                break;
            default:
                throw new FormatException();
        }
    }
    catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
    {
        Console.WriteLine("cannot read \"" + line + "\": " + Scenes.Usage);
    }
}

/// <summary>The scenes as their scene files would build them, and the player's part.</summary>
public static class Scenes
{
    public const string Usage = "piece normal|crazy|bigcube Z [first], score N, tap X Y, settings, " +
                                "click rate|back|signIn|music|sound|coins";
    public static SpecialObjectRotation special;
    public static Settings settings;

    /// <summary>The game scene: the persistent MainClass and Purchaser, GameController, the special object.</summary>
    public static void LoadGame()
    {
        Engine.Reset();
        var persistent = new GameObject("MainClass");
        persistent.AddComponent<MainClass>();
        persistent.AddComponent<Purchaser>();
        new GameObject("GameController").AddComponent<GameController>();
        special = new GameObject("SpecialObject").AddComponent<SpecialObjectRotation>();
        special.speed = 5;
    }

    /// <summary>A track piece at z with its mode's spawner; one frame runs the spawner's Start.</summary>
    public static Transform Piece(string mode, float z, bool first)
    {
        var piece = new GameObject("Ground");
        piece.transform.position = new Vector3(0, 0, z);
        MonoBehaviour spawner = mode switch
        {
            "normal" => piece.AddComponent<SpawnObstacles>(),
            "crazy" => piece.AddComponent<SpawnObstaclesCrazy>(),
            "bigcube" => piece.AddComponent<SpawnObstaclesBigCube>(),
            _ => throw new ArgumentException(mode),
        };
        // The scene file gives every prefab field a blank placeholder named after it, and the gap.
        foreach (var field in spawner.GetType().GetFields())
            field.SetValue(spawner, field.Name == "firstGround" ? first
                : field.Name == "gap" ? Convert.ChangeType(mode == "bigcube" ? 10 : 5, field.FieldType)
                : new GameObject(field.Name));
        Engine.Frame();
        return piece.transform;
    }

    /// <summary>A press at x, y for one frame, then frames until the flip settles; the z angle after.</summary>
    public static int Tap(float x, float y)
    {
        Engine.Frame(new Vector3(x, y, 0));
        Engine.Settle();
        return ZAngle(special.transform);
    }

    /// <summary>The Settings scene beside the persistent objects; one frame runs its Start.</summary>
    public static Settings LoadSettings()
    {
        var screen = new GameObject("Settings");
        settings = screen.AddComponent<Settings>();
        settings.rate = Button("Rate");
        settings.back = Button("Back");
        settings.signIn = Button("Sign In");
        settings.music = Button("Music");
        settings.sound = Button("Sound");
        settings.coins = Button("Coins");
        settings.signedInText = Label(settings.signIn);
        settings.coinsAll = new GameObject("CoinsAll").AddComponent<Text>();
        settings.cam = new GameObject("Main Camera").AddComponent<Camera>();
        settings.audios = screen.AddComponent<AudioSource>();
        settings.audios.clip = AudioClip.Create("click", 4410, 1, 44100, false);
        Engine.Frame();
        return settings;
    }

    /// <summary>Clicks the button and runs frames until its wait is over.</summary>
    public static void Click(string button)
    {
        if (settings == null)
            throw new ArgumentException("no Settings scene");
        Button clicked = button switch
        {
            "rate" => settings.rate,
            "back" => settings.back,
            "signIn" => settings.signIn,
            "music" => settings.music,
            "sound" => settings.sound,
            "coins" => settings.coins,
            _ => throw new ArgumentException(button),
        };
        clicked.onClick.Invoke();
        Engine.Settle();
    }

    public static Text Label(Button button) => button.transform.GetChild(0).GetComponent<Text>();

    static Button Button(string label)
    {
        var button = new GameObject(label).AddComponent<Button>();
        var text = new GameObject("Text").AddComponent<Text>();
        text.text = label;
        text.transform.parent = button.transform;
        return button;
    }

    public static void PrintSettings()
    {
        Console.WriteLine(string.Join(" | ", Array.ConvertAll(
            new[] { settings.rate, settings.back, settings.signIn, settings.music, settings.sound, settings.coins },
            button => Label(button).text)) + " | coins " + settings.coinsAll.text);
        foreach (string seen in Engine.seen)
            Console.WriteLine("  " + seen);
        Engine.seen.Clear();
    }

    public static string Describe(Transform child)
    {
        Vector3 p = child.position;
        return string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.##}, {2:0.##}, {3:0.##}) z {4}",
            child.gameObject.name, p.x, p.y, p.z, ZAngle(child));
    }

    /// <summary>Whole degrees about z, for the turns about z alone that the game makes.</summary>
    public static int ZAngle(Transform t) =>
        (int)Math.Round(2 * Math.Atan2(t.rotation.z, t.rotation.w) * 180 / Math.PI);

    public static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);
}
