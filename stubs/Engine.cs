// The host's side of the engine stand-in: what Unity's player loop does (frames, Awake, Start and
// Update, Invoke, key presses, trigger messages, level loads), driven by a host program.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityHost
{
    public static class Engine
    {
        /// <summary>A frame's length in seconds; exact in binary, so timers add up exactly.</summary>
        public const float FrameLength = 1f / 32;

        /// <summary>The open scene's objects.</summary>
        public static readonly List<GameObject> Objects = new();

        /// <summary>What the engine was asked to do since the host last cleared it.</summary>
        public static readonly List<string> Log = new();

        /// <summary>Builds the named scene's objects when a level opens.</summary>
        public static Action<string> SceneLoader;

        internal static readonly HashSet<string> KeysDown = new();
        internal static string PendingLevel;
        static readonly List<(MonoBehaviour script, string method, double due)> invokes = new();
        static double now;

        /// <summary>Forgets every scene, saved value, timer and ad, as a fresh start of the process.</summary>
        public static void Reset()
        {
            Objects.Clear();
            Log.Clear();
            KeysDown.Clear();
            invokes.Clear();
            PendingLevel = null;
            now = 0;
            Time.timeScale = 1;
            AudioListener.pause = false;
            PlayerPrefs.ints.Clear();
            admob.Admob.instance = null;
        }

        /// <summary>The key goes down in the next frame.</summary>
        public static void Press(string key) => KeysDown.Add(key);

        public static void Frame()
        {
            if (PendingLevel != null)
            {
                var level = PendingLevel;
                PendingLevel = null;
                Objects.ForEach(o => o.destroyed = true);
                Objects.Clear();
                invokes.Clear();
                SceneLoader?.Invoke(level);
            }
            Time.deltaTime = FrameLength * Time.timeScale;
            now += Time.deltaTime;
            var scripts = Scripts();
            foreach (var script in scripts)
                if (!script.awoken && Live(script))
                {
                    script.awoken = true;
                    Call(script, "Awake");
                }
            foreach (var script in scripts)
                if (!script.started && script.enabled && Live(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            foreach (var script in scripts)
                if (script.started && script.enabled && Live(script)) Call(script, "Update");
            foreach (var due in invokes.FindAll(i => i.due <= now))
            {
                invokes.Remove(due);
                if (!due.script.gameObject.destroyed) Call(due.script, due.method);
            }
            KeysDown.Clear();
        }

        /// <summary>A collider tagged <paramref name="tag"/> enters the target's triggers.</summary>
        public static void Trigger(GameObject target, string tag)
        {
            var other = new GameObject(tag) { tag = tag };
            Objects.Remove(other);
            var collider = other.AddComponent<Collider>();
            foreach (var script in target.GetComponents<MonoBehaviour>())
                if (Live(script)) Call(script, "OnTriggerEnter", collider);
        }

        internal static void Invoke(MonoBehaviour script, string method, float time) => invokes.Add((script, method, now + time));

        static List<MonoBehaviour> Scripts() => Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

        static bool Live(MonoBehaviour script) => !script.gameObject.destroyed && script.gameObject.activeSelf;

        static void Call(MonoBehaviour script, string method, params object[] args) =>
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
    }
}
