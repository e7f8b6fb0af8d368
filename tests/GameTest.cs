using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a fresh engine and fresh script statics, and small helpers that build
/// objects as a scene would hold them and give input as a person would.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Engine.Reset();
        Screen.width = 1280;
        Screen.height = 720;
        Application.platform = RuntimePlatform.Android;
        UnityEngine.Random.InitState(1);
        // The scripts' statics outlive a test as they outlive a scene: put back their first values.
        foreach (var saved in firstValues) saved.Key.SetValue(null, saved.Value);
    }

    static readonly Dictionary<FieldInfo, object> firstValues = new Dictionary<FieldInfo, object>();

    static GameTest()
    {
        foreach (Type type in typeof(Menu).Assembly.GetTypes())
        {
            if (type.ContainsGenericParameters) continue;
            RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) firstValues[f] = f.GetValue(null);
        }
    }

    protected static GameObject Make(string name, string tag = null, GameObject parent = null, Vector3 position = default(Vector3))
    {
        var g = new GameObject(name);
        if (tag != null) g.tag = tag;
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.position = position;
        return g;
    }

    protected static GameObject Prefab(string name, params Type[] components)
    {
        var g = new GameObject(name);
        foreach (Type t in components) g.AddComponent(t);
        Engine.Prefab(g);
        return g;
    }

    protected static GUISkin Skin(int count)
    {
        var skin = new GUISkin { customStyles = new GUIStyle[count] };
        for (int i = 0; i < count; i++) skin.customStyles[i] = new GUIStyle { name = "style" + i };
        return skin;
    }

    protected static AudioClip Clip(string name) { return new AudioClip { name = name, length = 0.5f }; }

    protected static Texture2D Tex(string name) { return new Texture2D { name = name, width = 100, height = 10 }; }

    protected static DrawnItem Drawn(string style) { return Engine.Drawn.FirstOrDefault(d => d.style == style || d.text == style); }

    /// <summary>Clicks the centre of the button drawn last frame with that style name or text.</summary>
    protected static void Click(string style)
    {
        DrawnItem button = Engine.Drawn.First(d => d.kind == "button" && (d.style == style || d.text == style));
        Engine.Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
        Engine.Frame();
        Engine.Frame();
    }
}
