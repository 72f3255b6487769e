// The start: a console program that plays the engine's part. It builds the scenes that the Unity scenes would hold,
// runs frames, and turns typed lines into button presses (see the README).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each simulated frame is 1/30 s before timeScale; "wait" turns seconds into frames with it,
    /// so wait 2 runs round(2 × 30) = 60 frames.
    /// </summary>
    public const float FrameLength = 1f / 30;

    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// Registers the scene builders, loads scene 0 and runs one frame so the menu scripts get Start
    /// before any command; tests call it again for a fresh game, and Load keeps only objects marked
    /// by DontDestroyOnLoad.
    /// </summary>
    public static void Start()
    {
        // The index into this array is the scene number that Engine.Load and
        // SceneManager.LoadScene take: 0 menu, 1 city, 2 level.
        Engine.scenes = new Action[] { MainMenu, City, Level };
        Engine.Load(0);
        Engine.Frame(FrameLength);
    }

    // Scene 0: the level menu, the teleporter's buttons, and the SUV, made once and kept across loads.
    static void MainMenu()
    {
        levelSelectionis menu = Script<levelSelectionis>("levelSelectionis");
        // Eleven slots leave index 0 empty so that levels[n] is the button for level n, from 1 to
        // 10.
        menu.levels = new GameObject[11];
        for (int i = 1; i <= 10; i++)
        {
            menu.levels[i] = new GameObject("levels" + i);
            menu.levels[i].AddComponent<Button>();
        }
        Script<LevelTeleporter>("LevelTeleporter");
        // The SUV survives every load, a later Start included, so without this check each return
        // to scene 0 would add another.
        if (GameObject.Find("SUV") == null)
        {
            GameObject.DontDestroyOnLoad(new GameObject("SUV"));
        }
    }

    // Scene 1: the city.
    static void City()
    {
        // barrierArm is the object Script made for that field; the city test expects the arm to
        // swing back to this z of 200.
        Script<barrierMove>("barrierMove").barrierArm.transform.rotation = Quaternion.Euler(0, 0, 200);
        Script<RotateScript>("RotateScript");
        Script<LevelTeleporter>("LevelTeleporter");
    }

    // Scene 2: the level, its controls, dialogs, camera, time manager and cars.
    static void Level()
    {
        gamecntroler game = Script<gamecntroler>("gamecntroler");
        game.rccmaincamera.AddComponent<RCCCarCamera>();
        game.rccmaincamera.SetActive(false);
        game.timemangerobj.AddComponent<timeManager>().gamecntrol = game;
        // This is the Slider that the "slider" command sets in this scene.
        game.slidervalget = game.sliderobjis.AddComponent<Slider>();
        // Script gives Main_player no object; the level tests expect it to end up as one of these
        // two cars, which start kinematic and inactive.
        game.Mainplayer = new GameObject[2];
        for (int i = 0; i < game.Mainplayer.Length; i++)
        {
            game.Mainplayer[i] = new GameObject("Mainplayer" + i);
            game.Mainplayer[i].AddComponent<Rigidbody>().isKinematic = true;
            game.Mainplayer[i].AddComponent<RCCCarControllerV2>();
            game.Mainplayer[i].SetActive(false);
        }
    }

    // An object with script T, and an object named after each of its GameObject fields; dialogs start hidden.
    static T Script<T>(string name) where T : MonoBehaviour, new()
    {
        T script = new GameObject(name).AddComponent<T>();
        FieldInfo[] fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        // DeclaredOnly keeps the inherited Component.gameObject out, which would otherwise be
        // replaced by a new object.
        foreach (FieldInfo field in fields.Where(f => f.FieldType == typeof(GameObject) && f.Name != "Main_player"))
        {
            GameObject part = new GameObject(field.Name);
            // Names ending in "log", such as pausedialog and timeoverdialog, and
            // levleallgamecomplet start inactive; all others start active.
            part.SetActive(!field.Name.EndsWith("log") && field.Name != "levleallgamecomplet");
            field.SetValue(script, part);
        }
        return script;
    }

    /// <summary>
    /// Commands are "wait s", "slider v", "show", "show name", or else a method name with integer
    /// arguments; all but show run frames.
    /// </summary>
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        if (words[0] == "wait")
        {
            // A missing or non-numeric count throws; under 1/60 s rounds to 0 frames.
            for (int frames = (int)Math.Round(float.Parse(words[1]) / FrameLength); frames > 0; frames--)
            {
                Engine.Frame(FrameLength);
            }
        }
        else if (words[0] == "slider")
        {
            // The first object in creation order that has a Slider; with none this throws.
            Engine.objects.Select(o => o.GetComponent<Slider>()).First(s => s != null).value = float.Parse(words[1]);
            Engine.Frame(FrameLength);
        }
        else if (words[0] == "show" && words.Length == 1)
        {
            Console.WriteLine("scene " + Engine.loadedScene + ", timeScale " + Time.timeScale + ", audio paused " + AudioListener.pause
                + ", Level " + PlayerPrefs.GetInt("Level") + ", levelConditions " + PlayerPrefs.GetInt("levelConditions"));
        }
        else if (words[0] == "show")
        {
            // Unlike GameObject.Find, this also finds inactive objects, such as a hidden dialog.
            Show(Engine.objects.FirstOrDefault(o => o.name == words[1]), words[1]);
        }
        else
        {
            // Every argument must parse as an int: "OpenLevel 3" calls a public OpenLevel(int)
            // with 3.
            Press(words[0], words.Skip(1).Select(w => (object)int.Parse(w)).ToArray());
        }
    }

    static void Show(GameObject shown, string name)
    {
        if (shown == null)
        {
            Console.WriteLine("no object " + name);
            return;
        }
        Transform t = shown.transform;
        Console.WriteLine(name + ": active " + shown.activeSelf + ", position " + t.position + ", rotation " + t.rotation.eulerAngles + ", scale " + t.localScale);
        foreach (Component component in shown.components)
        {
            foreach (FieldInfo field in component.GetType().GetFields().Where(f => f.FieldType == typeof(float) || f.FieldType == typeof(int) || f.FieldType == typeof(bool)))
            {
                Console.WriteLine("  " + component.GetType().Name + "." + field.Name + " = " + field.GetValue(component));
            }
        }
    }

    // A button press: the public method of that name on the loaded scene's script that has it, then one frame.
    static void Press(string method, object[] args)
    {
        Type[] types = args.Select(a => a.GetType()).ToArray();
        // Scans every object, active or not, and disabled scripts too, in creation order; the
        // first script with a public method of that name and exact argument types runs it.
        foreach (MonoBehaviour script in Engine.objects.SelectMany(o => o.components).OfType<MonoBehaviour>())
        {
            MethodInfo button = script.GetType().GetMethod(method, types);
            if (button != null)
            {
                // An exception from the method surfaces as itself instead of a
                // TargetInvocationException.
                button.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
                // The frame lets the press take effect: a LoadScene call it made loads at that
                // frame's end.
                Engine.Frame(FrameLength);
                return;
            }
        }
        Console.WriteLine("no button " + method);
    }
}
