// Plain stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SocialPlatforms):
// transform, simple rigidbodies, raycasts against unit boxes, time, host-fed input, immediate GUI
// hit tests, in-memory PlayerPrefs, and components that hold their settings and draw nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Position and rotation; there is no parenting, so local values are world values.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 localPosition { get { return position; } set { position = value; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) { position += rotation * translation; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

        /// <summary>Turns by Euler angles about the object's own axes.</summary>
        public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
        public void Rotate(Vector3 euler) { Rotate(euler.x, euler.y, euler.z); }

        /// <summary>Turns about a world axis through the object's own position.</summary>
        public void RotateAround(Vector3 axis, float angle) { rotation = Quaternion.AngleAxis(angle, axis) * rotation; }

        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 point) { rotation = Quaternion.LookRotation(point - position); }
    }

    /// <summary>Each fixed step: forces and gravity change the velocity, drag slows it, and it moves the object.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public float drag;
        Vector3 force;
        bool sleeping;

        public void AddForce(Vector3 f) { force += f; sleeping = false; }

        public void Sleep() { velocity = Vector3.zero; force = Vector3.zero; sleeping = true; }

        internal void Step(float dt)
        {
            if (sleeping && velocity == Vector3.zero) return;
            sleeping = false;
            // The force is added as if the mass were 1 and is then cleared; Unity's default force
            // mode divides it by the body's mass.
            velocity += force * dt;
            force = Vector3.zero;
            if (useGravity) velocity += Physics.gravity * dt;
            velocity *= Mathf.Clamp01(1 - drag * dt);
            transform.position += velocity * dt;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
    }

    public class BoxCollider : Collider { }

    public class WheelCollider : Collider { }

    /// <summary>What the host hands to OnCollisionEnter: the object that was hit.</summary>
    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; private set; }
        public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
        public Transform transform { get { return gameObject.transform; } }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;

        public Transform transform { get { return collider.transform; } }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        /// <summary>The nearest enabled collider of an active object, each taken as a unit box at its position.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit { distance = float.PositiveInfinity };
            foreach (Collider c in Engine.ActiveObjects().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled))
            {
                Vector3 p = c.transform.position;
                // near starts at 0, so a ray whose origin lies inside a box hits it at distance 0,
                // while Unity's Raycast does not detect a collider the ray starts inside; box size
                // and rotation are ignored as well.
                float near = 0, far = maxDistance;
                float[] o = { ray.origin.x - p.x, ray.origin.y - p.y, ray.origin.z - p.z };
                float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (Math.Abs(d[i]) < 1e-8f) { if (Math.Abs(o[i]) > 0.5f) far = -1; continue; }
                    float a = (-0.5f - o[i]) / d[i], b = (0.5f - o[i]) / d[i];
                    near = Math.Max(near, Math.Min(a, b));
                    far = Math.Min(far, Math.Max(a, b));
                }
                if (near <= far && near < hit.distance)
                    hit = new RaycastHit { collider = c, distance = near, point = ray.GetPoint(near) };
            }
            return hit.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                return Engine.ActiveObjects().Where(g => g.tag == "MainCamera")
                    .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        public Ray ScreenPointToRay(Vector3 p) { return ViewportPointToRay(new Vector3(p.x / Screen.width, p.y / Screen.height, 0)); }

        /// <summary>From the camera through the viewport point (0..1 from the bottom left).</summary>
        public Ray ViewportPointToRay(Vector3 v)
        {
            float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), w = h * Screen.width / Screen.height;
            Vector3 dir = new Vector3((v.x * 2 - 1) * w, (v.y * 2 - 1) * h, 1);
            // The ray starts at the camera's own position, whereas Unity starts it on the camera's
            // near clip plane.
            return new Ray(transform.position, transform.rotation * dir);
        }
    }

    public static class Time
    {
        public static float deltaTime, time, fixedDeltaTime = 0.02f, timeScale = 1;
        public static int frameCount;

        internal static void Reset() { deltaTime = time = 0; timeScale = 1; frameCount = 0; }
    }

    public enum KeyCode { None, A, D, S, W }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    /// <summary>Input as the host feeds it (Engine.Click, Touch, SetKey, and acceleration).</summary>
    public static class Input
    {
        public static Vector3 acceleration;
        public static Vector3 mousePosition;
        internal static bool click;
        internal static List<Touch> touches = new List<Touch>();
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        /// <summary>
        /// Only button 0 can be down, and it stays down for the whole frame after Engine.Click;
        /// Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && click; }
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        internal static void EndFrame() { click = false; touches.Clear(); }

        internal static void Reset()
        {
            EndFrame();
            keys.Clear();
            acceleration = mousePosition = Vector3.zero;
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// Plain fields that the host may set; in Unity the screen size is read-only and comes from
        /// the display or window.
        /// </summary>
        public static int width = 1280, height = 800;
        public static bool lockCursor;
        public static int sleepTimeout;
    }

    public class GUIStyle { }

    /// <summary>Immediate GUI: controls answer this frame's click, in top-left coordinates through GUI.matrix.</summary>
    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;

        static bool Hit(Rect r, out float along)
        {
            along = 0;
            if (!Input.click) return false;
            Vector3 a = matrix.MultiplyPoint(new Vector3(r.xMin, r.yMin, 0)), b = matrix.MultiplyPoint(new Vector3(r.xMax, r.yMax, 0));
            Vector2 p = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            along = (p.y - a.y) / (b.y - a.y);
            return new Rect(a.x, a.y, b.x - a.x, b.y - a.y).Contains(p);
        }

        public static bool Button(Rect position, string text, GUIStyle style = null) { float t; return Hit(position, out t); }
        public static bool Button(Rect position, Texture image, GUIStyle style = null) { float t; return Hit(position, out t); }

        public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue, GUIStyle slider = null, GUIStyle thumb = null)
        {
            float t;
            return Hit(position, out t) ? topValue + (bottomValue - topValue) * t : value;
        }

        /// <summary>
        /// Empty: nothing is drawn, unlike Unity, which draws the texture in the rectangle.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image) { }
    }

    /// <summary>Saved values, kept in memory; a missing key reads as the default.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    /// <summary>Writes each line to the console.</summary>
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static int loadedLevel { get; internal set; }

        /// <summary>Swaps the whole scene at the end of the frame; an unknown name loads nothing.</summary>
        public static void LoadLevel(string name)
        {
            int index = Engine.scenes.FindIndex(s => s.Key == name);
            if (index < 0) Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
            else Engine.pendingScene = index;
        }

        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= Engine.scenes.Count) Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
            else Engine.pendingScene = index;
        }

        /// <summary>
        /// Only logs the address; Unity opens it in the browser or in the app that handles it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public class Shader : Object { }

    /// <summary>Holds its render queue, texture offset and the values that effects set.</summary>
    public class Material : Object
    {
        public Shader shader;
        public int renderQueue = 2000;
        public Vector2 mainTextureOffset;
        readonly Dictionary<string, Vector4> values = new Dictionary<string, Vector4>();

        public Material() { }
        public Material(Shader shader) { this.shader = shader; }

        public void SetFloat(string name, float value) { values[name] = new Vector4(value, 0, 0, 0); }
        public float GetFloat(string name) { return GetVector(name).x; }
        public void SetVector(string name, Vector4 value) { values[name] = value; }
        public Vector4 GetVector(string name) { Vector4 v; values.TryGetValue(name, out v); return v; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] sharedMaterials = new Material[0];

        public Material sharedMaterial
        {
            get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
            set { if (sharedMaterials.Length == 0) sharedMaterials = new Material[1]; sharedMaterials[0] = value; }
        }

        public Material material
        {
            // Hands back the shared material itself, creating one when there is none, so changes
            // reach every renderer sharing it; Unity's material getter first gives this renderer
            // its own copy.
            get { return sharedMaterial ?? (sharedMaterial = new Material()); }
            set { sharedMaterial = value; }
        }
    }

    /// <summary>Holds its parameters; it plays while enabled.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
    }

    public class AudioSource : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play(bool withChildren = true) { isPlaying = true; }
        public void Stop(bool withChildren = true) { isPlaying = false; }
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { }
    }

    /// <summary>Draws nothing.</summary>
    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;

        public RequireComponent(Type type) { m_Type0 = type; }
        public RequireComponent(Type type, Type type2) { m_Type0 = type; m_Type1 = type2; }
        public RequireComponent(Type type, Type type2, Type type3) { m_Type0 = type; m_Type1 = type2; m_Type2 = type3; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        float fill = 1;

        public Color color = Color.white;

        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform { }
}
