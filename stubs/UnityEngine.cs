// Plain stand-in for the Unity engine, not the engine itself: only the members that the game's scripts
// and the example host call, so that the scripts run in one in-memory scene. Scene is the host's part,
// with no such class in Unity: it steps frames and hands level loads to the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
#pragma warning disable 660, 661

  public class Object {
    public string name;
    internal bool destroyed;

    // A destroyed object compares equal to null, as in Unity.
    static bool Gone(Object o) => (object)o == null || o.destroyed;
    public static bool operator ==(Object a, Object b) => Gone(a) && Gone(b) || (object)a == b;
    public static bool operator !=(Object a, Object b) => !(a == b);

    /// <summary>
    /// Both overloads accept only a GameObject, and the copy is active even when the original is
    /// inactive, unlike Unity, which clones any Object and keeps its active state.
    /// </summary>
    public static Object Instantiate(Object original) => ((GameObject)original).Copy(null);
    /// <summary>
    /// The rotation is ignored here, unlike Unity, which gives the copy that rotation.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
      GameObject copy = ((GameObject)original).Copy(null);
      copy.transform.position = position;
      return copy;
    }
    /// <summary>
    /// The object leaves the scene at once here, unlike Unity, which destroys it after the current
    /// frame's updates.
    /// </summary>
    public static void Destroy(Object obj) => ((GameObject)obj).Remove();
    public static void DontDestroyOnLoad(Object obj) => ((GameObject)obj).kept = true;
  }

  public enum PrimitiveType { Plane }

  public class GameObject : Object {
    public string tag = "Untagged";
    public bool active = true;
    public Transform transform;
    public Renderer renderer = new Renderer();
    internal bool kept;
    internal List<Component> components = new List<Component>();

    public GameObject(string name) {
      this.name = name;
      transform = new Transform { gameObject = this };
      Scene.objects.Add(this);
    }

    public Camera camera => GetComponent<Camera>();
    internal bool live => active && (transform.parent == null || transform.parent.gameObject.live);

    public static GameObject CreatePrimitive(PrimitiveType type) => new GameObject(type.ToString());
    public static GameObject Find(string name) => Scene.objects.FirstOrDefault(o => o.live && o.name == name);
    public static GameObject FindWithTag(string tag) => Scene.objects.FirstOrDefault(o => o.live && o.tag == tag);

    // As in a scene load, Awake waits for the next frame, so the host can set fields first.
    public T AddComponent<T>() where T : Component, new() {
      // Unity runs Awake inside AddComponent; this stub leaves both Awake and Start to the next
      // Scene.Frame.
      T component = new T { gameObject = this };
      components.Add(component);
      return component;
    }
    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value = null) {
      List<MonoBehaviour> receivers = components.OfType<MonoBehaviour>().Where(b => b.Method(methodName) != null).ToList();
      if (receivers.Count == 0) Debug.Log("SendMessage " + methodName + " has no receiver");
      foreach (MonoBehaviour receiver in receivers) receiver.Call(methodName, value);
    }

    internal GameObject Copy(Transform parent) {
      GameObject copy = new GameObject(name) { tag = tag, active = active || parent == null };
      copy.transform.parent = parent;
      copy.transform.position = transform.position;
      copy.transform.localScale = transform.localScale;
      foreach (Component component in components) {
        Component clone = component.Clone();
        clone.gameObject = copy;
        copy.components.Add(clone);
      }
      foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
      return copy;
    }

    internal void Remove() {
      destroyed = true;
      Scene.objects.Remove(this);
      foreach (Component component in components) component.destroyed = true;
      foreach (Transform child in transform.children) child.gameObject.Remove();
    }
  }

  public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Renderer renderer => gameObject.renderer;
    public string tag { get => gameObject.tag; set => gameObject.tag = value; }
    public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
    internal Component Clone() => (Component)MemberwiseClone();
  }

  public class MonoBehaviour : Component {
    internal bool awake, started;
    /// <summary>
    /// Every behaviour has its own AudioSource here, unlike Unity, where audio is null without an
    /// AudioSource component.
    /// </summary>
    public AudioSource audio = new AudioSource();

    internal MethodInfo Method(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    internal object Call(string name, object value = null) {
      MethodInfo method = Method(name);
      return method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
    }
    public void StartCoroutine(string methodName) => Scene.Run((IEnumerator)Call(methodName));
  }

  public class Transform : Component {
    public Vector3 position;
    public Vector3 localScale = new Vector3(1, 1, 1);
    internal List<Transform> children = new List<Transform>();
    Transform parentTransform;

    public Transform parent {
      get => parentTransform;
      set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
    }
    public Transform FindChild(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
  }

  // A screen pixel is a world unit: the ray runs from the pixel along +Z.
  public class Camera : Component {
    public Rect rect = new Rect(0, 0, 1, 1);
    public int pixelWidth => (int)(Screen.width * rect.width);
    public int pixelHeight => (int)(Screen.height * rect.height);
    public Ray ScreenPointToRay(Vector3 point) => new Ray { origin = new Vector3(point.x, point.y, transform.position.z) };
  }

  public class Collider : Component { }

  public class AudioSource : Component {
    public void PlayOneShot(AudioClip clip) => Debug.Log("PlayOneShot " + clip.name);
  }

  public class Renderer { public Material material = new Material(); }
  public class Material { public Texture mainTexture; public Color color; }
  public class Texture : Object { }
  public class AudioClip : Object { }

  public class WaitForSeconds {
    internal float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
  }

  public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
  }
  public struct Quaternion { public static Quaternion identity; }
  public struct Color { public static Color black; }
  public struct Rect {
    public float x, y, width, height;
    public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
  }
  public struct Ray { public Vector3 origin; }
  public struct RaycastHit { public Transform transform; }

  public static class Physics {
    // The nearest live collider whose box (position ± localScale / 2 in x and y) holds the ray.
    public static bool Raycast(Ray ray, out RaycastHit hit, float distance) {
      hit.transform = Scene.objects.Where(o => o.live && o.GetComponent<Collider>() != null).Select(o => o.transform)
        .Where(t => Math.Abs(t.position.x - ray.origin.x) <= t.localScale.x / 2 && Math.Abs(t.position.y - ray.origin.y) <= t.localScale.y / 2
          && t.position.z >= ray.origin.z && t.position.z - ray.origin.z <= distance)
        .OrderBy(t => t.position.z).FirstOrDefault();
      return hit.transform != null;
    }
  }

  public static class Screen { public static int width, height; }

  public static class Input {
    public static Vector3 mousePosition;
    // Set by the host for the next frame.
    public static bool down, up;
    /// <summary>
    /// The button number is ignored, unlike Unity, which reports each mouse button apart.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => down;
    public static bool GetMouseButtonUp(int button) => up;
  }

  public static class Debug {
    public static void Log(object message) => Console.WriteLine(message);
  }

  public static class PlayerPrefs {
    internal static Dictionary<string, int> ints = new Dictionary<string, int>();
    /// <summary>
    /// Values live only in memory and Scene.Reset clears them, unlike Unity, which saves them on
    /// the device.
    /// </summary>
    public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
    public static void SetInt(string key, int value) => ints[key] = value;
  }

  public static class Resources {
    public static Object Load(string path) =>
      File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture { name = path } : null;
  }

  public static class Application {
    public static string loadedLevelName = "";
    internal static string pending;
    public static void LoadLevel(string name) => pending = name;
  }

  public static class Scene {
    public static List<GameObject> objects = new List<GameObject>();
    // Builds the named level once the old one has left.
    public static Action<string> build;
    static float time;
    static List<(IEnumerator routine, float at)> routines = new List<(IEnumerator, float)>();

    internal static void Run(IEnumerator routine) {
      // A routine here may yield only WaitForSeconds, which the cast needs, unlike Unity, which
      // also accepts null and other yields.
      if (routine.MoveNext()) routines.Add((routine, time + ((WaitForSeconds)routine.Current).seconds));
    }

    public static void Frame(float seconds = 0.02f) {
      time += seconds;
      List<MonoBehaviour> behaviours = objects.Where(o => o.live).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
      foreach (MonoBehaviour b in behaviours.Where(b => !b.awake)) { b.awake = true; b.Call("Awake"); }
      foreach (MonoBehaviour b in behaviours.Where(b => !b.started)) { b.started = true; b.Call("Start"); }
      foreach (MonoBehaviour b in behaviours.Where(b => !b.destroyed)) b.Call("Update");
      foreach (var r in routines.Where(r => r.at <= time).ToList()) { routines.Remove(r); Run(r.routine); }
      Input.down = Input.up = false;
      if (Application.pending == null) return;
      foreach (GameObject o in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) o.Remove();
      routines.Clear();
      Application.loadedLevelName = Application.pending;
      Application.pending = null;
      build(Application.loadedLevelName);
    }

    public static void Reset() {
      foreach (GameObject o in objects.ToList()) o.Remove();
      routines.Clear();
      PlayerPrefs.ints.Clear();
      Application.pending = null;
    }
  }
}
