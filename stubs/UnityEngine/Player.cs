// A stand-in for the Unity engine, written for this game's scripts: the player loop that Unity runs
// for them (levels, frames, messages, coroutines, destruction), with time, settings and logging.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The loop that the host drives: it registers the levels, steps frames, delivers clicks
	/// and triggers, and reads what the GUI drew.</summary>
	public static class Player
	{
		public class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
			/// <summary>The method's name where it was started by name; only such a routine can be stopped by name.</summary>
			public string name;
		}

		/// <summary>One builder per build index; it creates the level's objects.</summary>
		public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		/// <summary>The running level's objects, kept ones included; a prefab is not among them.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>Every GUI call of the last frame: kind, text, style name, rect in screen pixels.</summary>
		public static readonly List<(string kind, string text, string style, Rect rect)> drawn = new List<(string, string, string, Rect)>();
		/// <summary>A click at a screen point (top-left origin), delivered in the next frame.</summary>
		public static Vector2? click;
		public static bool quit;
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
		internal static int? pendingLevel;
		static bool loading;

		/// <summary>Back to a fresh start: no objects, default settings, empty preferences.</summary>
		public static void Reset()
		{
			objects.Clear();
			drawn.Clear();
			routines.Clear();
			doomed.Clear();
			PlayerPrefs.DeleteAll();
			click = null;
			quit = false;
			pendingLevel = null;
			Application.loadedLevel = -1;
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			AudioListener.pause = false;
			QualitySettings.currentLevel = default;
		}

		/// <summary>Keeps a host-made object and its children out of the running level until cloned.</summary>
		public static GameObject Prefab(GameObject o)
		{
			foreach (GameObject g in o.Family()) objects.Remove(g);
			return o;
		}

		/// <summary>Destroys every object not kept, builds the level, then wakes what it made.</summary>
		public static void Load(int level)
		{
			pendingLevel = null;
			foreach (GameObject o in objects.ToList())
				if (o.transform.parent is null && !o.kept) Kill(o);
			Application.loadedLevel = level;
			Console.WriteLine("level " + level);
			loading = true;
			try { levels[level](); }
			finally { loading = false; }
			foreach (GameObject o in objects.ToList()) Wake(o);
		}

		/// <summary>Awake for the behaviours of the object and its descendants that are active and in
		/// the running level, once each; a loading level's objects wait until it is built.</summary>
		internal static void Wake(GameObject o)
		{
			if (loading || !objects.Contains(o)) return;
			foreach (GameObject g in o.Family().Where(g => g.activeInHierarchy).ToList())
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
				{
					b.awoken = true;
					Call(b, "Awake");
				}
		}

		/// <summary>One frame of step seconds, scaled by Time.timeScale.</summary>
		public static void Frame(float step)
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.clicked = click != null;
			GUI.click = click;
			click = null;
			Send("FixedUpdate");
			Send("Update");
			foreach (Routine r in routines.ToList())
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (routines.Contains(r) && Time.time >= r.resumeAt) Resume(r);
			Send("LateUpdate");
			drawn.Clear();
			Send("OnGUI", () => { GUI.matrix = Matrix4x4.identity; GUI.color = Color.white; });
			foreach (var d in doomed.Where(d => d.at <= Time.time).ToList())
			{
				doomed.Remove(d);
				Kill(d.obj);
			}
			if (pendingLevel is int level) Load(level);
		}

		/// <summary>Sends a trigger message to the object's enabled behaviours, with the entering
		/// collider where the method takes one. A disabled collider takes no trigger.</summary>
		public static void Trigger(string message, GameObject target, Collider other)
		{
			if (target.GetComponent<Collider>() is Collider c && !c.enabled) return;
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
				if (b.enabled && target.activeInHierarchy) Call(b, message, other);
		}

		internal static void Resume(Routine r)
		{
			bool more = false;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Report(e, r.owner, r.body.GetType().Name.Split('<', '>')[1]); }
			routines.Remove(r);
			if (!more) return;
			r.resumeAt = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
			routines.Add(r);
		}

		/// <summary>Calls the method on enabled behaviours of active objects, each started first.</summary>
		static void Send(string method, Action before = null)
		{
			foreach (MonoBehaviour b in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
			{
				if (!b || !b.enabled || !b.gameObject.activeInHierarchy) continue;
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
					if (!b.enabled) continue;
				}
				before?.Invoke();
				Call(b, method);
			}
		}

		/// <summary>A script's exception is printed and the frame goes on, as in Unity.</summary>
		static void Call(MonoBehaviour target, string method, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			try { m?.Invoke(target, m.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Report(e.InnerException, target, method); }
		}

		static void Report(Exception e, MonoBehaviour target, string method) =>
			Console.WriteLine($"{e.GetType().Name}: {e.Message} ({target.GetType().Name}.{method})");

		static void Kill(Object obj)
		{
			if (obj is Component c)
			{
				if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy");
				c.owner.components.Remove(c);
				c.destroyed = true;
				return;
			}
			var o = (GameObject)obj;
			o.transform.parent?.children.Remove(o.transform);
			foreach (GameObject g in o.Family().ToList())
			{
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(m => m.awoken).ToList()) Call(b, "OnDestroy");
				objects.Remove(g);
				g.destroyed = true;
				g.components.ForEach(k => k.destroyed = true);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) => Player.pendingLevel = index;
		/// <summary>There is no browser or store here: the address is printed.</summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			Player.quit = true;
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel;
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type required;
		public RequireComponent(Type requiredComponent) { required = requiredComponent; }
	}
}
