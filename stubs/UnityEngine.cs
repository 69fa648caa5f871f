// A plain stand-in for the Unity engine: what src/ calls, plus Scene, the engine's part that the
// example and tests play.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Only a GameObject can be destroyed here, because any other object fails the cast; Unity
		/// also destroys a lone component.
		/// </summary>
		public static void Destroy (Object obj, float t = 0) => ((GameObject) obj).dieAt = Scene.time + t;
		public static Object FindObjectOfType (Type type) => Scene.objects.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform;
		internal List<Component> components = new();
		internal float dieAt = float.PositiveInfinity;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Scene.objects.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this, name = name };
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

		public static GameObject[] FindGameObjectsWithTag (string tag) => Scene.objects.FindAll(g => g.tag == tag).ToArray();
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public void StartCoroutine (IEnumerator routine) => Scene.Run(routine);
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		/// <summary>
		/// localPosition is the same field as position here, with no parent applied, unlike Unity,
		/// where it is relative to the parent.
		/// </summary>
		public Vector3 localPosition { get => position; set => position = value; }

		public void LookAt (Vector3 target, Vector3 up) => rotation = Quaternion.CreateFromRotationMatrix(System.Numerics.Matrix4x4.CreateWorld(default, position - target, up));
	}

	// Vector3 and Quaternion are System.Numerics' (aliased above), with what src/ calls and they lack.
	public static class NumericsMembers {
		extension (Vector3) {
			public static Vector3 forward => Vector3.UnitZ;
			public static Vector3 up => Vector3.UnitY;
		}
		extension (Quaternion) {
			public static Vector3 operator * (Quaternion rotation, Vector3 point) => Vector3.Transform(point, rotation);
		}
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) => float.Lerp(a, b, t);
	}

	public class Camera : Behaviour {
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c.enabled);
	}

	public class AudioListener : Behaviour { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying;
		/// <summary>
		/// Play only sets isPlaying, which then stays true; in Unity it turns false when the clip
		/// ends.
		/// </summary>
		public void Play () => isPlaying = true;
	}

	public class Animator : Behaviour {
		public int state;
		public void Play (int stateNameHash) => state = stateNameHash;
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for the process here, while Unity keeps them between runs.
		/// </summary>
		static Dictionary<string, int> ints = new();
		public static int GetInt (string key) => ints.GetValueOrDefault(key);
		public static void SetInt (string key, int value) => ints[key] = value;
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine(message);
	}

	public record WaitForSeconds (float seconds);

	public class SerializeField : Attribute { }

	public static class Scene {
		public static List<GameObject> objects = new();
		public static float time;
		static List<(IEnumerator routine, float at)> waiting = new();

		public static void New () {
			objects.Clear();
			waiting.Clear();
			time = 0;
		}

		public static void Set (Object target, string field, object value) => target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

		internal static void Run (IEnumerator routine) {
			if (routine.MoveNext())
				waiting.Add((routine, time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
		}

		// A frame is one physics step of 0.02 s; then the objects whose time has come are dropped.
		public static void Step (int frames) {
			for (int i = 0; i < frames; i++) {
				foreach (string method in new[] { "Start", "FixedUpdate", "Update" })
					foreach (MonoBehaviour m in objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray())
						if (m.enabled && !(method == "Start" && m.started)) {
							m.started = true;
							m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(m, null);
						}
				foreach (var w in waiting.FindAll(w => w.at <= time)) {
					waiting.Remove(w);
					Run(w.routine);
				}
				time += 0.02f;
				objects.RemoveAll(g => g.dieAt <= time);
			}
		}
	}
}

namespace UnityEngine.UI {

	public class Slider : Behaviour {
		public float value;
	}
}

namespace UnityEngine.EventSystems {

	public class BaseEventData {
		public GameObject selectedObject;
	}
}
