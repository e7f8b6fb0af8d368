// Stand-in for the engine's player loop. Engine is the host side (not engine API): it holds the
// build list and the scene, runs frames, takes input and records what the game drew and did.
// Time, Application, Screen, PlayerPrefs, Debug and Handheld are the engine surface around it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class DrawnItem
    {
        public string kind, text, texture, style;
        public Rect rect;
    }

    public static class Engine
    {
        internal class Call { public string method; public float due, repeat; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<KeyValuePair<float, Object>> destroys = new List<KeyValuePair<float, Object>>();
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        internal static object pendingLoad;
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

        public static List<DrawnItem> Drawn = new List<DrawnItem>();
        public static readonly List<string> Log = new List<string>();
        public static string PrefsFile;

        public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

        public static void Prefab(GameObject gameObject)
        {
            objects.Remove(gameObject);
            gameObject.inScene = false;
            foreach (Transform child in gameObject.transform.children) Prefab(child.gameObject);
        }

        public static void Reset()
        {
            objects.Clear();
            destroys.Clear();
            scenes.Clear();
            pendingLoad = null;
            Drawn = new List<DrawnItem>();
            Log.Clear();
            PrefsFile = null;
            PlayerPrefs.Clear();
            Input.Clear();
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.timeScale = 1f;
            AudioListener.volume = 1f;
            Application.loadedLevel = 0;
            Application.loadedLevelName = null;
            Application.isQuit = false;
            Physics.Clear();
            Social.Clear();
            GUI.skin = null;
            GUI.color = Color.white;
        }

        public static void Run(float seconds, float dt = 0.02f)
        {
            for (float t = 0f; t < seconds - dt / 2; t += dt) Frame(dt);
        }

        public static void Frame(float dt = 0.02f)
        {
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.BeginFrame();
            foreach (Component c in Live())
            {
                if (c.awoken || !c.gameObject.activeInHierarchy) continue;
                c.awoken = true;
                // Awake waits for the next frame here; Unity calls it as soon as an active object
                // or its component is created.
                Send(c, "Awake");
            }
            foreach (Component c in Live())
            {
                if (c.started || !Enabled(c)) continue;
                c.started = true;
                Send(c, "Start");
            }
            if (Time.timeScale > 0f)
            {
                // This stub runs one FixedUpdate per frame with the frame's own time step, unlike
                // Unity, which runs it on a fixed step, zero or more times a frame.
                Broadcast("FixedUpdate");
                Physics.Step(Time.deltaTime);
            }
            Broadcast("Update");
            RunInvokes();
            Drawn = new List<DrawnItem>();
            GUI.BeginFrame();
            // OnGUI runs once per frame here; Unity can call it several times a frame, once for
            // each GUI event.
            Broadcast("OnGUI");
            EndFrame();
        }

        static void EndFrame()
        {
            foreach (var d in destroys.ToArray())
            {
                if (d.Key > Time.time + 1e-5f) continue;
                destroys.Remove(d);
                Kill(d.Value);
            }
            if (pendingLoad != null) Load();
        }

        static void Kill(Object o)
        {
            if (o == null) return;
            if (o is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToArray()) Kill(child.gameObject);
                foreach (Component c in g.components) c.destroyed = true;
                objects.Remove(g);
                if (g.transform.parent != null) g.transform.SetParentLocal(null);
            }
            else if (o is Transform t) { Kill(t.gameObject); return; }
            o.destroyed = true;
        }

        static void Load()
        {
            object which = pendingLoad;
            pendingLoad = null;
            int index = which is int i ? i : scenes.FindIndex(s => s.Key == (string)which);
            if (index < 0 || index >= scenes.Count)
            {
                Debug.Log("Level '" + which + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject g in objects.ToArray()) Kill(g);
            destroys.Clear();
            Physics.Clear();
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].Key;
            Log.Add("load " + scenes[index].Key);
            scenes[index].Value();
        }

        static List<Component> Live()
        {
            var live = new List<Component>();
            foreach (GameObject g in objects.ToArray()) live.AddRange(g.components);
            return live;
        }

        static bool Enabled(Component c)
        {
            return !c.destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);
        }

        static void Broadcast(string message)
        {
            foreach (Component c in Live())
            {
                if (!c.started && c is MonoBehaviour) continue;
                if (Enabled(c)) Send(c, message);
            }
        }

        internal static void Broadcast(GameObject g, string message, object argument)
        {
            foreach (Component c in g.components.ToArray())
                if (Enabled(c)) Send(c, message, argument);
        }

        static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + "." + name;
            if (messages.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
            return messages[key] = found;
        }

        internal static void Send(Component c, string message, object argument = null)
        {
            MethodInfo m = Find(c.GetType(), message);
            if (m == null) return;
            try
            {
                m.Invoke(c, m.GetParameters().Length == 1 ? new[] { argument } : null);
            }
            catch (TargetInvocationException e)
            {
                Log.Add("Exception: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + c.GetType().Name + "." + message);
            }
        }

        static void RunInvokes()
        {
            foreach (Component c in Live())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                foreach (Call call in mb.invokes.ToArray())
                {
                    if (call.due > Time.time + 1e-5f || !mb.invokes.Contains(call)) continue;
                    if (call.repeat > 0f) call.due += call.repeat; else mb.invokes.Remove(call);
                    Send(mb, call.method);
                }
            }
        }

        // Host input: a key down for the next frame, a key held, a click, a touch.
        public static void Press(KeyCode key) { Input.pressed.Add(key); }
        public static void Hold(KeyCode key, bool down) { if (down) Input.held.Add(key); else Input.held.Remove(key); }
        public static void Click(float x, float y) { Input.clicks.Enqueue(new Vector2(x, y)); }
        public static void Touch(Vector2 position, TouchPhase phase) { Input.pendingTouches.Add(new Touch { position = position, phase = phase }); }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public enum RuntimePlatform { WindowsPlayer, WindowsEditor, Android, IPhonePlayer }

    public static class Application
    {
        /// <summary>
        /// Defaults to Android and can be set here; Unity reports the platform the game actually
        /// runs on, read-only.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }
        public static bool isQuit;
        public static void LoadLevel(int index) { Engine.pendingLoad = index; }
        public static void LoadLevel(string name) { Engine.pendingLoad = name; }
        /// <summary>
        /// Quit takes effect here on every platform, though Unity ignores it in the editor.
        /// </summary>
        public static void Quit() { isQuit = true; Engine.Log.Add("quit"); }
        /// <summary>
        /// This stub only logs the address; Unity opens it in the system's browser or handler.
        /// </summary>
        public static void OpenURL(string url) { Engine.Log.Add("url " + url); }
        public static void CaptureScreenshot(string filename)
        {
            // Writes an empty file in this stub, where Unity saves a PNG of the screen.
            File.WriteAllBytes(filename, new byte[0]);
            Engine.Log.Add("screenshot " + filename);
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                prefs = new Dictionary<string, object>();
                if (Engine.PrefsFile != null && File.Exists(Engine.PrefsFile))
                    foreach (string line in File.ReadAllLines(Engine.PrefsFile))
                    {
                        string[] parts = line.Split('\t');
                        if (parts.Length == 3) prefs[parts[1]] = parts[0] == "i" ? (object)int.Parse(parts[2]) : parts[2];
                    }
                return prefs;
            }
        }

        internal static void Clear() { prefs = null; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { Prefs[key] = value; }
        public static string GetString(string key) { return Prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetString(string key, string value) { Prefs[key] = value; }
        public static void Save()
        {
            if (Engine.PrefsFile == null) return;
            var lines = new List<string>();
            foreach (var p in Prefs) lines.Add((p.Value is int ? "i" : "s") + "\t" + p.Key + "\t" + p.Value);
            File.WriteAllLines(Engine.PrefsFile, lines);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Log.Add(message == null ? "Null" : message.ToString()); }
        /// <summary>
        /// Empty in this stub; Unity draws these lines in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0 }

    public static class Handheld
    {
        /// <summary>
        /// Logs instead of vibrating, unlike Unity on a handheld device.
        /// </summary>
        public static void Vibrate() { Engine.Log.Add("vibrate"); }
        /// <summary>
        /// Ignored in this stub; on Android, Unity keeps the style for the next activity indicator.
        /// </summary>
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
        public static void StartActivityIndicator() { Engine.Log.Add("activity indicator"); }
    }
}
