// Stand-in for the Unity player loop: scenes, frames, messages, coroutines, time, input, screen, prefs and resources.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> sObjects = new List<GameObject>();
		internal static readonly List<Component> sComponents = new List<Component>();
		internal static readonly List<Object> sDestroy = new List<Object>();
		static readonly List<Coroutine> sCoroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<string, Action>> sScenes = new List<KeyValuePair<string, Action>>();
		static readonly Dictionary<string, MethodInfo> sMethods = new Dictionary<string, MethodInfo>();
		static int sPendingLevel = -1;
		static double sTime;

		public static int frame { get; private set; }
		public static string scene { get; private set; }
		public static bool quit { get; internal set; }
		// Clip names started since the start last cleared them.
		public static readonly List<string> sounds = new List<string>();
		// Called once a frame, when the renderer would draw it: after destroys, before a level load.
		public static Action render;

		public static void AddScene(string name, Action build) { sScenes.Add(new KeyValuePair<string, Action>(name, build)); }

		public static void Reset()
		{
			Clear();
			sScenes.Clear();
			Resources.Clear();
			PlayerPrefs.Clear();
			Input.Clear();
			Platform.Device.Clear();
			sounds.Clear();
			sPendingLevel = -1;
			sTime = 0;
			frame = 0;
			scene = null;
			quit = false;
			Time.timeScale = 1;
			Physics.gravity = new Vector3(0, -9.81f, 0);
			AudioListener.volume = 1;
		}

		static void Clear()
		{
			foreach (GameObject g in sObjects)
				g.mDestroyed = true;
			foreach (Component c in sComponents)
				c.mDestroyed = true;
			sObjects.Clear();
			sComponents.Clear();
			sDestroy.Clear();
			sCoroutines.Clear();
			Physics.Clear();
		}

		internal static void RequestLoad(int index) { sPendingLevel = index; }
		internal static void RequestLoad(string name) { sPendingLevel = sScenes.FindIndex(s => s.Key == name); }

		// A level asked for between frames loads as the next one begins; one asked for in a frame, at its end.
		static void LoadPending()
		{
			if (sPendingLevel < 0)
				return;
			int level = sPendingLevel;
			sPendingLevel = -1;
			Clear();
			scene = sScenes[level].Key;
			sScenes[level].Value();
		}

		public static void Step()
		{
			frame++;
			// Every frame lasts exactly 1/60 s of game time here, where Unity measures the real
			// time since the last frame; targetFrameRate changes nothing.
			Time.deltaTime = 1f / 60f * Time.timeScale;
			sTime += Time.deltaTime;
			LoadPending();
			for (int i = 0; i < sComponents.Count; i++)
			{
				MonoBehaviour b = sComponents[i] as MonoBehaviour;
				if (b != null && !b.mStarted && Live(b))
				{
					b.mStarted = true;
					Send(b, "Start", null);
				}
			}
			Physics.Step(Time.deltaTime);
			Broadcast("Update");
			foreach (Coroutine c in sCoroutines.ToArray())
				if (!c.mEndOfFrame && c.mFrame < frame && sTime >= c.mResumeAt)
					Resume(c);
			GUI.sLabels.Clear();
			GUI.sTextures.Clear();
			Broadcast("OnGUI");
			foreach (Coroutine c in sCoroutines.ToArray())
				if (c.mEndOfFrame)
					Resume(c);
			DestroyPending();
			if (render != null)
				render();
			if (!quit)
				LoadPending();
			Input.Clear();
		}

		// Sends a message to every started, enabled and active behaviour of the scene.
		public static void Broadcast(string method, object arg = null)
		{
			foreach (Component c in sComponents.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && b.mStarted && Live(b))
					Send(b, method, arg);
			}
		}

		static bool Live(Behaviour b) { return !b.mDestroyed && b.enabled && b.gameObject.activeInHierarchy; }

		// Sends a message to every script of one object, as physics does.
		internal static void SendTo(GameObject g, string method, object arg)
		{
			foreach (Component c in g.mComponents.ToArray())
				if (c is MonoBehaviour && !c.mDestroyed)
					Send(c, method, arg);
		}

		static void Send(Component c, string method, object arg)
		{
			Type type = c.GetType();
			string key = type.FullName + "." + method;
			MethodInfo m;
			if (!sMethods.TryGetValue(key, out m))
				sMethods[key] = m = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Error(e.InnerException);
			}
		}

		// An exception thrown by a script's message is logged, and the frame goes on, as in Unity.
		static void Error(Exception e)
		{
			Console.Error.WriteLine(e);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { mOwner = owner, mRoutine = routine };
			sCoroutines.Add(c);
			Resume(c);
			return c;
		}

		// Runs the body up to its next yield; ends with its object.
		static void Resume(Coroutine c)
		{
			bool more = false;
			if (!c.mOwner.mDestroyed)
			{
				try
				{
					more = c.mRoutine.MoveNext();
				}
				catch (Exception e)
				{
					Error(e);
				}
			}
			if (!more)
			{
				sCoroutines.Remove(c);
				return;
			}
			WaitForSeconds wait = c.mRoutine.Current as WaitForSeconds;
			c.mFrame = frame;
			c.mEndOfFrame = c.mRoutine.Current is WaitForEndOfFrame;
			c.mResumeAt = wait == null ? 0 : sTime + wait.mSeconds;
		}

		static void DestroyPending()
		{
			while (sDestroy.Count > 0)
			{
				Object o = sDestroy[0];
				sDestroy.RemoveAt(0);
				GameObject g = o as GameObject;
				if (g != null)
					DestroyObject(g);
				else if (o is Component && !o.mDestroyed)
				{
					Component c = (Component)o;
					c.mDestroyed = true;
					c.gameObject.mComponents.Remove(c);
					sComponents.Remove(c);
				}
			}
		}

		static void DestroyObject(GameObject g)
		{
			if (g.mDestroyed)
				return;
			g.mDestroyed = true;
			foreach (Transform child in g.transform.mChildren.ToArray())
				DestroyObject(child.gameObject);
			if (g.transform.mParent != null)
				g.transform.mParent.mChildren.Remove(g.transform);
			foreach (Component c in g.mComponents)
			{
				c.mDestroyed = true;
				sComponents.Remove(c);
			}
			sObjects.Remove(g);
		}

		// The active components of a type in the current scene, for the start's screen print.
		public static IEnumerable<T> FindAll<T>() where T : Component
		{
			return sComponents.OfType<T>().Where(c => !c.mDestroyed && c.gameObject.activeInHierarchy);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Unlike Unity's read-only screen size, these are fixed defaults that the start's --screen
		/// argument can replace.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		/// <summary>
		/// This only sets a flag, and the start stops stepping frames once it sees it, where Unity
		/// closes the player.
		/// </summary>
		public static void Quit() { Engine.quit = true; }
	}

	// Fed by the start: a click or key press counts for the next frame only.
	public static class Input
	{
		public static Vector3 mousePosition;
		static bool sMouseDown;
		static readonly HashSet<KeyCode> sDown = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> sUp = new HashSet<KeyCode>();

		/// <summary>
		/// Always 0 here, so touch handling never runs; Unity counts the fingers on the screen.
		/// </summary>
		public static int touchCount { get { return 0; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && sMouseDown; }
		public static bool GetKeyDown(KeyCode key) { return sDown.Contains(key); }
		/// <summary>
		/// Only "escape" is known here, and any other name gives false, where Unity looks the name
		/// up among all keys.
		/// </summary>
		public static bool GetKeyDown(string name) { return name == "escape" && sDown.Contains(KeyCode.Escape); }
		public static bool GetKeyUp(KeyCode key) { return sUp.Contains(key); }

		public static void Click() { sMouseDown = true; }
		public static void KeyDown(KeyCode key) { sDown.Add(key); }
		public static void KeyUp(KeyCode key) { sUp.Add(key); }

		internal static void Clear()
		{
			sMouseDown = false;
			sDown.Clear();
			sUp.Clear();
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> sValues = new Dictionary<string, int>();
		static string sFile;

		public static int GetInt(string key)
		{
			int value;
			return sValues.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			sValues[key] = value;
			// Each change is written to the file at once, where Unity writes prefs on Save or on
			// quit.
			if (sFile != null)
				File.WriteAllLines(sFile, sValues.Select(kv => kv.Key + "\t" + kv.Value));
		}

		// The start keeps the prefs in a file, read now and written on every change.
		public static void Open(string file)
		{
			sFile = file;
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					string[] parts = line.Split('\t');
					int value;
					if (parts.Length == 2 && int.TryParse(parts[1], out value))
						sValues[parts[0]] = value;
				}
		}

		internal static void Clear()
		{
			sValues.Clear();
			sFile = null;
		}
	}

	public static class Resources
	{
		internal static bool sBuilding;
		static readonly Dictionary<string, Func<GameObject>> sPrefabs = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<string, Object> sAssets = new Dictionary<string, Object>();

		// A prefab that the scenes lay out, built on its first load.
		public static void Register(string path, Func<GameObject> build) { sPrefabs[path] = build; }

		// One asset per path; a path nobody registered gives a blank placeholder of the asked type.
		public static Object Load(string path, Type type)
		{
			Object asset;
			// Unity gives null for a path with no asset, so a null check on a load never sees a
			// missing asset here.
			if (!sAssets.TryGetValue(path, out asset))
			{
				string name = path.Substring(path.LastIndexOf('/') + 1);
				Func<GameObject> build;
				sBuilding = true;
				try
				{
					if (sPrefabs.TryGetValue(path, out build))
						asset = build();
					else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
					{
						GameObject g = new GameObject(name);
						g.transform.position = new Vector3(0.5f, 0.5f, 0);
						if (type != typeof(GameObject))
							g.Add((Component)Activator.CreateInstance(type));
						asset = g;
					}
					else
					{
						asset = (Object)Activator.CreateInstance(type);
						asset.name = name;
					}
				}
				finally
				{
					sBuilding = false;
				}
				sAssets[path] = asset;
			}
			GameObject prefab = asset as GameObject;
			return prefab != null && type != typeof(GameObject) ? prefab.GetComponent(type) : asset;
		}

		internal static void Clear()
		{
			sPrefabs.Clear();
			sAssets.Clear();
		}
	}
}
