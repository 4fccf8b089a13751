// Stand-in for the Unity engine, not Unity itself: the player loop, and for the host program and the
// tests only, members that are not Unity's: register scenes, run frames, tap, press keys, read the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>One texture, label or button that OnGUI drew, with its rect on the screen.</summary>
	public struct Drawn
	{
		public string kind, name;
		public Rect rect;

		public override string ToString()
		{
			return kind + " " + name + " " + rect;
		}
	}

	public static class Host
	{
		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double wakeAt;
			public int frame;
		}

		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static List<Component> unawake;
		static int frame;

		/// <summary>The objects of the loaded scene, in the order they were made.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>What the scripts asked of the engine: scene loads, sounds, pages, quit.</summary>
		public static readonly List<string> asked = new List<string>();
		/// <summary>What OnGUI drew in the last frame.</summary>
		public static readonly List<Drawn> screen = new List<Drawn>();
		public static bool quit;

		internal static Vector3? tap;
		internal static readonly List<KeyCode> keys = new List<KeyCode>();
		static Vector3? nextTap;
		static readonly List<KeyCode> nextKeys = new List<KeyCode>();

		/// <summary>Forgets every scene, object, saved value and input, and sets the clock back to 0.</summary>
		public static void Reset()
		{
			scenes.Clear();
			objects.Clear();
			routines.Clear();
			asked.Clear();
			screen.Clear();
			PlayerPrefs.values.Clear();
			Application.TakePending();
			Application.Loaded(-1, null);
			Time.clock = 0;
			Time.timeScale = 1;
			quit = false;
			nextTap = null;
			nextKeys.Clear();
		}

		/// <summary>Adds a scene at the next build index; build makes its objects.</summary>
		public static void RegisterScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>A tap at a screen point, origin at the top left, in the next frame.</summary>
		public static void Tap(float x, float y)
		{
			nextTap = new Vector3(x, y, 0);
		}

		public static void Press(KeyCode key)
		{
			nextKeys.Add(key);
		}

		/// <summary>Runs one frame that lasts seconds of real time.</summary>
		public static void Frame(float seconds)
		{
			LoadPending();
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.clock += Time.deltaTime;
			tap = nextTap;
			nextTap = null;
			if (tap.HasValue) Input.mousePosition = new Vector3(tap.Value.x, Screen.height - tap.Value.y, 0);
			keys.Clear();
			keys.AddRange(nextKeys);
			nextKeys.Clear();

			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour b in behaviours)
			{
				if (b.enabled && !b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in behaviours)
			{
				if (b.enabled && b.started) Call(b, "Update");
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.frame < frame && Time.clock >= routine.wakeAt) Step(routine);
			}
			screen.Clear();
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.enabled) Call(b, "OnGUI");
			}
			tap = null;
			keys.Clear();
			LoadPending();
		}

		internal static string SceneName(int index)
		{
			return scenes[index].Key;
		}

		internal static void Awake(Component component)
		{
			if (unawake != null) unawake.Add(component);
			else if (component is MonoBehaviour) Call((MonoBehaviour)component, "Awake");
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Step(routine);
		}

		internal static void Draw(string kind, string name, Rect position)
		{
			Vector3 low = GUI.matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			Vector3 high = GUI.matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			screen.Add(new Drawn { kind = kind, name = name, rect = new Rect(low.x, low.y, high.x - low.x, high.y - low.y) });
		}

		static void Step(Routine routine)
		{
			routine.frame = frame;
			bool more;
			try
			{
				more = routine.steps.MoveNext();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				more = false;
			}
			if (!more)
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.wakeAt = Time.clock + (wait == null ? 0 : wait.seconds);
		}

		/// <summary>Drops the old scene's objects and builds the scene asked for, then wakes its components.</summary>
		static void LoadPending()
		{
			string name = Application.TakePending();
			if (name == null) return;
			int index = scenes.FindIndex(s => s.Key == name);
			if (index < 0) throw new ArgumentException("Scene " + name + " is not registered");
			objects.Clear();
			routines.Clear();
			Application.Loaded(index, name);
			unawake = new List<Component>();
			scenes[index].Value();
			List<Component> built = unawake;
			unawake = null;
			foreach (Component component in built) Awake(component);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component component in o.components.ToArray())
					if (component is MonoBehaviour) behaviours.Add((MonoBehaviour)component);
			return behaviours;
		}

		/// <summary>Calls the script's message method, if it has one; an error is reported and the frame goes on, as in Unity.</summary>
		static void Call(MonoBehaviour behaviour, string message)
		{
			Type type = behaviour.GetType();
			string key = type.FullName + "." + message;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods[key] = method;
			}
			if (method == null) return;
			try
			{
				method.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}
}
