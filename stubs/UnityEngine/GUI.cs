// Stand-in for Unity's immediate-mode GUI, Screen and Input (UnityEngine.dll), which no registry serves.
// GUI records what each OnGUI call draws (kind, rect on screen, text or texture name); a Button is
// pressed when the host's pending click names its caption, and the N-th TextField of a frame takes
// the host's pending text for field N; as in Unity, groups and windows clip what they hold. Input holds
// the keys the host passes for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        internal static string pendingClick;
        internal static (int field, string text)? pendingText;
        static List<string> drawn = new List<string>();
        static readonly Stack<(Vector2 origin, Rect clip)> groups = new Stack<(Vector2, Rect)>();
        static int textFields;

        public static GUISkin skin { get; set; }

        internal static void Begin()
        {
            drawn = new List<string>();
            groups.Clear();
            groups.Push((new Vector2(0, 0), new Rect(0, 0, float.PositiveInfinity, float.PositiveInfinity)));
            textFields = 0;
        }

        internal static List<string> End()
        {
            pendingClick = null;
            pendingText = null;
            return drawn;
        }

        static void Draw(string kind, Rect position, string text)
        {
            Rect shown = OnScreen(position);
            drawn.Add(kind + " " + shown.x + "," + shown.y + ","
                + shown.width + "," + shown.height + " " + text?.Replace("\n", "\\n"));
        }

        // The part of a rect of the current group that lies inside the groups holding it, on screen.
        static Rect OnScreen(Rect position)
        {
            (Vector2 origin, Rect clip) = groups.Peek();
            (float x, float width) = Inside(origin.x + position.x, position.width, clip.x, clip.width);
            (float y, float height) = Inside(origin.y + position.y, position.height, clip.y, clip.height);
            return new Rect(x, y, width, height);
        }

        static (float, float) Inside(float start, float size, float clipStart, float clipSize)
        {
            float from = System.Math.Max(start, clipStart);
            return (from, System.Math.Max(0, System.Math.Min(size - (from - start), clipStart + clipSize - from)));
        }

        static bool Press(Rect position, string caption)
        {
            Draw("Button", position, caption);
            if (caption == null || caption != pendingClick)
                return false;
            pendingClick = null;
            return true;
        }

        public static void Label(Rect position, string text) => Draw("Label", position, text);
        /// <summary>
        /// The style argument is ignored here, so a styled label draws like a plain one, whereas
        /// Unity draws it with that style's font, size and alignment.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) => Draw("Label", position, text);
        public static void Label(Rect position, Texture2D image) => Draw("Label", position, image?.name);

        public static void Box(Rect position, string text) => Draw("Box", position, text);
        public static void Box(Rect position, string text, GUIStyle style) => Draw("Box", position, text);
        public static void Box(Rect position, Texture2D image, GUIStyle style) => Draw("Box", position, image?.name);

        public static bool Button(Rect position, string text, GUIStyle style) => Press(position, text);
        public static bool Button(Rect position, Texture2D image) => Press(position, image?.name);
        public static bool Button(Rect position, Texture2D image, GUIStyle style) => Press(position, image?.name);

        public static string TextField(Rect position, string text, int maxLength)
        {
            textFields++;
            if (pendingText?.field == textFields)
                text = pendingText.Value.text;
            if (text.Length > maxLength)
                text = text.Substring(0, maxLength);
            Draw("TextField", position, text);
            return text;
        }

        public static void BeginGroup(Rect position, GUIStyle style)
        {
            Vector2 origin = groups.Peek().origin;
            groups.Push((new Vector2(origin.x + position.x, origin.y + position.y), OnScreen(position)));
        }

        public static void EndGroup()
        {
            // An EndGroup with no open group is skipped silently here, whereas Unity reports
            // unbalanced GUI groups as an error.
            if (groups.Count > 1)
                groups.Pop();
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) =>
            Window(id, clientRect, func, text, null);

        // The window's function draws at once, inside the window.
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
        {
            Draw("Window", clientRect, text);
            BeginGroup(clientRect, style);
            func(id);
            EndGroup();
            return clientRect;
        }
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public bool wordWrap;
    }

    public class GUISkin : Object
    {
        readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

        /// <summary>
        /// An unknown style name here gives a new blank style, which is kept for later calls,
        /// whereas Unity's GUISkin.GetStyle logs an error and returns GUIStyle.none.
        /// </summary>
        public GUIStyle GetStyle(string styleName) =>
            styles.TryGetValue(styleName, out GUIStyle style) ? style : styles[styleName] = new GUIStyle();
    }

    public enum TextAnchor { UpperLeft }

    public static class Screen
    {
        /// <summary>
        /// The screen is always 1024 by 768 in this stub, whereas Unity returns the size of the
        /// actual window.
        /// </summary>
        public static int width => 1024;
        public static int height => 768;
        public static bool showCursor { get; set; }
        public static bool lockCursor { get; set; }
    }

    public enum KeyCode { E, Escape }

    public static class Input
    {
        internal static HashSet<string> next = new HashSet<string>();
        static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();

        internal static void NextFrame()
        {
            before = held;
            held = next;
            next = new HashSet<string>();
        }

        static string Name(KeyCode key) => key.ToString().ToLowerInvariant();

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKey(KeyCode key) => GetKey(Name(key));
        public static bool GetKeyDown(KeyCode key) => held.Contains(Name(key)) && !before.Contains(Name(key));
        public static bool GetKeyUp(string name) => before.Contains(name) && !held.Contains(name);

        // The keys "left" and "right" drive the Horizontal axis, "up" and "down" the Vertical one.
        public static float GetAxis(string axisName) =>
            axisName == "Horizontal" ? (GetKey("right") ? 1 : 0) - (GetKey("left") ? 1 : 0) :
            axisName == "Vertical" ? (GetKey("up") ? 1 : 0) - (GetKey("down") ? 1 : 0) : 0;
    }
}
