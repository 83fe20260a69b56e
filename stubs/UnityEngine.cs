// Stand-in for the Unity engine: the members the scripts call. A scene is the list GameObject.scene.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public static HashSet<Object> kept = new HashSet<Object>();
		public static void DontDestroyOnLoad (Object target) { kept.Add(target); }
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject>();
		public string tag = "Untagged";
		public Transform transform = new Transform();
		public Animation animation = new Animation();
		public List<Component> components = new List<Component>();
		public GameObject () { scene.Add(this); }
		/// <summary>
		/// Unlike Unity, which runs Awake as a component is added, this stub calls nothing here.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public Component GetComponent (Type type) { return components.Find(type.IsInstanceOfType); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
	}
	public class MonoBehaviour : Component {}
	public class Collider : Component {}

	public class Transform { public Vector3 position, localPosition; }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator * (Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
	}

	public struct Color {
		public float r, g, b;
		public static readonly Color red = new Color { r = 1 }, cyan = new Color { g = 1, b = 1 };
	}

	public class Animation {
		string playing;
		public void Play (string name) { playing = name; }
		public bool IsPlaying (string name) { return playing == name; }
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Screen {
		public static int width, height;
		public static float dpi = 160;
	}

	public static class Time { public static float deltaTime, timeSinceLevelLoad; }

	public static class Mathf {
		public static float Floor (float f) { return (float)Math.Floor(f); }
		public static float Round (float f) { return (float)Math.Round(f); }
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt (string key) { return ints.GetValueOrDefault(key); }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Application {
		public static string loadedLevelName;
		/// <summary>
		/// Unlike Unity, this stub creates none of the named scene's objects; it only sets the
		/// name, resets the level clock and drops unkept objects.
		/// </summary>
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Time.timeSinceLevelLoad = 0;
			GameObject.scene.RemoveAll(o => !Object.kept.Contains(o));
		}
	}
}
