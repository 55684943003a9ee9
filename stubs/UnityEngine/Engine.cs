// Stand-in for the Unity engine (not Unity's code): the player loop, scenes, trigger contacts and
// the static services (Time, Input, Application, PlayerPrefs, Resources, Debug, WWW). Engine is
// the part the Host program drives; it is not a Unity type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Engine
	{
		public static TextWriter output = Console.Out;
		public static bool quitRequested;
		internal static int hierarchyVersion;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Collider> colliders = new List<Collider>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<string> sceneNames = new List<string>();
		static readonly List<Action> sceneBuilders = new List<Action>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static Dictionary<long, Collider[]> contacts = new Dictionary<long, Collider[]>();
		static int pendingLevel = -1;
		internal static int loadedLevel;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> previousKeys = new HashSet<KeyCode>();

		/// <summary>What a person would see or hear: one line each.</summary>
		public static void Print(string line) { output.WriteLine(line); }

		public static void AddScene(string name, Action build)
		{
			sceneNames.Add(name);
			sceneBuilders.Add(build);
		}

		/// <summary>Takes a hierarchy out of the scene so that only its copies live.</summary>
		public static void AddResource(string path, GameObject prefab)
		{
			foreach (Transform t in Hierarchy(prefab.transform)) t.gameObject.registered = false;
			objects.RemoveAll(o => !o.registered);
			behaviours.RemoveAll(b => !b.gameObject.registered);
			colliders.RemoveAll(c => !c.gameObject.registered);
			resources[path] = prefab;
		}

		public static void Press(KeyCode key) { keys.Add(key); }
		public static void Release(KeyCode key) { keys.Remove(key); }

		public static void LoadLevelNow(int index)
		{
			pendingLevel = index;
			SwitchLevel();
		}

		internal static void Register(GameObject root)
		{
			foreach (Transform t in Hierarchy(root.transform))
			{
				GameObject go = t.gameObject;
				if (go.registered) continue;
				go.registered = true;
				objects.Add(go);
				foreach (Component c in go.components) Register(c);
			}
		}

		internal static void Register(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
			{
				b.BindMessages();
				behaviours.Add(b);
			}
			Collider col = c as Collider;
			if (col != null)
			{
				col.id = ++Collider.lastId;
				colliders.Add(col);
			}
		}

		internal static IEnumerable<Transform> Hierarchy(Transform t)
		{
			yield return t;
			foreach (Transform child in t.children.ToArray())
				foreach (Transform d in Hierarchy(child)) yield return d;
		}

		internal static void RequestLevel(int index) { pendingLevel = index; }

		internal static void RequestLevel(string name)
		{
			int index = sceneNames.IndexOf(name);
			if (index < 0) throw new ArgumentException("Level '" + name + "' is not in the build");
			pendingLevel = index;
		}

		/// <summary>One frame: Start, triggers, Update, coroutines, LateUpdate, gizmos, level switch.</summary>
		public static void Frame()
		{
			// Each frame advances a fixed timeScale/60 seconds; Unity measures the real time
			// between frames.
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;

			for (bool again = true; again; )
			{
				again = false;
				foreach (MonoBehaviour b in behaviours.ToArray())
				{
					if (b.destroyed || b.started || !b.enabled) continue;
					b.started = true;
					again = true;
					if (b.start != null) Call(b.start);
				}
			}

			Triggers();

			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.destroyed && b.started && b.enabled && b.update != null) Call(b.update);

			foreach (Coroutine co in coroutines.ToArray())
				if (co.owner.destroyed) coroutines.Remove(co);
				else if (co.Ready()) Call(co.Step);

			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.destroyed && b.started && b.enabled && b.lateUpdate != null) Call(b.lateUpdate);

			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.destroyed && b.drawGizmos != null) Call(b.drawGizmos);

			previousKeys.Clear();
			previousKeys.UnionWith(keys);
			Sweep();
			if (pendingLevel >= 0) SwitchLevel();
		}

		static void Sweep()
		{
			objects.RemoveAll(o => o.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
			colliders.RemoveAll(c => c.destroyed);
		}

		// As in Unity, a script's exception is logged and the frame goes on.
		public static void Call(Action message)
		{
			try { message(); }
			catch (Exception e) { Print("exception: " + e.GetType().Name + ": " + e.Message + " at " + e.StackTrace.Split('\n')[0].Trim()); }
		}

		static void SwitchLevel()
		{
			int index = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keepOnLoad) Object.DestroyImmediate(go);
			Sweep();
			contacts.Clear();
			loadedLevel = index;
			sceneBuilders[index]();
		}

		public static void SendApplicationPause(bool paused)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.destroyed && b.applicationPause != null) Call(() => b.applicationPause(paused));
		}

		// Sphere triggers on the ground plane; a pair counts when one side belongs to a Rigidbody
		// and the two do not share one.
		static void Triggers()
		{
			Collider[] all = colliders.ToArray();
			int n = all.Length;
			var bodies = new Rigidbody[n];
			var centres = new Vector3[n];
			for (int i = 0; i < n; i++)
			{
				if (all[i].destroyed) continue;
				bodies[i] = all[i].attachedRigidbody;
				centres[i] = all[i].transform.position;
			}
			var now = new Dictionary<long, Collider[]>();
			for (int i = 0; i < n; i++)
			{
				if ((object)bodies[i] == null) continue;
				for (int j = 0; j < n; j++)
				{
					if ((object)bodies[j] == (object)bodies[i] || ((object)bodies[j] != null && j < i) || all[j].destroyed) continue;
					float dx = centres[i].x - centres[j].x, dz = centres[i].z - centres[j].z, reach = all[i].radius + all[j].radius;
					if (dx * dx + dz * dz <= reach * reach) now[Key(all[i], all[j])] = new[] { all[i], all[j] };
				}
			}
			var before = contacts;
			contacts = now;
			foreach (var pair in before)
				if (!now.ContainsKey(pair.Key) && !pair.Value[0].destroyed && !pair.Value[1].destroyed) Send(pair.Value[0], pair.Value[1], false);
			foreach (var pair in now)
				if (!before.ContainsKey(pair.Key) && !pair.Value[0].destroyed && !pair.Value[1].destroyed) Send(pair.Value[0], pair.Value[1], true);
		}

		static long Key(Collider a, Collider b)
		{
			int lo = Math.Min(a.id, b.id), hi = Math.Max(a.id, b.id);
			return ((long)lo << 32) | (uint)hi;
		}

		static void Send(Collider a, Collider b, bool enter)
		{
			Notify(a, b, enter);
			Notify(b, a, enter);
		}

		// OnTriggerEnter/Exit go to every script on the collider's object.
		static void Notify(Collider self, Collider other, bool enter)
		{
			foreach (Component c in self.gameObject.components.ToArray())
			{
				MonoBehaviour m = c as MonoBehaviour;
				if (m == null || m.destroyed) continue;
				Action<Collider> handler = enter ? m.triggerEnter : m.triggerExit;
				if (handler != null) Call(() => handler(other));
			}
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		float resumeAt;

		internal bool Ready() { return Time.time >= resumeAt; }

		internal void Step()
		{
			if (!routine.MoveNext())
			{
				Engine.coroutines.Remove(this);
				return;
			}
			// Only WaitForSeconds delays the next step. Any other yielded value, a nested
			// Coroutine or a WWW included, resumes on the next frame, where Unity waits for those
			// to finish.
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = wait != null ? Time.time + wait.seconds : Time.time;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// Equal to deltaTime; Unity smooths it over recent frames.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float time { get; internal set; }
	}

	public enum KeyCode
	{
		Space = 32,
		P = 112,
		X = 120,
		Z = 122,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key) && !Engine.previousKeys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !Engine.keys.Contains(key) && Engine.previousKeys.Contains(key); }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size; Unity reports the actual screen.
		/// </summary>
		public static int width { get { return 1136; } }
		public static int height { get { return 640; } }
	}

	public static class Application
	{
		public static bool runInBackground;
		public static int targetFrameRate = -1;

		public static int levelCount { get { return Engine.sceneNames.Count; } }
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		// The switch happens at the end of the current frame.
		public static void LoadLevel(int index) { Engine.RequestLevel(index); }
		public static void LoadLevel(string name) { Engine.RequestLevel(name); }

		/// <summary>
		/// Only prints the address; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Engine.Print("open url: " + url); }

		public static void Quit()
		{
			Engine.Print("quit");
			Engine.quitRequested = true;
		}
	}

	/// <summary>Saved in a plain file of "i key value" and "s key value" lines.</summary>
	public static class PlayerPrefs
	{
		public static string path = "playerprefs.prefs";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, object>();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					string[] parts = line.Split(new[] { ' ' }, 3);
					if (parts.Length < 3) continue;
					if (parts[0] == "i") values[parts[1]] = int.Parse(parts[2]);
					else values[parts[1]] = parts[2];
				}
			}
			return values;
		}

		static void Save()
		{
			var lines = new List<string>();
			foreach (var pair in values)
				lines.Add((pair.Value is int ? "i " : "s ") + pair.Key + " " + pair.Value);
			File.WriteAllLines(path, lines);
		}

		public static bool HasKey(string key) { return Values().ContainsKey(key); }

		public static int GetInt(string key)
		{
			object v;
			return Values().TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static string GetString(string key)
		{
			object v;
			return Values().TryGetValue(key, out v) && v is string ? (string)v : "";
		}

		/// <summary>
		/// Each set rewrites the whole file at once; Unity keeps changes until PlayerPrefs.Save or
		/// quitting.
		/// </summary>
		public static void SetInt(string key, int value) { Values()[key] = value; Save(); }
		public static void SetString(string key, string value) { Values()[key] = value; Save(); }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			Object found;
			return Engine.resources.TryGetValue(path, out found) ? found : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("log: " + message); }
		public static void LogError(object message) { Engine.Print("error: " + message); }
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}

	/// <summary>Reads file:// addresses; a missing file sets error.</summary>
	public sealed class WWW : YieldInstruction
	{
		public string error { get; private set; }

		/// <summary>
		/// Only checks that a local file exists and ignores version; Unity's WWW downloads the
		/// address and caches it by version.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			var www = new WWW();
			string file = url.StartsWith("file://") ? url.Substring(7) : url;
			if (!File.Exists(file)) www.error = "Couldn't open file " + file;
			return www;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}
}
