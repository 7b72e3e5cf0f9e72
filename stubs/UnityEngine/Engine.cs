// Stand-in for the Unity player, which no registry serves: it loads the scene, runs frames in Unity's
// order (Update, due coroutines, LateUpdate, OnGUI, then destroyed objects go) and passes the host's
// input in. The host (example/) drives it; nothing in the game calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame here is a fixed 0.05 s of game time, while Unity's frames last as long as
        /// the device takes to draw them.
        /// </summary>
        public const float FrameTime = 0.05f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static Action buildScene;
        static bool loading, reload;
        static long frame;

        // Receives each line the game logs ("log: ...") and each error of a callback ("error: ...").
        public static Action<string> Output { get; set; } = Console.WriteLine;

        public static bool QuitRequested { get; internal set; }

        // What the last frame's OnGUI calls drew, one line a widget.
        public static IReadOnlyList<string> Screen { get; internal set; } = new List<string>();

        internal static double Now => frame * (double)FrameTime;

        // Builds the scene, then wakes every active object once its fields are set.
        public static void Load(Action build)
        {
            buildScene = build;
            QuitRequested = false;
            foreach (GameObject old in objects)
                old.destroyed = true;
            objects.Clear();
            routines.Clear();
            toDestroy.Clear();
            loading = true;
            build();
            loading = false;
            Awaken();
        }

        public static void Frame()
        {
            frame++;
            Input.NextFrame();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started && Alive(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                if (Alive(behaviour))
                    Call(behaviour, "Update");
            }
            foreach (Routine routine in routines.Where(r => r.resume <= Now).ToList())
                Step(routine);
            foreach (MonoBehaviour behaviour in Behaviours())
                if (Alive(behaviour))
                    Call(behaviour, "LateUpdate");
            // A script made active while others draw still draws in this frame, as with Unity's later GUI events.
            GUI.Begin();
            HashSet<MonoBehaviour> drawn = new HashSet<MonoBehaviour>();
            // Each live script's OnGUI runs once per frame here, whereas Unity calls OnGUI several
            // times a frame, for layout, for repaint and for each input event.
            for (List<MonoBehaviour> next; (next = Behaviours().Where(b => Alive(b) && !drawn.Contains(b)).ToList()).Count > 0; )
                foreach (MonoBehaviour behaviour in next)
                    if (drawn.Add(behaviour) && Alive(behaviour))
                        Call(behaviour, "OnGUI");
            Screen = GUI.End();
            foreach (Object obj in toDestroy.ToList())
                Remove(obj);
            toDestroy.Clear();
            if (reload)
            {
                reload = false;
                Load(buildScene);
            }
        }

        public static void Click(string caption) => GUI.pendingClick = caption;

        public static void Type(int field, string text) => GUI.pendingText = (field, text);

        public static void HoldKey(string name) => Input.next.Add(name);

        // The player's click on a scene object: OnMouseDown of its scripts.
        public static bool Pick(string name)
        {
            // Any object found by this name takes the click, and every live script on it gets
            // OnMouseDown, whereas Unity sends OnMouseDown only when the mouse ray hits the
            // object's collider.
            GameObject target = GameObject.Find(name);
            if (!target)
                return false;
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList())
                if (Alive(behaviour))
                    Call(behaviour, "OnMouseDown");
            return true;
        }

        internal static void LoadLevel() => reload = true;

        internal static void Write(string line) => Output?.Invoke(line);

        static List<MonoBehaviour> Behaviours() =>
            objects.ToList().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        static bool Alive(MonoBehaviour behaviour) =>
            behaviour.awake && !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        // Awake once per component, when its object is first active.
        internal static void Awaken()
        {
            if (loading)
                return;
            foreach (Component component in objects.ToList().SelectMany(o => o.components).ToList())
                if (!component.awake && !component.destroyed && component.gameObject.activeInHierarchy)
                {
                    component.awake = true;
                    Call(component, "Awake");
                }
        }

        // Calls a script's message by name; an exception is logged and the frame goes on, as in Unity.
        internal static void Call(Component component, string name, params object[] args)
        {
            (Type, string, int) key = (component.GetType(), name, args.Length);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = component.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
            if (method == null)
                return;
            try
            {
                method.Invoke(component, args);
            }
            catch (TargetInvocationException e)
            {
                Error(e.InnerException, component.GetType().Name + "." + name);
            }
        }

        static void Error(Exception e, string where) =>
            Write("error: " + e.GetType().Name + ": " + e.Message + " (" + where + ")");

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double resume;
            public string name;
        }

        // Runs to the first yield at once; WaitForSeconds resumes after that much game time, anything else next frame.
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps, string name = null)
        {
            Routine routine = new Routine { owner = owner, steps = steps, name = name };
            routines.Add(routine);
            Step(routine);
        }

        // Only what was started by its name stops by its name, as in Unity.
        internal static void StopCoroutine(MonoBehaviour owner, string name) =>
            routines.RemoveAll(r => r.owner == owner && r.name == name);

        static void Step(Routine routine)
        {
            bool more = false;
            if (!routine.owner.destroyed && routine.owner.gameObject.activeInHierarchy)
            {
                try
                {
                    more = routine.steps.MoveNext();
                }
                catch (Exception e)
                {
                    Error(e, routine.owner.GetType().Name + " coroutine");
                }
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            float wait = routine.steps.Current is WaitForSeconds w ? w.seconds : FrameTime;
            routine.resume = Now + wait - 1e-6;
        }

        internal static void Destroy(Object obj)
        {
            if (obj)
                toDestroy.Add(obj);
        }

        static void Remove(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                foreach (Transform part in gameObject.transform.Tree().ToList())
                {
                    part.gameObject.destroyed = true;
                    part.gameObject.components.ForEach(c => c.destroyed = true);
                    objects.Remove(part.gameObject);
                }
                gameObject.transform.parent = null;
            }
            else if (obj is Component component)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
        }

        // Instantiate: a deep copy with children and components, whose references to its own parts point at the copy's.
        internal static GameObject Copy(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, null, map);
            copy.name = original.name + "(Clone)";
            copy.transform.position = original.transform.position;
            foreach (Component component in map.Values.OfType<Component>().Where(c => c is not Transform))
                for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is Object target && map.TryGetValue(target, out Object own))
                            field.SetValue(component, own);
            Awaken();
            return copy;
        }

        static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(original.name) { activeSelf = original.activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component component in original.components.Where(c => c is not Transform))
            {
                Component own = (Component)component.CloneObject();
                own.gameObject = copy;
                own.awake = own.started = false;
                copy.components.Add(own);
                map[component] = own;
            }
            foreach (Transform child in original.transform.children.ToList())
                CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        // AddComponent by class name: the class may stand in any loaded assembly.
        internal static Type FindType(string name) =>
            AppDomain.CurrentDomain.GetAssemblies().SelectMany(LoadedTypes)
                .First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));

        static IEnumerable<Type> LoadedTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }
}
