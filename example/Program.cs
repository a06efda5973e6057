// The start: it does Unity's part for the game and no more. It builds the level scene (with
// "challenge", the challenge scene) in code, steps frames, turns typed commands into touches and
// button presses, and prints the screen. Art is blank.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public const float Frame = 1f / 30;

    // Objects that are always there and show nothing of their own.
    static readonly string[] _quiet = { "Main Camera", "Lang", "GameManager", "ChallengeSetting", "Pod", "podStart", "hook", "rope",
        "PlaySound(Clone)", "EffectManager(Clone)", "player(Clone)" };

    public static void Main(string[] args)
    {
        Start(args.Contains("challenge"));
        Console.Write(Screen());
        string line;
        while (Engine.missingScene == null && (line = Console.ReadLine()) != null) {
            Console.Write(Run(line) ?? Screen());
        }
        if (Engine.missingScene != null) {
            Console.WriteLine("The " + Engine.missingScene + " scene is not part of this game; the next run goes on from the stored progress.");
        }
    }

    /// <summary>Opens the stored level's scene, or the challenge scene.</summary>
    public static void Start(bool challenge)
    {
        Engine.missingScene = null;
        Engine.buildScene = name => name == "Challenge" ? Build(true)
            : name.StartsWith("Level") && int.TryParse(name.Substring(5), out _) && Build(false);
        Engine.Load(challenge ? "Challenge" : "Level" + Config.getCurrentLevel());
        Engine.Step(Frame);
    }

    /// <summary>Runs one typed command; answers a message for a command it doesn't know, else null.</summary>
    public static string Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return null;
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
            for (int i = 0; i < seconds / Frame && Engine.missingScene == null; i++) Engine.Step(Frame);
            return null;
        }
        if (words[0] == "tap" && words.Length == 1) {
            Input.touched = true;
            Engine.Step(Frame);
            return null;
        }
        // Any other word is a button of the scene: the public GameManager method of that name.
        MethodInfo method = typeof(GameManager).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        ParameterInfo[] ps = method?.GetParameters();
        if (method == null || words.Length - 1 > ps.Length || ps.Skip(words.Length - 1).Any(p => !p.HasDefaultValue)
            || ps.Take(words.Length - 1).Any(p => p.ParameterType != typeof(int) && p.ParameterType != typeof(float))
            || !words.Skip(1).All(w => int.TryParse(w, out _))) {
            return "unknown command: " + line + "\n";
        }
        GameManager pressedOn = GameManager.instance;
        method.Invoke(pressedOn, ps.Select((p, i) => i + 1 < words.Length ? Convert.ChangeType(int.Parse(words[i + 1]), p.ParameterType) : p.DefaultValue).ToArray());
        Engine.Step(Frame);
        // A scene that the button loaded gets its first frame before the screen is shown.
        if (GameManager.instance != pressedOn) Engine.Step(Frame);
        return null;
    }

    /// <summary>Each active Text, the panels and effects shown, the field, the rope, and what played since last time.</summary>
    public static string Screen()
    {
        var sb = new StringBuilder(FormattableString.Invariant($"-- {Time.time:0.0} s\n"));
        var active = Engine.scene.Where(o => o.activeInHierarchy).ToList();
        foreach (var o in active.Where(o => o.GetComponent<Text>() != null)) sb.AppendLine(o.name + ": " + o.GetComponent<Text>().text);
        sb.AppendLine("shown: " + string.Join(", ", active.Where(o => o.GetComponent<Text>() == null && o.GetComponent<Rod>() == null && !_quiet.Contains(o.name)).Select(o => o.name)));
        sb.AppendLine("field: " + string.Join(", ", active.Where(o => o.GetComponent<Rod>() != null).Select(o => o.name + " " + o.transform.position)));
        var rope = active.Select(o => o.GetComponent<LineRenderer>()).FirstOrDefault(l => l != null);
        if (rope != null) sb.AppendLine("rope: " + rope.positions[0] + " - " + rope.positions[1]);
        sb.AppendLine("played: " + string.Join(", ", AudioSource.played.Concat(AdsManager.calls).Concat(MyGamePlayService.calls)));
        AudioSource.played.Clear();
        AdsManager.calls.Clear();
        MyGamePlayService.calls.Clear();
        return sb.ToString();
    }

    static bool Build(bool challenge)
    {
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);

        var gm = new GameObject("GameManager").AddComponent<GameManager>();
        var sound = new GameObject("PlaySound", false).AddComponent<PlaySound>();
        Wire(sound, name => new AudioClip { name = name });
        gm.playSoundPrefab = sound.gameObject;
        var effects = new GameObject("EffectManager", false).AddComponent<EffectManager>();
        Wire(effects, name => new GameObject(name, false));
        gm.effectManagerPrefab = effects.gameObject;
        gm.playerManPrefabs = new[] { new GameObject("player", false) };
        var bomb = new GameObject("bombFly", false) { tag = "bomb" };
        bomb.AddComponent<ItemBombFly>();
        bomb.AddComponent<Animator>();
        bomb.AddComponent<CircleCollider2D>().radius = .3f;
        gm.itemBombPrefab = bomb;
        Wire(gm, name => new GameObject(name).AddComponent<Text>());
        Wire(gm, name => new GameObject(name).AddComponent<Image>());
        Wire(gm, name => {
            var panel = new GameObject(name);
            panel.AddComponent<Image>();
            panel.SetActive(false);
            return panel;
        });
        gm.pausedTxtLevel0.transform.parent = gm.pausedTxtLevel1.transform.parent = gm.pausedPanel.transform;

        var lang = new GameObject("Lang").AddComponent<Lang>();
        lang.txtLangs = new[] { gm.targetGUILevel, gm.targetGUIGoal, gm.txtScoreLabel, Label("pausedLabel", gm.pausedPanel),
            Label("saveMeLabel", gm.saveMePanel), Label("tryAgainLabel", gm.gameOverBtnPanel) };
        lang.strKey = new[] { "level", "goal", "your_score", "paused", "10_seconds_more", "try_again" };

        if (challenge) {
            var setting = new GameObject("ChallengeSetting").AddComponent<ChallengeSetting>();
            setting.earningRequired = 1000;
            setting.timerVal = 45;
            setting.txtGoal = Label("txtChallengeGoal", gm.ChallengeGUIStart);
            var end = gm.ChallengeGUIEnd.AddComponent<ChallengeEndPanel>();
            end.txtResult = Label("txtChallengeResult", gm.ChallengeGUIEnd);
            end.txtDetail = Label("txtChallengeDetail", gm.ChallengeGUIEnd);
        }

        var pod = new GameObject("Pod").AddComponent<Pod>();
        pod.startPoint = new GameObject("podStart").transform;
        pod.startPoint.position = new Vector3(0, 2.8f, 0);
        pod.hook = new GameObject("hook").transform;
        var rope = new GameObject("rope");
        rope.AddComponent<LineRenderer>();
        var liner = rope.AddComponent<Liner>();
        liner.startPoint = pod.startPoint;
        liner.endPoint = pod.hook;

        Item<Rod>("bigGold", "gold", -5.5f, -2.5f, 500, 6, .9f);
        Item<Rod>("smallGold", "gold", .8f, -.3f, 100, 1, .4f);
        Item<Rod>("midGold", "gold", 6.6f, -3.4f, 250, 3, .6f);
        Item<Rod>("rock", "rock", -.2f, -2.4f, 20, 5, .7f);
        Item<Rod>("smallRock", "rock", -2.6f, -1, 11, 3, .5f);
        Item<Rod>("diamond", "diamond", 3.3f, -3.2f, 600, 1, .3f);
        Item<Boom>("tnt", "boom", 4.2f, -.8f, 0, 1, .5f);
        Item<Boom>("tnt2", "boom", 5.6f, -2, 0, 1, .5f);
        Item<Rod>("mysteryBag", "mystery", -7, -.5f, 300, 2, .5f);
        Mouse(Item<Mouse>("mouse", "mouse", -2.5f, -4.4f, 50, 1, .4f));
        Mouse(Item<Mouse>("mouseDiamond", "mousediamond", 1.5f, -4.4f, 650, 2, .4f));
        return true;
    }

    /// <summary>Fills each empty public field of type T, as the inspector would, with make(field name).</summary>
    static void Wire<T>(object component, Func<string, T> make)
    {
        foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            if (f.FieldType == typeof(T) && f.GetValue(component) == null) f.SetValue(component, make(f.Name));
    }

    static Text Label(string name, GameObject panel)
    {
        var label = new GameObject(name).AddComponent<Text>();
        label.transform.parent = panel.transform;
        return label;
    }

    static T Item<T>(string name, string tag, float x, float y, int dollar, float weight, float radius) where T : Rod, new()
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        o.AddComponent<CircleCollider2D>().radius = radius;
        var item = o.AddComponent<T>();
        item.dollar = dollar;
        item.weight = weight;
        return item;
    }

    static void Mouse(Mouse mouse)
    {
        mouse.speed = 1;
        mouse.radius = 1.5f;
        mouse.gameObject.AddComponent<Rigidbody2D>();
    }
}
