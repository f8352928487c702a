// Stand-in for the Unity engine (UnityEngine), which does not run here. It holds only the members that
// the game's scripts, the example and the tests call. Nothing is drawn and no real time passes: the host
// (the example or a test) runs each frame with Host.RunFrame and builds the scenes through Host.buildScene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Destroys at once: the object leaves GameObject.all and its scripts' OnDestroy runs now,
		/// unlike Unity, which destroys at the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject go) {
				GameObject.all.Remove(go);
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>()) {
					mb.StopAllCoroutines();
					mb.Call("OnDestroy");
				}
			} else if (obj is Component c) {
				c.gameObject.components.Remove(c);
				(c as MonoBehaviour)?.StopAllCoroutines();
			}
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag;
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			if (c is MonoBehaviour mb) {
				mb.Call("Awake");
				if (activeSelf)
					mb.Call("OnEnable");
			}
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public void SetActive(bool value)
		{
			if (value == activeSelf)
				return;
			activeSelf = value;
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToArray()) {
				if (!value)
					mb.StopAllCoroutines();
				mb.Call(value ? "OnEnable" : "OnDisable");
			}
		}

		/// <summary>Calls the named method, private or public, on every script of the object.</summary>
		public void SendMessage(string methodName)
		{
			// A method that no script has is skipped without a word, unlike Unity's default
			// SendMessage, which logs an error when nothing receives it.
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToArray())
				mb.Call(methodName);
		}

		/// <summary>
		/// Inactive objects are found too, and an undefined tag gives null, unlike Unity, which
		/// returns only active objects and throws for an undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return all.Find(go => go.tag == tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	/// <summary>There are no parents, so position and localPosition are the same.</summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;
		public Vector3 position { get { return localPosition; } set { localPosition = value; } }
		public void Translate(Vector3 translation) { localPosition = localPosition + translation; }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine };
			coroutines.Add(c);
			c.Resume();
			return c;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in coroutines)
				c.done = true;
			coroutines.Clear();
		}

		internal void StepCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (c.IsReady(endOfFrame))
					c.Resume();
			coroutines.RemoveAll(c => c.done);
		}

		internal void Call(string method)
		{
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(this, null);
		}
	}

	public class YieldInstruction { }
	public class WaitForEndOfFrame : YieldInstruction { }
	public class WaitForFixedUpdate : YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal bool done;
		object waitingFor;
		int frame;
		float secondsLeft;

		internal void Resume()
		{
			if (!routine.MoveNext()) {
				done = true;
				return;
			}
			waitingFor = routine.Current;
			frame = Host.frameCount;
			secondsLeft = waitingFor is WaitForSeconds w ? w.seconds : 0;
		}

		/// <summary>
		/// WaitForEndOfFrame resumes at the end of the frame; anything but a running coroutine or unspent
		/// seconds resumes on the next frame.
		/// </summary>
		internal bool IsReady(bool endOfFrame)
		{
			if (done || endOfFrame != (waitingFor is WaitForEndOfFrame))
				return false;
			if (endOfFrame)
				return true;
			if (frame == Host.frameCount)
				return false;
			if (waitingFor is Coroutine c)
				return c.done;
			secondsLeft -= Time.deltaTime;
			return secondsLeft <= 0.0001f;
		}
	}

	/// <summary>What the host does in Unity's place: runs frames and builds the scenes that load.</summary>
	public static class Host
	{
		public static Action<string> buildScene;
		internal static int frameCount;
		static string levelToLoad;

		internal static void LoadLevel(string name) { levelToLoad = name; }

		/// <summary>Input.GetKeyUp(key) answers true during the next frame.</summary>
		public static void ReleaseKey(KeyCode key) { Input.released = key; }

		/// <summary>
		/// Start for each script that has not started, then Update, then the coroutines; at the end of
		/// the frame a level that was asked for replaces every object, and its scripts start.
		/// </summary>
		public static void RunFrame(float seconds)
		{
			frameCount++;
			Time.deltaTime = seconds;
			StartScripts();
			Call(mb => {
				if (mb.started)
					mb.Call("Update");
			});
			Call(mb => mb.StepCoroutines(false));
			Call(mb => mb.StepCoroutines(true));
			Input.released = KeyCode.None;
			if (levelToLoad != null) {
				foreach (GameObject go in GameObject.all.ToArray())
					Object.Destroy(go);
				Application.loadedLevelName = levelToLoad;
				levelToLoad = null;
				buildScene(Application.loadedLevelName);
				StartScripts();
			}
		}

		static void StartScripts()
		{
			Call(mb => {
				if (!mb.started) {
					mb.started = true;
					mb.Call("Start");
				}
			});
		}

		static void Call(Action<MonoBehaviour> action)
		{
			foreach (GameObject go in GameObject.all.ToArray())
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
					if (!mb.destroyed && !go.destroyed && go.activeSelf)
						action(mb);
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static string loadedLevelName;
		public static void LoadLevel(string name) { Host.LoadLevel(name); }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		internal static KeyCode released;
		public static bool GetKeyUp(KeyCode key) { return key == released; }
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size, unlike Unity, where these give the size of the actual display.
		/// </summary>
		public static int width = 480;
		public static int height = 800;
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live in memory for this run only, unlike Unity, which keeps them on the device
		/// between runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true once set, with or without a clip, unlike Unity, where it is false
		/// without a clip and after the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }
		public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out Vector2 v) ? v : new Vector2(); }
	}
}
