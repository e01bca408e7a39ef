// Plain stand-in for the Unity engine (UnityEngine): objects, components, the player loop, scenes,
// messages and coroutines, driven by a host (Engine). Not Unity: no editor, no rendering, no physics
// engine; a scene is code the host registers. See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>False for null and for a destroyed object, as in Unity.</summary>
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        public static void Destroy(Object obj) { Destroy(obj, 0); }

        /// <summary>Takes effect at the end of the frame in which the delay has passed.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj) Engine.destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject go = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject clone = Engine.Clone(go, position, rotation);
            return original is GameObject ? (T)(Object)clone : (T)(Object)clone.GetComponent(original.GetType());
        }

        public static Object FindObjectOfType(Type type)
        {
            return Engine.ActiveObjects().SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c));
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public override string ToString() { return name; }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool isActive = true;
        internal bool inScene;

        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        /// <summary>A new object joins the scene, unless the host is making a prefab (Engine.Prefab).</summary>
        public GameObject(string name)
        {
            this.name = name;
            inScene = !Engine.makingPrefab;
            Attach(new Transform());
            if (inScene) Engine.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return isActive; } }
        public bool active { get { return isActive; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (isActive == value) return;
            isActive = value;
            // Only behaviours not yet awoken get Awake; OnEnable and OnDisable are never sent in
            // this stub, unlike Unity, which sends them on each activation and deactivation.
            if (value) Engine.AwakeAll(this);
        }

        public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c)); }
        public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Adds first the components that [RequireComponent] asks for.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
                    if (t != null && GetComponent(t) == null) AddComponent(t);
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (c is MonoBehaviour && inScene && isActive && !Engine.loading) Engine.Awake((MonoBehaviour)c);
            return c;
        }

        internal void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        /// <summary>Calls the named method (with no parameter or one) on each behaviour of an active object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!isActive) return;
            // A method that no behaviour has is silently skipped; Unity's default SendMessage logs
            // an error when nothing receives the message.
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
                if (b) Engine.Call(b, methodName, value);
        }

        public static GameObject Find(string name) { return Engine.ActiveObjects().FirstOrDefault(g => g.name == name); }

        public static GameObject FindGameObjectWithTag(string tag) { return Engine.ActiveObjects().FirstOrDefault(g => g.tag == tag); }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }

        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
        public void SendMessage(string methodName, object value = null) { owner.SendMessage(methodName, value); }

        internal Component CloneRaw() { return (Component)MemberwiseClone(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs the routine to its first yield now; the player loop resumes it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(c);
            c.Step();
            return c;
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invoke { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int resumeFrame;

        internal void Step()
        {
            if (!routine.MoveNext()) { Engine.coroutines.Remove(this); return; }
            WaitForSeconds w = routine.Current as WaitForSeconds;
            // Anything yielded other than WaitForSeconds, a Coroutine included, waits only one
            // frame; Unity waits for a yielded coroutine to finish.
            resumeAt = w != null ? Time.time + w.seconds : 0;
            resumeFrame = Time.frameCount + 1;
        }
    }

    /// <summary>
    /// The host's side of the stand-in: registers scenes (build order), loads them, makes prefabs,
    /// feeds input and runs frames as Unity's player loop does.
    /// </summary>
    public static class Engine
    {
        internal class Invoke
        {
            public MonoBehaviour owner;
            public string method;
            public float next, rate;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<Invoke> invokes = new List<Invoke>();
        internal static List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        internal static int pendingScene = -1;
        internal static bool loading, makingPrefab;
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>The objects of the loaded scene, active or not.</summary>
        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        /// <summary>An empty world: no scenes, objects, saved prefs or input; time back to 0 at scale 1.</summary>
        public static void Reset()
        {
            ClearScene();
            scenes.Clear();
            pendingScene = -1;
            Application.loadedLevel = -1;
            Application.loadedLevelName = "";
            PlayerPrefs.DeleteAll();
            Time.Reset();
            Input.Reset();
            Screen.width = 1280;
            Screen.height = 800;
        }

        /// <summary>Registers a scene under its name, next in build order; build creates its objects.</summary>
        public static void AddScene(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        /// <summary>Loads a scene now, as Application.LoadLevel does at the end of a frame.</summary>
        public static void LoadScene(string name)
        {
            Application.LoadLevel(name);
            SwapScene();
        }

        /// <summary>An object kept out of the scene, for Instantiate to copy.</summary>
        public static GameObject Prefab(string name)
        {
            makingPrefab = true;
            try { return new GameObject(name); }
            finally { makingPrefab = false; }
        }

        public static void Click(float x, float y) { Input.click = true; Input.mousePosition = new Vector3(x, y, 0); }

        /// <summary>A touch that begins; as Unity simulates the mouse with touches, it is also a click there.</summary>
        public static void Touch(float x, float y)
        {
            Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) });
            Click(x, y);
        }

        public static void SetKey(KeyCode key, bool held)
        {
            if (held) Input.keys.Add(key); else Input.keys.Remove(key);
        }

        public static void Frames(int count, float dt = 1f / 60)
        {
            for (int i = 0; i < count; i++) Frame(dt);
        }

        /// <summary>Runs frames until the given real seconds have passed.</summary>
        public static void Run(float seconds, float dt = 1f / 60)
        {
            Frames((int)Math.Ceiling(seconds / dt - 1e-4), dt);
        }

        /// <summary>One frame of the player loop; dt is the real time it takes.</summary>
        public static void Frame(float dt = 1f / 60)
        {
            Time.frameCount++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.awoken && Live(b)) { b.started = true; Call(b, "Start"); }
            if (Time.deltaTime > 0)
            {
                // Exactly one FixedUpdate pass and one rigidbody step run per frame, with the
                // frame's scaled time as the fixed step; Unity runs them at a fixed interval, zero
                // or several times a frame.
                Time.fixedDeltaTime = Time.deltaTime;
                foreach (MonoBehaviour b in Behaviours()) if (b.started && Live(b)) Call(b, "FixedUpdate");
                foreach (Rigidbody r in ActiveObjects().SelectMany(g => g.components.OfType<Rigidbody>()).ToList()) r.Step(Time.deltaTime);
            }
            // LateUpdate is never sent in this stub, unlike Unity, which calls it after Update
            // each frame.
            foreach (MonoBehaviour b in Behaviours()) if (b.started && Live(b)) Call(b, "Update");
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!c.owner || !c.owner.gameObject.activeSelf) { coroutines.Remove(c); continue; }
                if (Time.frameCount >= c.resumeFrame && Time.time >= c.resumeAt) c.Step();
            }
            foreach (Invoke i in invokes.ToList())
            {
                if (!i.owner) { invokes.Remove(i); continue; }
                if (Time.time < i.next || !i.owner.gameObject.activeSelf) continue;
                i.next += i.rate > 0 ? i.rate : float.PositiveInfinity;
                Call(i.owner, i.method);
            }
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b)) { GUI.matrix = Matrix4x4.identity; Call(b, "OnGUI"); }
            foreach (Camera cam in ActiveObjects().SelectMany(g => g.components.OfType<Camera>()).Where(c => c.enabled).ToList())
                foreach (MonoBehaviour b in cam.gameObject.components.OfType<MonoBehaviour>().ToList())
                    if (b.started && Live(b))
                        Call(b, "OnRenderImage", new RenderTexture(Screen.width, Screen.height, 0), new RenderTexture(Screen.width, Screen.height, 0));
            EndOfFrame();
        }

        static void EndOfFrame()
        {
            foreach (KeyValuePair<Object, float> d in destroyQueue.ToList())
            {
                if (d.Value > Time.time) continue;
                destroyQueue.Remove(d);
                if (d.Key is GameObject) { objects.Remove((GameObject)d.Key); Kill((GameObject)d.Key); }
                else if (d.Key is Component) { ((Component)d.Key).gameObject.components.Remove((Component)d.Key); d.Key.destroyed = true; }
                else d.Key.destroyed = true;
            }
            SwapScene();
            Input.EndFrame();
        }

        static void SwapScene()
        {
            if (pendingScene < 0) return;
            int index = pendingScene;
            pendingScene = -1;
            ClearScene();
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].Key;
            loading = true;
            try { scenes[index].Value(); }
            finally { loading = false; }
            foreach (GameObject g in objects.ToList()) if (g.isActive) AwakeAll(g);
        }

        /// <summary>Destroys every scene object with its coroutines, invokes and pending destroys.</summary>
        static void ClearScene()
        {
            foreach (GameObject g in objects) Kill(g);
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
        }

        /// <summary>Sends OnDestroy to the behaviours that woke, then marks everything destroyed.</summary>
        static void Kill(GameObject g)
        {
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => b.awoken).ToList()) Call(b, "OnDestroy");
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
        }

        internal static GameObject Clone(GameObject source, Vector3 position, Quaternion rotation)
        {
            GameObject go = Prefab(source.name + "(Clone)");
            go.components.Clear();
            go.tag = source.tag;
            go.isActive = source.isActive;
            Dictionary<Object, Object> map = new Dictionary<Object, Object> { { source, go } };
            foreach (Component c in source.components)
            {
                // MemberwiseClone copies every field, private and non-serialized ones too, and
                // shares lists, arrays and other reference values with the original; Unity's
                // Instantiate copies only serialized fields, giving the clone copies of its own.
                Component k = c.CloneRaw();
                MonoBehaviour m = k as MonoBehaviour;
                if (m != null) m.awoken = m.started = false;
                go.Attach(k);
                map[c] = k;
            }
            foreach (Component k in go.components)
                for (Type t = k.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        Object v = f.GetValue(k) as Object;
                        if (f.Name != "owner" && v != null && map.ContainsKey(v)) f.SetValue(k, map[v]);
                    }
            go.transform.position = position;
            go.transform.rotation = rotation;
            go.inScene = true;
            objects.Add(go);
            if (go.isActive && !loading) AwakeAll(go);
            return go;
        }

        internal static void AwakeAll(GameObject g)
        {
            if (!g.inScene) return;
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
                if (!b.awoken && g.isActive) Awake(b);
        }

        internal static void Awake(MonoBehaviour b)
        {
            b.awoken = true;
            Call(b, "Awake");
        }

        internal static IEnumerable<GameObject> ActiveObjects()
        {
            return objects.Where(g => g.isActive && !g.destroyed).ToList();
        }

        static List<MonoBehaviour> Behaviours()
        {
            return ActiveObjects().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Live(MonoBehaviour b) { return b && b.enabled && b.gameObject.isActive; }

        /// <summary>Calls a message method by name, private ones and inherited ones included.</summary>
        internal static void Call(MonoBehaviour b, string name, params object[] args)
        {
            Type type = b.GetType();
            string key = type.FullName + "." + name;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= Math.Max(args.Length, 1));
                methods[key] = m;
            }
            if (m == null) return;
            int n = m.GetParameters().Length;
            object[] pass = n == 0 ? null : n == args.Length ? args : new object[] { args.Length > 0 ? args[0] : null };
            try
            {
                object r = m.Invoke(b, pass);
                if (r is IEnumerator) b.StartCoroutine((IEnumerator)r);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + " in " + type.Name + "." + name + ": " + e.InnerException.Message);
            }
        }
    }
}
