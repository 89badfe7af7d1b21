// Stand-in for the Unity engine: only the members that are called.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public string name;
	internal bool m_destroyed;
	public static implicit operator bool(Object o) => o != null && !o.m_destroyed;

	/// <summary>
	/// Destruction is immediate here and accepts only GameObjects, whereas Unity's Object.Destroy
	/// takes any Object and defers destruction until after the current Update loop.
	/// </summary>
	public static void Destroy(GameObject obj) {
		obj.m_destroyed = true;
		GameObject.s_all.Remove(obj);
		foreach (Transform child in obj.transform.m_children) Destroy(child.gameObject);
	}
}

public class GameObject : Object {
	internal static List<GameObject> s_all = [];
	internal List<Component> m_components = [];
	public string tag;
	public bool activeSelf = true;
	public Transform transform;

	public GameObject(string name) {
		this.name = name;
		s_all.Add(this);
		transform = AddComponent<Transform>();
	}

	public AudioSource audio => transform.GetComponent<AudioSource>();
	public static GameObject Find(string name) => s_all.Find(g => g.activeSelf && g.name == name);

	public T AddComponent<T>() where T : Component, new() {
		T c = new T { gameObject = this, name = name };
		m_components.Add(c);
		return c;
	}

	public void SetActive(bool value) {
		if (value && !activeSelf) SendMessage("OnEnable", null, false);
		activeSelf = value;
	}

	/// <summary>
	/// A missing receiver throws here, while Unity only logs an error; inactive objects also still
	/// receive messages in this stub.
	/// </summary>
	public void SendMessage(string method, object argument = null, bool requireReceiver = true) {
		bool received = false;
		foreach (MonoBehaviour script in m_components.OfType<MonoBehaviour>()) {
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			received |= m != null;
			m?.Invoke(script, argument == null ? null : new[] { argument });
		}
		if (requireReceiver && !received) throw new System.MissingMethodException(method);
	}
}

public class Component : Object {
	public GameObject gameObject;
	public bool enabled = true;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public T GetComponent<T>() => gameObject.m_components.OfType<T>().FirstOrDefault();
	public GUITexture guiTexture => GetComponent<GUITexture>();
	public GUIText guiText => GetComponent<GUIText>();
	public Collider collider => GetComponent<Collider>();
	public Renderer renderer => GetComponent<Renderer>();
}

public class MonoBehaviour : Component { }
public class GUIText : Component { public int fontSize; }
public class Collider : Component { public Rect screenRect; }
public class Renderer : Component { }
public class ParticleSystem : Component { }
public class AudioClip : Object { }

public class AudioSource : Component {
	public int playCount;
	public void Play() => playCount++;
	public void PlayOneShot(AudioClip clip) => playCount++;
}

public class Transform : Component {
	internal List<Transform> m_children = [];
	public Transform parent { get; set { field = value; value.m_children.Add(this); } }
	public int childCount => m_children.Count;
	public Transform GetChild(int index) => m_children[index];
	public Transform FindChild(string name) => m_children.Find(c => c.name == name);
}

public class GUITexture : Component {
	public Rect pixelInset;
	public bool HitTest(Vector3 point) => pixelInset.Contains(new(point.x, point.y));
}

public record struct Vector2(float x, float y) { public static Vector2 zero; }

public record struct Vector3(float x, float y, float z);
public record struct Ray(Vector2 origin);
public record struct RaycastHit(Collider collider);

public record struct Rect(float x, float y, float width, float height) {
	public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
}

public class Camera {
	public static Camera main = new();
	public Ray ScreenPointToRay(Vector2 point) => new(point);
}

public static class Physics {
	public static bool Raycast(Ray ray, out RaycastHit hit, float distance) {
		// The distance is ignored and the point is tested against 2D screen rects, returning the
		// first active hit in creation order rather than the nearest.
		hit = new(GameObject.s_all.Where(g => g.activeSelf).Select(g => g.transform.collider).FirstOrDefault(c => c && c.enabled && c.screenRect.Contains(ray.origin)));
		return hit.collider;
	}
}

public static class Input {
	public static Vector3 mousePosition;
	public static bool mouseButtonUp;
	public static bool GetMouseButtonUp(int button) => mouseButtonUp;
}

public static class Screen { public static int height; }

public static class Application {
	public static int levelCount, requestedLevel = -1;
	public static void LoadLevelAsync(int index) => requestedLevel = index;
}

public static class PlayerPrefs {
	static Dictionary<string, int> s_ints = [];
	public static int GetInt(string key, int defaultValue) => s_ints.GetValueOrDefault(key, defaultValue);
	public static void SetInt(string key, int value) => s_ints[key] = value;
}
