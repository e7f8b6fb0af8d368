// Stand-in for the engine's immediate-mode GUI: it draws nothing, records what each call would
// draw in Engine.Drawn, and lets a button take a click as the engine's does.
using System;
using System.IO;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture { }

    public class GUIStyle
    {
        public string name = "";
        public int fontSize;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
    }

    public class GUIText : Behaviour { }

    public static class GUI
    {
        public static GUISkin skin;
        public static Color color = Color.white;
        static bool clickTaken;

        internal static void BeginFrame() { clickTaken = false; }

        static void Record(string kind, Rect rect, string text, Texture texture, GUIStyle style)
        {
            Engine.Drawn.Add(new DrawnItem { kind = kind, rect = rect, text = text, texture = texture ? texture.name : null, style = style == null ? null : style.name });
        }

        public static bool Button(Rect position, string text) { return Button(position, text, null, null); }
        public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text, null, style); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, null, image, style); }

        static bool Button(Rect position, string text, Texture image, GUIStyle style)
        {
            Record("button", position, text, image, style);
            if (clickTaken || !Input.mouseUp || !position.Contains(Input.guiMouseDown) || !position.Contains(Input.guiMouse)) return false;
            clickTaken = true;
            return true;
        }

        public static void Label(Rect position, string text, GUIStyle style) { Record("label", position, text, null, style); }
        public static void Box(Rect position, string text, GUIStyle style) { Record("box", position, text, null, style); }
        public static void DrawTexture(Rect position, Texture image) { Record("texture", position, null, image, null); }
    }

    public static class Resources
    {
        // Resources/NAME.png beside the running program, read as a texture of that image's size.
        public static Object Load(string path, Type systemTypeInstance)
        {
            // The type argument is ignored and only a .png file under a Resources folder beside
            // the program is read, with just its name and size kept; Unity's Resources.Load
            // returns an asset of the asked type from the project's Resources folders.
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            if (!File.Exists(file)) return null;
            byte[] png = File.ReadAllBytes(file);
            return new Texture2D { name = path, width = BigEndian(png, 16), height = BigEndian(png, 20) };
        }

        static int BigEndian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
    }
}
