// Stand-in for the Unity engine: only what the scripts, the start and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class HideInInspector : Attribute {}

	public static class Engine {
		internal static List<GameObject> scene = new();
		internal static float time;
		internal static List<T> All<T>() => scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().ToList();
		public static void LoadScene() => scene.Clear();

		public static void Frame(float seconds) {
			time += seconds;
			var scripts = All<MonoBehaviour>();
			scripts.FindAll(s => !s.started).ForEach(s => { s.started = true; s.Call("Awake"); s.Call("Start"); });
			foreach (var s in scripts) {
				s.Call("Update");
				foreach (var i in s.invokes.Where(i => i.Value <= time).ToList()) if (s.invokes.Remove(i.Key)) s.Call(i.Key);
			}
		}
	}

	public class Object {
		/// <summary>
		/// Unlike Unity, a destroyed object still gives true here.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;
		public static T FindObjectOfType<T>() => Engine.All<T>().FirstOrDefault();

		public static void Destroy(Object o) {
			// Removes at once, unlike Unity, which waits for the frame's end; a component argument
			// throws on the cast.
			Engine.scene.Remove((GameObject)o);
			((GameObject)o).transform.children.ForEach(c => Destroy(c.gameObject));
		}
	}

	public class GameObject : Object {
		public string name, tag;
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T>() where T : class => GetComponent<T>() ?? transform.children.Select(t => t.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) => Engine.scene.Find(g => g.activeSelf && g.name == name);
		public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.FindAll(g => g.activeSelf && g.tag == tag).ToArray();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public string name => gameObject.name;
	}

	public class Transform : Component {
		internal List<Transform> children = new();
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public Transform FindChild(string name) => children.Find(c => c.name == name);
		/// <summary>
		/// Unlike Unity, a null parent does nothing and the old parent keeps this child.
		/// </summary>
		public void SetParent(Transform parent) => parent?.children.Add(this);
	}

	public class RectTransform : Transform {}
	public class CanvasGroup : Component { public bool blocksRaycasts = true; }

	public class MonoBehaviour : Component {
		internal bool started;
		internal Dictionary<string, float> invokes = new();
		internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		/// <summary>
		/// Unlike Unity, which queues both, a second call for the same method replaces the pending
		/// one.
		/// </summary>
		public void Invoke(string methodName, float time) => invokes[methodName] = Engine.time + time;
	}

	public static class Mathf { public static float Round(float f) => (float)Math.Round(f); }
	public static class Shader { public static void WarmupAllShaders() {} }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Application {
		public static string lastOpenedURL;
		public static void OpenURL(string url) => Debug.Log(lastOpenedURL = url);
	}
}

namespace UnityEngine.UI {
	public class Image : Component { public bool enabled = true; }
	public class Scrollbar : Component {}
	public class Text : Component { public string text; }
}
