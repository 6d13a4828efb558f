// Stand-in for the Unity engine (UnityEngine): only the members the scripts in src/ call, plus the
// few the host (example/, tests/) needs to play the engine's part. Not the engine itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class MonoBehaviour {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}

		/// <summary>Destroys the object and its children: each gets OnDisable, then loses its components and leaves the scene.</summary>
		public static void Destroy(GameObject obj) {
			foreach (GameObject child in GameObject.scene.Where(other => other.transform.parent == obj.transform).ToArray()) {
				Destroy(child);
			}
			obj.SendMessage("OnDisable");
			obj.components.Clear();
			GameObject.scene.Remove(obj);
		}
	}

	public class GameObject {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
		public string name;
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add(this);
		}

		/// <summary>Adds the component and runs its Awake, then its OnEnable.</summary>
		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			Call(component, "Awake");
			Call(component, "OnEnable");
			return component;
		}

		public T GetComponent<T>() where T : class {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>Calls the method of that name, private ones included, on every component.</summary>
		public void SendMessage(string methodName) {
			foreach (MonoBehaviour component in components.ToArray()) {
				Call(component, methodName);
			}
		}

		static void Call(MonoBehaviour component, string methodName) {
			MethodInfo method = component.GetType().GetMethod(methodName,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null) {
				method.Invoke(component, null);
			}
		}

		/// <summary>Finds an object by name, or by a path of names through transform.parent ("Button1/Background").</summary>
		public static GameObject Find(string name) {
			string[] path = name.Split('/');
			foreach (GameObject candidate in scene) {
				Transform step = candidate.transform;
				int i = path.Length - 1;
				while (i >= 0 && step != null && step.gameObject.name == path[i]) {
					step = step.parent;
					i--;
				}
				if (i < 0) {
					return candidate;
				}
			}
			return null;
		}

		/// <summary>Host only: unloads the scene, sending OnDisable to every object, then forgetting them all.</summary>
		public static void UnloadScene() {
			foreach (GameObject obj in scene.ToArray()) {
				obj.SendMessage("OnDisable");
			}
			scene.Clear();
		}
	}

	public class Transform {
		public GameObject gameObject { get; internal set; }
		public Transform parent;
		public Vector3 eulerAngles;

		/// <summary>A turn about world up or down, the only one the scripts make, changes the yaw alone.</summary>
		public void Rotate(Vector3 eulers, Space relativeTo) {
			eulerAngles = new Vector3(Wrap(eulerAngles.x + eulers.x), Wrap(eulerAngles.y + eulers.y), Wrap(eulerAngles.z + eulers.z));
		}

		static float Wrap(float degrees) {
			return (degrees % 360 + 360) % 360;
		}
	}

	public enum Space { World }

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float d) {
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}

		public override string ToString() {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString() {
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public static implicit operator Color32(Color c) {
			return new Color32 { r = ToByte(c.r), g = ToByte(c.g), b = ToByte(c.b), a = ToByte(c.a) };
		}

		public static implicit operator Color(Color32 c) {
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}

		static byte ToByte(float channel) {
			return (byte)Math.Round(Math.Clamp(channel, 0f, 1f) * 255);
		}
	}

	/// <summary>Saved integers, kept in a small text file beside the running program (one "key=value" a line).</summary>
	public static class PlayerPrefs {
		static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, int> Load() {
			Dictionary<string, int> prefs = new Dictionary<string, int>();
			if (File.Exists(path)) {
				foreach (string line in File.ReadAllLines(path)) {
					int split = line.LastIndexOf('=');
					prefs[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
				}
			}
			return prefs;
		}

		public static int GetInt(string key) {
			int value;
			Load().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			Dictionary<string, int> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(pref => pref.Key + "=" + pref.Value));
		}

		public static void DeleteAll() {
			File.Delete(path);
		}
	}
}
