/*
 * Stands in for the editor and the engine loop around the game's scripts. It creates the objects
 * that the intro, hand and music scripts use, fills their serialized fields by reflection, and
 * drives frames of the stub engine. Main and the tests follow the same path: Act applies one typed
 * action to the scripts' state, Wait runs whole 1/60 s frames, and Dialogue, Hand or Music reports
 * the result as one line of text. Every Host's components register with the single static engine,
 * so later frames also run the objects of earlier Hosts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game's scripts: builds the scene's objects in code, with the
/// values the editor would give them, runs its frames and passes on the player's actions.
/// </summary>
public class Host
{
    /// <summary>
    /// Wait turns seconds into a count of these frames, so 3.1 s runs 186 frames.
    /// </summary>
    public const float FrameTime = 1f / 60f;
    /// <summary>
    /// Act returns this for an empty line or an unknown first word, and runs no frame.
    /// </summary>
    private const string Actions = "actions: next, cup ID ID ..., draw, stage N, scene NAME, level N, wait SECONDS";

    /// <summary>
    /// Field initializers run before the constructor body. Each object here therefore exists, with
    /// its components registered in the engine, before the constructor wires them together. No
    /// Start runs until the first frame.
    /// </summary>
    public readonly GameObject scene = new GameObject("Scene");
    public readonly GameObject camera2D = new GameObject("Camera 2D");
    public readonly GameObject camera3D = new GameObject("Camera 3D");
    public readonly GameObject dialogueBox = new GameObject("Dialogue box");
    public readonly Text speakerText = new GameObject("Speaker").AddComponent<Text>();
    public readonly Text lineText = new GameObject("Line").AddComponent<Text>();
    public readonly IntroManager intro = new GameObject("Intro").AddComponent<IntroManager>();
    public readonly GameManager gameManager = new GameObject("Game").AddComponent<GameManager>();
    public readonly HandManager hand;
    public readonly ScenesHolder metaManager = new GameObject("Meta").AddComponent<ScenesHolder>();
    public readonly RunManager runManager = new GameObject("Run").AddComponent<RunManager>();
    public readonly DJ dj = new GameObject("DJ").AddComponent<DJ>();

    public Host()
    {
        // The 3D camera starts inactive while the 2D one stays active, so Dialogue reports the 2D
        // camera until a script switches them.
        camera3D.SetActive(false);
        // Field searches base classes too, so these calls reach fields declared on IntroManager or
        // on any class it derives from.
        Set(intro, "scene", scene);
        Set(intro, "camera2D", camera2D);
        Set(intro, "camera3D", camera3D);
        Set(intro, "dialogueBox", dialogueBox);
        Set(intro, "speakerText", speakerText);
        Set(intro, "lineText", lineText);

        // The cup starts empty, so a draw takes nothing until a cup action fills it.
        gameManager.CupDice = new List<Die.Identifier>();
        // The hand gets capacity 8 and one prefab per Identifier value, in enum order: Standard,
        // then Lucky.
        hand = BuildHand(gameManager, 8, Enum.GetValues<Die.Identifier>());

        Set(dj, "metaManager", metaManager);
        Set(dj, "runManager", runManager);
        // Each of DJ's private AudioClip fields gets its own clip, named after the field. The clip
        // has 3 × 44100 samples at 44100 Hz, which the stub makes 3 s long.
        foreach (FieldInfo field in Fields<AudioClip>())
        {
            field.SetValue(dj, AudioClip.Create(field.Name, 3 * 44100, 2, 44100, false));
        }
    }

    public static void Main(string[] args)
    {
        // An optional first argument picks the language, ignoring case, so "russian" works. An
        // unknown name makes Enum.Parse throw before any object is built.
        Z_Translator.language = args.Length > 0 ? Enum.Parse<Z_Translator.Language>(args[0], true) : Z_Translator.Language.English;
        bool quit = false;
        Application.quitting += () => quit = true;

        Host host = new Host();
        // One frame runs the scripts' Start methods, so the first printed line shows what they set
        // there.
        host.Wait(FrameTime);
        Console.WriteLine(host.Dialogue());
        // The loop stops at end of input, or after the action during which Application.Quit raised
        // quitting.
        for (string line; !quit && (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(host.Act(line));
        }
        Console.WriteLine(quit ? "The application quit." : "End of input.");
    }

    /// <summary>
    /// Does one action, then runs a frame (or the frames of a wait), and tells what the player
    /// sees or hears.
    /// </summary>
    public string Act(string line)
    {
        // Runs of spaces count as one separator. An empty line leaves no words, so FirstOrDefault
        // gives null and the default case answers with the help text.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Actions that change neither the dialogue nor the hand report the music instead.
        Func<string> view = Music;
        float seconds = FrameTime;
        switch (words.FirstOrDefault())
        {
            case "next":
                intro.Next();
                view = Dialogue;
                break;
            case "cup":
                // Replaces the whole cup with the listed names, in order. Names are case-sensitive
                // and an unknown one throws; "cup" with no names empties the cup.
                gameManager.CupDice = words.Skip(1).Select(Enum.Parse<Die.Identifier>).ToList();
                view = Hand;
                break;
            case "draw":
                hand.Draw();
                view = Hand;
                break;
            case "stage":
                // A stage, scene, level or wait action with no argument throws
                // IndexOutOfRangeException from words[1].
                metaManager.currentStageNum = int.Parse(words[1]);
                break;
            case "scene":
                runManager.scene = Enum.Parse<RunManager.Scene>(words[1]);
                break;
            case "level":
                runManager.levelNumber = int.Parse(words[1]);
                break;
            case "wait":
                // The invariant culture keeps "3.1" meaning three point one, whatever the
                // machine's locale.
                seconds = float.Parse(words[1], CultureInfo.InvariantCulture);
                break;
            default:
                return Actions;
        }
        // The action lands before the frames run, so the scripts see it in the first frame's Start
        // or Update.
        Wait(seconds);
        return view();
    }

    public void Wait(float seconds)
    {
        // Rounds to the nearest whole frame count: 0.2 s is 12 frames, 2.9 s is 174, and anything
        // under half a frame runs none.
        for (int frames = (int)Math.Round(seconds / FrameTime); frames > 0; frames--)
        {
            Engine.Frame(FrameTime);
        }
    }

    public string Dialogue()
    {
        string said = dialogueBox.activeSelf ? speakerText.text + ": " + lineText.text : "(no line)";
        return said + " | scene " + (scene.activeSelf ? "shown" : "hidden") + ", " + (camera3D.activeSelf ? "3D" : "2D") + " camera";
    }

    public string Hand()
    {
        // dice is not public, so it is read by reflection from whichever class in the hand's chain
        // declares it. Each die's Die component gives the identifier that is shown.
        IEnumerable<Die.Identifier> dice = ((List<GameObject>)Get(hand, "dice")).Select(die => die.GetComponent<Die>().identifier);
        return "hand: " + string.Join(" ", dice) + " | cup: " + gameManager.CupDice.Count + " left";
    }

    public string Music()
    {
        // Takes DJ's private AudioSource fields and cuts the last two characters of each name.
        // Source rebuilds the field name by adding "AS" back. Volume prints in the invariant
        // culture, such as 0.5.
        IEnumerable<string> playing = Fields<AudioSource>()
            .Select(field => (name: field.Name[..^2], source: (AudioSource)field.GetValue(dj)))
            .Where(music => music.source.isPlaying)
            .Select(music => music.name + " " + music.source.volume.ToString(CultureInfo.InvariantCulture));
        return "playing: " + (playing.Any() ? string.Join(", ", playing) : "nothing");
    }

    public AudioSource Source(string name)
    {
        return (AudioSource)Get(dj, name + "AS");
    }

    /// <summary>
    /// The method is static so that tests can build a hand with their own round and prefab list,
    /// outside a Host.
    /// </summary>
    public static HandManager BuildHand(GameManager round, int capacity, params Die.Identifier[] identifiers)
    {
        HandManager hand = new GameObject("Hand").AddComponent<HandManager>();
        Set(hand, "diePrefabs", identifiers.Select(identifier =>
        {
            // Instantiate appends "(Clone)", so a die drawn from this prefab is named, for
            // example, "Lucky die(Clone)".
            GameObject prefab = new GameObject(identifier + " die");
            prefab.AddComponent<Die>().identifier = identifier;
            return prefab;
        }).ToArray());
        Transform spawnPoint = new GameObject("Spawn point").transform;
        spawnPoint.position = new Vector3(0, 1, -2);
        Set(hand, "spawnPoint", spawnPoint);
        Set(hand, "diceHolder", new GameObject("Dice holder").transform);
        Set(hand, "capacity", capacity);
        hand.round = round;
        return hand;
    }

    /// <summary>
    /// Sets a field as the scene loader does, whether the field is the script's own or its base's.
    /// </summary>
    public static void Set(object target, string name, object value)
    {
        Field(target, name).SetValue(target, value);
    }

    public static object Get(object target, string name)
    {
        return Field(target, name).GetValue(target);
    }

    private static FieldInfo Field(object target, string name)
    {
        // GetField with NonPublic does not return private fields of base classes, so the loop asks
        // each class in turn, most derived first, and the first match wins. If no class has the
        // name, type becomes null after object and GetField throws NullReferenceException.
        for (Type type = target.GetType(); ; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field != null) return field;
        }
    }

    private static IEnumerable<FieldInfo> Fields<T>()
    {
        // Searches only DJ's own non-public instance fields whose type is exactly T; base classes
        // are not searched.
        return typeof(DJ).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(field => field.FieldType == typeof(T));
    }
}
