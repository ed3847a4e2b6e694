// Plays the engine's part for the game's scripts: builds each scene's objects with the scripts'
// public fields wired as the scene would, runs frames, and turns typed commands into clicks, key
// presses, trigger hits, track moves and saved values, printing what changed after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using ZenFulcrum.Track;

Console.Write(Host.Run("load MainNew"));
for (string line; (line = Console.ReadLine()) != null;)
    Console.Write(Host.Run(line));

public static class Host
{
    const string Usage = "commands: click NAME, wait SECONDS, key NAME, hit TAG, ride NAME, pref KEY VALUE, load SCENE\n";

    static readonly Dictionary<string, Action> scenes = new()
    {
        ["MainNew"] = BuildMenu,
        ["TrainSelection"] = BuildShop,
        ["Level"] = BuildLevel,
    };

    static int scenesOpened;

    static Host() => Engine.SceneLoader = Open;

    public static GameObject Find(string name) => Engine.Objects.Find(o => o.name == name);

    /// <summary>Carries out one command, then runs its frames, and tells what changed.</summary>
    public static string Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length < 2) return words.Length == 0 ? "" : Usage;
        var before = State();
        var opened = scenesOpened;
        var frames = 1;
        switch (words[0])
        {
            case "click":
                if (!Click(words[1])) return $"no button here calls {words[1]}\n";
                break;
            case "wait":
                if (!float.TryParse(words[1], CultureInfo.InvariantCulture, out var seconds)) return Usage;
                frames = (int)Math.Round(seconds / Engine.FrameLength);
                break;
            case "key":
                Engine.Press(words[1]);
                break;
            case "hit":
                var train = Find("Train");
                if (train == null) return "no train here: load Level\n";
                Engine.Trigger(train, words[1]);
                break;
            case "ride":
                var piece = Find(words[1])?.GetComponent<Track>();
                var leadCar = Find("LeadCar")?.GetComponent<TrackCart>();
                if (piece == null || leadCar == null) return $"no track piece {words[1]} here\n";
                leadCar.CurrentTrack = piece;
                break;
            case "pref":
                if (words.Length < 3 || !int.TryParse(words[2], out var value)) return Usage;
                PlayerPrefs.SetInt(words[1], value);
                break;
            case "load":
                Application.LoadLevel(words[1]);
                break;
            default:
                return Usage;
        }
        for (var i = 0; i < frames; i++) Engine.Frame();

        var text = new StringBuilder();
        Engine.Log.ForEach(entry => text.AppendLine(entry));
        Engine.Log.Clear();
        if (scenesOpened != opened) before.Clear();
        var after = State();
        foreach (var (key, now) in after)
            if (!before.TryGetValue(key, out var old) || old != now) text.AppendLine($"{key}: {now}");
        foreach (var key in before.Keys)
            if (!after.ContainsKey(key) && !key.Contains(' ')) text.AppendLine($"{key}: destroyed");
        return text.ToString();
    }

    static void Open(string scene)
    {
        scenesOpened++;
        if (scenes.TryGetValue(scene, out var build)) build();
        else Engine.Log.Add($"scene {scene} is not built here: it opens empty");
    }

    /// <summary>What a UI button does: calls the public method of that name on the scene's scripts.</summary>
    static bool Click(string method)
    {
        var called = false;
        foreach (var script in Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList())
        {
            var handler = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            handler?.Invoke(script, null);
            called |= handler != null;
        }
        return called;
    }

    static Dictionary<string, string> State()
    {
        var state = new Dictionary<string, string>();
        foreach (var o in Engine.Objects)
        {
            state[o.name] = o.activeSelf ? "shown" : "hidden";
            foreach (var component in o.GetComponents<Component>())
                switch (component)
                {
                    case Transform t when t.position.magnitude > 0: state[o.name + " position"] = t.position.ToString(); break;
                    case Button b: state[o.name + " button"] = b.interactable ? "enabled" : "disabled"; break;
                    case Text t: state[o.name + " text"] = $"\"{t.text}\""; break;
                    case MeshRenderer m: state[o.name + " texture"] = m.material.mainTexture?.name; break;
                    case Animator a: state[o.name + " animator"] = string.Join(", ", a.bools.Select(p => $"{p.Key}={p.Value}")); break;
                    case Rigidbody r: state[o.name + " kinematic"] = r.isKinematic.ToString(); break;
                }
        }
        state["banners"] = string.Join(", ", admob.Admob.Instance().Banners.DefaultIfEmpty("none"));
        state["sound"] = AudioListener.pause ? "paused" : "on";
        state["GameManager.time"] = GameManager.time.ToString();
        return state;
    }

    static GameObject Make(string name, bool active = true)
    {
        var o = new GameObject(name);
        o.SetActive(active);
        return o;
    }

    static void BuildMenu()
    {
        var main = Make("Menu").AddComponent<Main>();
        main.SettingPanel = Make("SettingPanel", false);
        main.mainpanel = Make("mainpanel");
        main.LoadingPanel = Make("LoadingPanel");
        main.backbtn = Make("backbtn");
        main.On = Make("On").AddComponent<Button>();
        main.Off = Make("Off").AddComponent<Button>();
    }

    static void BuildShop()
    {
        var shop = Make("Shop").AddComponent<TrainSelection>();
        shop.Body1 = Make("Body1");
        shop.Body2 = Make("Body2");
        shop.Body3 = Make("Body3");
        foreach (var body in new[] { shop.Body1, shop.Body2, shop.Body3 }) body.AddComponent<MeshRenderer>();
        shop.selectButton = Make("selectButton");
        shop.buyButton = Make("buyButton");
        shop.Locker = Make("Locker");
        shop.unlockCars = Make("unlockCars");
        shop.LockerAmount = Make("LockerAmount").AddComponent<Text>();
        shop.TotalAmount = Make("TotalAmount").AddComponent<Text>();
        shop.TrainColor = Enumerable.Range(0, 4).Select(i => new Texture { name = "Paint" + i }).ToArray();
    }

    static void BuildLevel()
    {
        var train = Make("Train");
        var walk = train.AddComponent<charaMoveTrain>();
        var vanish = train.AddComponent<charadestroy>();
        walk.Traincube = Make("Traincube");
        walk.Traincube.transform.position = new Vector3(0, 0, 10);
        walk.imag = Make("image", false);
        walk.character = vanish.character = Passengers("PassengerA", 2);
        walk.character1 = vanish.character1 = Passengers("PassengerB", 4);
        walk.a = Array.ConvertAll(walk.character, p => p.GetComponent<Animator>());
        walk.a1 = Array.ConvertAll(walk.character1, p => p.GetComponent<Animator>());
        vanish.barear = Make("Barrier");
        vanish.barear.AddComponent<Animation>();
        vanish.barear1 = Make("Barrier1");
        vanish.barear1.AddComponent<Animation>();
        vanish.plan = Make("plan");
        vanish.plan1 = Make("plan1");
        var trains = train.AddComponent<hurdel>();
        trains.RedTrain = TrainSet("RedTrain");
        trains.RedTrain2 = TrainSet("RedTrain2");
        trains.RedTrain3 = TrainSet("RedTrain3");
        trains.RedTrain4 = TrainSet("RedTrain4");
        train.AddComponent<rainAct>().rain = Make("Rain");
        train.AddComponent<TakeScreenshot>();

        var freezer = Make("CartFreezer").AddComponent<CartFreezer>();
        freezer.cartsToFreeze = new[] { Cart("Cart1"), Cart("Cart2") };
        freezer.unlockCar = Make("LeadCar").AddComponent<TrackCart>();
        var pieces = new[] { "Track1", "Track2", "Track3" }.Select(name => Make(name).AddComponent<Track>()).ToArray();
        freezer.unlockCar.CurrentTrack = pieces[0];
        freezer.unlockPoint = pieces[2];
    }

    /// <summary>Two passengers standing on either side of Traincube, at that distance from it.</summary>
    static GameObject[] Passengers(string group, float distance) => new[] { -distance, distance }.Select((x, i) =>
    {
        var passenger = Make(group + (i + 1));
        passenger.transform.position = new Vector3(x, 0, 10);
        passenger.AddComponent<Animator>().SetBool("Idel", true);
        return passenger;
    }).ToArray();

    static GameObject[] TrainSet(string set) => new[] { Make(set + "-1", false), Make(set + "-2", false) };

    static TrackCart Cart(string name)
    {
        var cart = Make(name);
        cart.AddComponent<Rigidbody>();
        return cart.AddComponent<TrackCart>();
    }
}
