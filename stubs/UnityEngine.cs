// Stand-in for the Unity engine (UnityEngine), which can't be had here: a plain replacement written
// for this project from what its scripts call, so that they run outside Unity. It holds the object
// model (Object, GameObject, Component, Transform, MonoBehaviour), the life cycle (Awake, OnEnable,
// Start, Update, Invoke, coroutines) driven by EngineLoop.RunFrame, and the few value types, audio
// and helpers that src/, the example host and the tests call. Nothing is rendered and no sound plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        internal bool destroyed;

        internal virtual bool IsAlive() { return !destroyed; }

        // As in Unity, a destroyed object, and a component that was never added to a GameObject,
        // compare equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || !a.IsAlive();
            bool bNull = ReferenceEquals(b, null) || !b.IsAlive();
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return ReferenceEquals(this, other); }

        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Clones the whole hierarchy as a new root. Public fields of every component are copied;
        /// those that referred to objects inside the original point at their copies.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copies = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(original, copies);
            clone.name = original.name + "(Clone)";
            foreach (var pair in copies)
            {
                if (pair.Key is Component from && !(from is Transform))
                {
                    CopyFields(from, (Component)pair.Value, copies);
                }
            }
            EngineLoop.roots.Add(clone);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            if (clone.activeInHierarchy)
            {
                EngineLoop.Activate(clone);
            }
            return clone;
        }

        static GameObject CloneTree(GameObject original, Dictionary<Object, Object> copies)
        {
            var clone = new GameObject(original.name, false);
            clone.activeSelf_ = original.activeSelf_;
            clone.transform.localPosition = original.transform.localPosition;
            clone.transform.localScale = original.transform.localScale;
            clone.transform.rotation = original.transform.rotation;
            copies[original] = clone;
            copies[original.transform] = clone.transform;
            foreach (Component component in original.components)
            {
                if (!(component is Transform))
                {
                    copies[component] = clone.Attach((Component)Activator.CreateInstance(component.GetType()));
                }
            }
            foreach (Transform child in original.transform.children)
            {
                CloneTree(child.gameObject, copies).transform.SetParentRaw(clone.transform);
            }
            return clone;
        }

        /// <summary>
        /// Only public fields are copied, and among reference values only Object, Object[], strings
        /// and nulls; a List&lt;T&gt; or other serializable class field keeps whatever the new
        /// instance's constructor gave it, and private [SerializeField] fields are not copied at
        /// all. Unity copies every serialized field when it instantiates.
        /// </summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> copies)
        {
            for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(from);
                    if (value is Object reference)
                    {
                        field.SetValue(to, copies.TryGetValue(reference, out Object copy) ? copy : reference);
                    }
                    else if (value is Object[] references)
                    {
                        var array = (Object[])Array.CreateInstance(field.FieldType.GetElementType(), references.Length);
                        for (int i = 0; i < references.Length; i++)
                        {
                            Object element = references[i];
                            array[i] = !ReferenceEquals(element, null) && copies.TryGetValue(element, out Object copy) ? copy : element;
                        }
                        field.SetValue(to, array);
                    }
                    else if (value == null || field.FieldType.IsValueType || value is string)
                    {
                        field.SetValue(to, value);
                    }
                }
            }
        }

        /// <summary>
        /// Takes effect at the end of the frame, so code after the call still runs.
        /// </summary>
        public static void Destroy(Object obj)
        {
            EngineLoop.destroyQueue.Add(obj);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf_;

        public Transform transform { get; }

        public GameObject(string name) : this(name, true)
        {
            EngineLoop.roots.Add(this);
        }

        internal GameObject(string name, bool active)
        {
            this.name = name;
            activeSelf_ = active;
            transform = (Transform)Attach(new Transform());
        }

        public bool activeSelf { get { return activeSelf_; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!activeSelf_)
                {
                    return false;
                }
                Transform parent = transform.parentTransform;
                return ReferenceEquals(parent, null) || parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelf_ == value)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            activeSelf_ = value;
            // Turning an object off calls no OnDisable in this stub, unlike Unity, which calls
            // OnDisable on the enabled behaviours that leave the active hierarchy.
            if (!wasActive && activeInHierarchy)
            {
                EngineLoop.Activate(this);
            }
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                EngineLoop.behaviours.Add(behaviour);
            }
            return component;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = (T)Attach(new T());
            if (component is MonoBehaviour behaviour && activeInHierarchy && !EngineLoop.loading)
            {
                EngineLoop.Wake(behaviour);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Finds an active object of the scene by name, as Unity does.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject root in EngineLoop.roots.ToArray())
            {
                GameObject found = FindActive(root, name);
                if (!ReferenceEquals(found, null))
                {
                    return found;
                }
            }
            return null;
        }

        static GameObject FindActive(GameObject obj, string name)
        {
            if (!obj.activeSelf_)
            {
                return null;
            }
            if (obj.name == name)
            {
                return obj;
            }
            foreach (Transform child in obj.transform.children)
            {
                GameObject found = FindActive(child.gameObject, name);
                if (!ReferenceEquals(found, null))
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        internal override bool IsAlive()
        {
            return !destroyed && !ReferenceEquals(gameObject, null) && !gameObject.destroyed;
        }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        /// <summary>
        /// World position. Rotation and scale play no part: nothing here is drawn.
        /// </summary>
        public Vector3 position
        {
            get { return ReferenceEquals(parentTransform, null) ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = ReferenceEquals(parentTransform, null) ? value : value - parentTransform.position; }
        }

        /// <summary>
        /// Setting it keeps the world position, as in Unity.
        /// </summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                bool wasActive = gameObject.activeInHierarchy;
                SetParentRaw(value);
                position = world;
                if (!wasActive && gameObject.activeInHierarchy)
                {
                    EngineLoop.Activate(gameObject);
                }
            }
        }

        internal void SetParentRaw(Transform value)
        {
            if (ReferenceEquals(parentTransform, null))
            {
                EngineLoop.roots.Remove(gameObject);
            }
            else
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = value;
            if (ReferenceEquals(value, null))
            {
                EngineLoop.roots.Add(gameObject);
            }
            else
            {
                value.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        /// <summary>
        /// Finds a child by name or by an "a/b" path, whether it is active or not.
        /// </summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current.children.Find(child => child.gameObject.name == part);
                if (ReferenceEquals(current, null))
                {
                    return null;
                }
            }
            return current;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            EngineLoop.timers.Add(new EngineLoop.Timer { behaviour = this, methodName = methodName, due = Time.time + time });
        }

        public void StartCoroutine(IEnumerator routine)
        {
            var timer = new EngineLoop.Timer { behaviour = this, routine = routine };
            if (EngineLoop.Step(timer))
            {
                EngineLoop.timers.Add(timer);
            }
        }
    }

    /// <summary>
    /// The frame driver the host calls: each frame loads a requested scene, runs Start for every
    /// active behaviour that has not started, Update, the due Invoke calls and coroutines, then the
    /// destroys of that frame.
    /// </summary>
    public static class EngineLoop
    {
        /// <summary>
        /// Game time advances by a fixed 0.05 s per RunFrame, so 20 frames make one second. In
        /// Unity, Time.time follows real elapsed time.
        /// </summary>
        const float FrameTime = 0.05f;

        internal static double time;
        internal static bool loading;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Timer> timers = new List<Timer>();

        internal class Timer
        {
            public MonoBehaviour behaviour;
            public string methodName;
            public IEnumerator routine;
            public double due;
        }

        public static void RunFrame()
        {
            SceneManagement.SceneManager.LoadRequested();
            time += FrameTime;
            bool startedAny = true;
            while (startedAny)
            {
                startedAny = false;
                foreach (MonoBehaviour behaviour in behaviours.ToArray())
                {
                    if (!behaviour.started && behaviour.awoken && behaviour.IsAlive() && behaviour.gameObject.activeInHierarchy)
                    {
                        behaviour.started = true;
                        startedAny = true;
                        Call(behaviour, "Start");
                    }
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.started && behaviour.IsAlive() && behaviour.gameObject.activeInHierarchy)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (Timer timer in timers.ToArray())
            {
                // A timer or coroutine is dropped only once its behaviour is destroyed. In Unity,
                // deactivating the GameObject also stops its coroutines.
                if (timer.behaviour == null)
                {
                    timers.Remove(timer);
                }
                else if (time >= timer.due)
                {
                    if (timer.routine == null)
                    {
                        timers.Remove(timer);
                        Call(timer.behaviour, timer.methodName);
                    }
                    else if (!Step(timer))
                    {
                        timers.Remove(timer);
                    }
                }
            }
            foreach (Object obj in destroyQueue.ToArray())
            {
                DestroyNow(obj);
            }
            destroyQueue.Clear();
        }

        internal static bool Step(Timer timer)
        {
            bool more;
            try
            {
                more = timer.routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return false;
            }
            // Any yielded value other than WaitForSeconds, a nested IEnumerator included, only
            // delays the next step by one frame here. Unity waits for a yielded IEnumerator or
            // Coroutine to run to its end.
            timer.due = time + (timer.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            return more;
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is GameObject go && !go.destroyed)
            {
                if (!ReferenceEquals(go.transform.parentTransform, null))
                {
                    go.transform.parentTransform.children.Remove(go.transform);
                }
                roots.Remove(go);
                // No OnDisable or OnDestroy is called for the behaviours marked here, unlike
                // Unity, which calls both when an active object is destroyed.
                MarkDestroyed(go);
            }
            else if (obj is Component component)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
                behaviours.Remove(component as MonoBehaviour);
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component component in go.components)
            {
                component.destroyed = true;
                if (component is MonoBehaviour behaviour)
                {
                    behaviours.Remove(behaviour);
                }
            }
            foreach (Transform child in go.transform.children)
            {
                MarkDestroyed(child.gameObject);
            }
        }

        /// <summary>
        /// Awake (once) and OnEnable for an object that became active in the scene, and for its
        /// active children.
        /// </summary>
        internal static void Activate(GameObject go)
        {
            if (loading)
            {
                return;
            }
            foreach (Component component in go.components.ToArray())
            {
                if (component is MonoBehaviour behaviour && go.activeInHierarchy)
                {
                    Wake(behaviour);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeInHierarchy)
                {
                    Activate(child.gameObject);
                }
            }
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            Call(behaviour, "OnEnable");
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// Calls a method by name, private ones too. An exception is logged and the game goes on,
        /// as in Unity.
        /// </summary>
        internal static void Call(MonoBehaviour target, string methodName)
        {
            var key = (target.GetType(), methodName);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                method = key.Item1.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                methods[key] = method;
            }
            // A name with no matching parameterless method is skipped silently here. Unity logs an
            // error when Invoke names a method that does not exist.
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    }

    /// <summary>
    /// Nothing turns here: every rotation is the identity.
    /// </summary>
    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>
        /// The maximum is excluded; an empty range returns the minimum.
        /// </summary>
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
    }

    public static class Time
    {
        public static float time { get { return (float)EngineLoop.time; } }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class BoxCollider : Component
    {
        public Vector3 size;
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    /// <summary>
    /// Plays nothing aloud: a clip counts as playing until its length of game time has passed.
    /// </summary>
    public class AudioSource : Component
    {
        double playedAt;
        bool played;

        public AudioClip clip;
        public bool mute;

        public bool isPlaying { get { return played && clip != null && EngineLoop.time < playedAt + clip.length; } }

        public void Play()
        {
            played = true;
            playedAt = EngineLoop.time;
        }
    }
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.Networking
{
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static string requested;

        /// <summary>
        /// The host registers how each scene is built, in place of Unity's scene files.
        /// </summary>
        public static void Register(string sceneName, Action build) { builders[sceneName] = build; }

        /// <summary>
        /// At the next frame every object of the current scene is destroyed and the named scene is
        /// built. Static fields keep their values.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            requested = sceneName;
            return new AsyncOperation();
        }

        internal static void LoadRequested()
        {
            if (requested == null)
            {
                return;
            }
            string sceneName = requested;
            requested = null;
            foreach (GameObject root in EngineLoop.roots.ToArray())
            {
                EngineLoop.DestroyNow(root);
            }
            EngineLoop.loading = true;
            try
            {
                // A scene name that was never registered throws KeyNotFoundException here, and the
                // old scene's roots are already gone by then. Unity logs an error for an unknown
                // scene name.
                builders[sceneName]();
            }
            finally
            {
                EngineLoop.loading = false;
            }
            foreach (GameObject root in EngineLoop.roots.ToArray())
            {
                if (root.activeSelf)
                {
                    EngineLoop.Activate(root);
                }
            }
        }
    }
}
