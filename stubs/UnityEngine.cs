// Stand-in for the Unity engine (Unity 4 API): only what the game's scripts call, and a small loop
// (Scene) that runs their messages and coroutines frame by frame. It draws and plays nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3(float x, float y, float z) { public float x = x, y = y, z = z; }
	public struct Rect(float x, float y, float width, float height) {
		public float x = x, y = y, width = width, height = height;
		public bool Contains(Vector3 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}
	public struct Color { public static Color clear; }
	public struct Color32(byte r, byte g, byte b, byte a) { public byte r = r, g = g, b = b, a = a; }
	public enum FontStyle { Normal, Bold }
	public class Texture2D(int width, int height) { public int width = width, height = height; }	// blank art
	public class GUIStyleState { public Color32 textColor; }
	public class GUIStyle { public GUIStyleState normal = new GUIStyleState(); public int fontSize; public FontStyle fontStyle; }
	public class GUISkin { public GUIStyle label = new GUIStyle(); }
	public static class GUI {
		public static GUISkin skin = new GUISkin();
		public static Color backgroundColor;
		public static List<string> labels = new List<string>();	// drawn this frame
		public static void Label(Rect r, string text) { labels.Add(text); }
		public static void Label(Rect r, Texture2D image) { }
		/// <summary>
		/// Gives true only in a frame run with a click inside r, so it fires in the OnGUI pass.
		/// Unity reports a button press on mouse release.
		/// </summary>
		public static bool Button(Rect r, Texture2D image) => Scene.click.HasValue && r.Contains(Scene.click.Value);
	}
	public static class Screen { public static int width = 800, height = 480; }
	public static class Time { public static float timeScale = 1, deltaTime; }
	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }
	public static class Application {
		public static int loadedLevel;
		public static Action<int> loader;	// builds a level; the start hands it in
		public static void LoadLevel(int level) {
			loadedLevel = level;
			Scene.objects.Clear();
			loader(level);
		}
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}
	public class RequireComponent(Type type) : Attribute { public Type type = type; }
	public class Object {
		/// <summary>
		/// Removes the object at once, while Unity's Destroy waits until after the current Update
		/// loop.
		/// </summary>
		public static void Destroy(GameObject o) { Scene.objects.Remove(o); }
	}
	public class GameObject : Object {
		public string name;
		public Transform transform;
		internal bool started;
		List<Component> parts = new List<Component>();
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Scene.objects.Add(this);
		}
		public T AddComponent<T>() where T : Component => (T)Add(typeof(T));
		Component Add(Type t) {
			foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
				if (Get(r.type) == null) Add(r.type);
			var c = (Component)Activator.CreateInstance(t);
			c.gameObject = this;
			parts.Add(c);
			return c;
		}
		Component Get(Type t) => parts.Find(t.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)Get(typeof(T));
		public void SendMessage(string method, object value = null) {
			foreach (var c in parts.ToArray()) {
				var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// A component without the method is skipped, and if none has it nothing happens,
				// while Unity by default logs an error for a message with no receiver.
				m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}
	public class Transform : Component { public Vector3 position; }
	public class AudioSource : Component { public bool mute; }
	public class Collider : Component { }
	public class Collision { public GameObject gameObject; }
	public class Animator : Component {
		Dictionary<string, int> values = new Dictionary<string, int>();
		public void SetInteger(string name, int value) { values[name] = value; }
		public int GetInteger(string name) => values.GetValueOrDefault(name);
	}
	public class WaitForSeconds(float seconds) { public float seconds = seconds; }
	public class MonoBehaviour : Component {
		public AudioSource audio => GetComponent<AudioSource>();
		public void StartCoroutine(IEnumerator routine) { Scene.Resume(gameObject, routine); }
	}

	// The engine's loop: the scene's live objects, and one frame at a time.
	public static class Scene {
		public static List<GameObject> objects = new List<GameObject>();
		public static Vector3? click;	// the frame's click point
		static List<(GameObject owner, IEnumerator steps, double due)> routines = new();
		static double now;	// scaled time

		internal static void Resume(GameObject owner, IEnumerator steps) {
			if (steps.MoveNext()) routines.Add((owner, steps, now + ((steps.Current as WaitForSeconds)?.seconds ?? 0)));
		}
		public static void Frame(float seconds, Vector3? at = null) {
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			foreach (var o in objects.FindAll(o => !o.started)) {
				o.started = true;
				o.SendMessage("Start");
			}
			Send("Update");
			routines.RemoveAll(r => !objects.Contains(r.owner));
			foreach (var r in routines.FindAll(r => now >= r.due - 1e-6)) {
				routines.Remove(r);
				Resume(r.owner, r.steps);
			}
			GUI.labels.Clear();
			click = at;
			Send("OnGUI");
			click = null;
		}
		// An object destroyed or left this frame gets no more messages.
		static void Send(string method) {
			foreach (var o in objects.ToArray())
				if (objects.Contains(o)) o.SendMessage(method);
		}
	}
}
