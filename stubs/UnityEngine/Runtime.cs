// Stand-in for the rest of the Unity engine (UnityEngine.dll) that the game calls, which no registry
// serves: sound, renderer and assets are plain (nothing is heard or drawn here); Debug writes to the
// host; Application reloads the scene or ends the host; Time is the host's frame time.
using System;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public void Play() { }
        public void Stop() { }
    }

    public class Renderer : Component
    {
        /// <summary>
        /// These are plain fields, so reading material makes no per-renderer copy, as Unity's
        /// getter does.
        /// </summary>
        public Material material;
        public Material[] materials;
    }

    public class Material : Object { }

    public class Font : Object { }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; }
        public int height { get; }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) => this.text = text;

        public string text { get; }
    }

    public static class Resources
    {
        // The game ships no Resources folder, so nothing is found, as Unity answers then.
        public static Object Load(string path, Type systemTypeInstance) => null;
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Write("log: " + message);
    }

    public static class Application
    {
        public static bool isWebPlayer => false;

        // Scene 0 is the only scene: it is built again at the end of the frame.
        public static void LoadLevel(int index) => Engine.LoadLevel();

        public static void Quit() => Engine.QuitRequested = true;

        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    public static class Time
    {
        public static float deltaTime => Engine.FrameTime;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public enum SendMessageOptions { DontRequireReceiver }
}
