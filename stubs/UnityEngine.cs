// A plain stand-in for the Unity engine, not the engine: only the members that the scripts call
// and that the example needs to do the engine's part. Nothing is drawn, played or simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Numerics;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static implicit operator bool (Object o) { return !(o is null); }
	}

	public class Component : Object {
		public GameObject gameObject;

		// Calls the method of that name, private ones too, as the engine's messages do.
		internal void Call (string method, object value = null) {
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class MonoBehaviour : Component {
		// Runs the routine through at once; a WaitForSeconds only marks a pause.
		public void StartCoroutine (IEnumerator routine) {
			while (routine.MoveNext()) { }
		}

		public void Invoke (string method, float time) { Call(method); }
	}

	public class WaitForSeconds {
		public WaitForSeconds (float seconds) { }
	}

	public class GameObject : Object {
		readonly List<Component> components = new List<Component>();
		public readonly Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;
		// No parents here, so an object is active in the hierarchy when it is active itself.
		public bool activeInHierarchy { get { return activeSelf; } }

		public GameObject (string name) { this.name = name; }

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			c.Call("Awake");
			return c;
		}

		public void SendMessage (string method, object value = null) {
			foreach (var c in components) c.Call(method, value);
		}
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		public Vector3 forward { get { return Vector3.Transform(Vector3.UnitZ, rotation); } }

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			var turn = Quaternion.CreateFromAxisAngle(Vector3.Normalize(axis), angle * MathF.PI / 180);
			position = point + Vector3.Transform(position - point, turn);
			rotation = Quaternion.Concatenate(rotation, turn);
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class RenderSettings {
		public static bool fog;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public static int GetInt (string key) { return saved.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static void SetInt (string key, int value) { saved[key] = value; }
		public static string GetString (string key) { return saved.TryGetValue(key, out var v) && v is string s ? s : ""; }
		public static void SetString (string key, string value) { saved[key] = value; }
		public static bool HasKey (string key) { return saved.ContainsKey(key); }
		public static void DeleteAll () { saved.Clear(); }
	}

	public static class Application {
		public static string loadedLevelName;

		public static void LoadLevel (string name) { loadedLevelName = name; }
		public static void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}

namespace UnityEngine.EventSystems {

	public class PointerEventData { }

	public interface IPointerEnterHandler { void OnPointerEnter (PointerEventData eventData); }
	public interface IPointerExitHandler { void OnPointerExit (PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp (PointerEventData eventData); }
}
