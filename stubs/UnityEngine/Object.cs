// Stand-in for the Unity engine (UnityEngine.dll), which no registry serves: the scene's object model.
// Only the members that the game's scripts call, behaving as Unity does where the game relies on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        int id = ++lastId;
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        public int GetInstanceID() => id;

        public override string ToString() => name + " (" + GetType().FullName + ")";

        // As in Unity, a missing or destroyed object counts as false.
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        /// <summary>
        /// Only a GameObject can be copied here: any other Object fails the cast and throws
        /// InvalidCastException, unlike Unity, which also takes a component, copies its GameObject
        /// and returns the matching component.
        /// </summary>
        public static Object Instantiate(Object original) => Engine.Copy((GameObject)original);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Engine.Copy((GameObject)original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj) => Engine.Destroy(obj);

        internal Object CloneObject()
        {
            Object copy = (Object)MemberwiseClone();
            copy.id = ++lastId;
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public bool active { get => activeSelf; set => SetActive(value); }

        internal bool activeInHierarchy =>
            activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
                Engine.Awaken();
        }

        public AudioSource audio => GetComponent<AudioSource>();
        public Renderer renderer => GetComponent<Renderer>();

        // Like Unity, Find sees only active objects, and reads a name with '/' as a path down the hierarchy.
        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.OnPath(name) && !o.destroyed && o.activeInHierarchy);

        bool OnPath(string path) =>
            path == name || path.EndsWith("/" + name) && transform.parent != null
                && transform.parent.gameObject.OnPath(path.Substring(0, path.Length - name.Length - 1));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public Component AddComponent(string className) => AddComponent(Engine.FindType(className));
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Engine.Awaken();
            return component;
        }

        // Active objects only, this one included, as Unity's default.
        public Component[] GetComponentsInChildren(Type type) =>
            transform.Tree().Where(t => t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.components).Where(type.IsInstanceOfType).ToArray();

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            foreach (Component component in components.ToList())
                Engine.Call(component, methodName, value);
        }
    }

    public class Component : Object
    {
        internal bool awake, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        // Old Unity's Component.active: the active state of its GameObject.
        public bool active { get => gameObject.active; set => gameObject.active = value; }

        public AudioSource audio => gameObject.audio;
        public Renderer renderer => gameObject.renderer;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void StartCoroutine_Auto(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        // By name, as StopCoroutine can then stop it.
        public void StartCoroutine(string methodName) =>
            Engine.StartCoroutine(this, (IEnumerator)GetType().GetMethod(methodName).Invoke(this, null), methodName);

        public void StopCoroutine(string methodName) => Engine.StopCoroutine(this, methodName);
    }

    // Positions add up along the parents; a rotation is the object's own.
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Quaternion rotation { get => localRotation; set => localRotation = value; }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        public Vector3 position
        {
            // Here the parent's rotation and scale don't affect localPosition, unlike Unity, which
            // applies both.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        // Keeps the world position, as Unity does.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        /// <summary>
        /// Only a direct child whose name matches exactly is found here; Unity's FindChild also
        /// reads a name with '/' as a path further down.
        /// </summary>
        public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);

        public void Rotate(Vector3 eulerAngles) => rotation = rotation * Quaternion.Euler(eulerAngles);

        public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

        internal IEnumerable<Transform> Tree() => children.SelectMany(c => c.Tree()).Prepend(this);
    }
}
