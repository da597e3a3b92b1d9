// Stand-in for the Unity engine (UnityEngine), which can't run here: only what this project
// calls. Host is the stand-in's own entry for the program that plays Unity's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine {
    public class Object {
        public static GameObject Instantiate(GameObject original) {
            GameObject copy = Copy(original, null);
            copy.Wake();
            return copy;
        }
        // New components with the original's public fields, no events.
        static GameObject Copy(GameObject original, Transform parent) {
            GameObject go = new GameObject(original.name);
            go.activeSelf = original.activeSelf;
            go.transform.parent = parent;
            foreach (Component c in original.components) {
                Component copy = c is Transform ? go.transform : go.Attach((Component)Activator.CreateInstance(c.GetType()));
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
                    if (f.FieldType.Namespace != typeof(UnityEvent).Namespace) {
                        f.SetValue(copy, f.GetValue(c));
                    }
                }
            }
            foreach (Transform child in original.transform.children) {
                Copy(child.gameObject, go.transform);
            }
            return go;
        }
        /// <summary>
        /// In this stub the object and its children are removed at once, within the current frame;
        /// Unity destroys objects at the end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj) {
            obj.transform.parent = null;
            List<Transform> tree = obj.transform.Tree().ToList();
            GameObject.all.RemoveAll(g => tree.Contains(g.transform));
        }
        public static void DontDestroyOnLoad(GameObject target) {
            target.kept = true;
        }
        public static T[] FindObjectsOfType<T>(bool includeInactive) {
            return GameObject.all.Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }
        public static T FindObjectOfType<T>(bool includeInactive) {
            return FindObjectsOfType<T>(includeInactive).FirstOrDefault();
        }
    }

    public class GameObject : Object {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool kept;
        public string name;
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }

        public GameObject(string name) {
            this.name = name;
            transform = (Transform)Attach(new RectTransform());
            all.Add(this);
        }
        public bool activeInHierarchy {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        internal bool live {
            get { return all.Contains(this) && activeInHierarchy; }
        }
        /// <summary>
        /// This only runs Awake on behaviours that are newly active. The stub never calls OnEnable
        /// or OnDisable, which Unity calls when an object is activated or deactivated.
        /// </summary>
        public void SetActive(bool value) {
            activeSelf = value;
            Wake();
        }
        public T AddComponent<T>() where T : Component, new() {
            T c = (T)Attach(new T());
            Wake();
            return c;
        }
        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }
        public T[] GetComponents<T>() {
            return components.OfType<T>().ToArray();
        }
        internal Component Attach(Component c) {
            c.gameObject = this;
            components.Add(c);
            return c;
        }
        internal void Wake() {
            if (!live) {
                return;
            }
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().Where(m => !m.awoken).ToArray()) {
                m.awoken = true;
                m.Call("Awake");
            }
            foreach (Transform child in transform.children.ToArray()) {
                child.gameObject.Wake();
            }
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive) {
            return transform.Tree().Where(t => includeInactive || t.gameObject.activeInHierarchy).SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
        }
    }

    public class Transform : Component {
        internal List<Transform> children = new List<Transform>();
        private Transform parentTransform;
        /// <summary>
        /// localScale starts at zero here, while Unity gives a new Transform a scale of one.
        /// </summary>
        public Vector3 localPosition, localScale;

        public Transform parent {
            get { return parentTransform; }
            set {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
        public Vector3 position {
            // Only local positions are added here, ignoring the parents' rotation and scale, which
            // Unity's world position takes into account.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
        internal IEnumerable<Transform> Tree() {
            return new[] { this }.Concat(children.ToArray().SelectMany(c => c.Tree()));
        }
    }

    public class RectTransform : Transform {
        public Vector2 sizeDelta;
    }

    public class MonoBehaviour : Component {
        internal bool awoken, started;
        private List<(string name, IEnumerator routine)> coroutines = new List<(string, IEnumerator)>();

        internal object Call(string method) {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m == null ? null : m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
        public void StartCoroutine(IEnumerator routine) {
            Run(null, routine);
        }
        public void StartCoroutine(string methodName) {
            Run(methodName, (IEnumerator)Call(methodName));
        }
        public void StopCoroutine(string methodName) {
            coroutines.RemoveAll(c => c.name == methodName);
        }
        public void StopCoroutine(IEnumerator routine) {
            coroutines.RemoveAll(c => c.routine == routine);
        }
        void Run(string name, IEnumerator routine) {
            if (routine.MoveNext()) {
                coroutines.Add((name, routine));
            }
        }
        internal void Step() {
            foreach (var c in coroutines.ToArray()) {
                // In this stub any yielded value waits exactly one frame; Unity honours
                // instructions such as WaitForSeconds.
                if (!c.routine.MoveNext()) {
                    coroutines.Remove(c);
                }
            }
        }
    }

    public static class Host {
        public static Action<string> BuildScene;

        public static void Frame(float step) {
            Time.deltaTime = step * Time.timeScale;
            MonoBehaviour[] live = Object.FindObjectsOfType<MonoBehaviour>(false);
            foreach (MonoBehaviour m in live.Where(m => m.awoken && !m.started)) {
                if (m.gameObject.live) {
                    m.started = true;
                    m.Call("Start");
                }
            }
            foreach (MonoBehaviour m in live.Where(m => m.started)) {
                if (m.gameObject.live) {
                    m.Call("Update");
                    m.Step();
                }
            }
        }
    }

    public struct Vector2 {
        public float x, y;
        public Vector2(float x, float y) {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3 {
        public float x, y, z;
        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
            // t is not clamped here, unlike Unity's Vector3.Lerp, which keeps t between 0 and 1.
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Color {
        public float r, g, b, a;
        public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
    }

    public static class Time {
        public static float deltaTime, timeScale = 1;
    }

    public static class Mathf {
        public static float Lerp(float a, float b, float t) {
            return a + (b - a) * Math.Clamp(t, 0, 1);
        }
    }

    public static class Random {
        static System.Random random = new System.Random();
        public static int Range(int min, int max) {
            return random.Next(min, max);
        }
    }

    public static class Screen {
        public static int width;
    }

    public static class Application {
        public static event Action quitting;
        public static void Quit() {
            // This stub only raises quitting, whereas Unity's Quit also closes the running player.
            quitting?.Invoke();
        }
    }

    public static class PlayerPrefs {
        /// <summary>
        /// Values are kept only in memory for this process, whereas Unity stores PlayerPrefs on
        /// disk across runs.
        /// </summary>
        static Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) {
            return prefs.TryGetValue(key, out object v) ? (int)v : defaultValue;
        }
        public static float GetFloat(string key, float defaultValue = 0) {
            return prefs.TryGetValue(key, out object v) ? (float)v : defaultValue;
        }
        public static void SetInt(string key, int value) {
            prefs[key] = value;
        }
        public static void SetFloat(string key, float value) {
            prefs[key] = value;
        }
        public static void DeleteAll() {
            prefs.Clear();
        }
    }

    public class HideInInspector : Attribute {
    }

    public class Sprite {
    }

    public class AudioClip {
        public string name;
    }

    public class AudioSource : Component {
        public List<(AudioClip clip, float volume)> played = new List<(AudioClip, float)>();
        public void PlayOneShot(AudioClip clip, float volumeScale) {
            // This only records the clip and volume, whereas Unity plays the sound.
            played.Add((clip, volumeScale));
        }
    }
}

namespace UnityEngine.Events {
    public class UnityEvent {
        private Action calls;
        public void AddListener(Action call) {
            calls += call;
        }
        public void Invoke() {
            calls?.Invoke();
        }
    }

    public class UnityEvent<T0> {
        private Action<T0> calls;
        public void AddListener(Action<T0> call) {
            calls += call;
        }
        public void Invoke(T0 arg0) {
            calls?.Invoke(arg0);
        }
    }
}

namespace UnityEngine.SceneManagement {
    public struct Scene {
        public string name;
    }

    public static class SceneManager {
        static string active;
        public static Scene GetActiveScene() {
            return new Scene { name = active };
        }
        public static void LoadScene(string sceneName) {
            // The scene is swapped at once, within the calling frame, whereas Unity's LoadScene
            // completes the switch in the next frame.
            foreach (GameObject go in GameObject.all.Where(g => g.transform.parent == null && !g.kept).ToArray()) {
                Object.Destroy(go);
            }
            active = sceneName;
            Host.BuildScene(sceneName);
        }
    }
}
