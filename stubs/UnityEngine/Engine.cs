// Stand-in for Unity's player loop and its static services (Time, Screen, Input, Debug, coroutines):
// Engine.Frame runs one frame of the scene, as Unity would, for the host (the example and the tests).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();

		internal static List<Collider> colliders = new List<Collider>();

		static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		static List<Routine> routines = new List<Routine>();

		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static Collider hovered;

		static int frameCount;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wakeAt;
			public int frame;
		}

		// Stand-in only: an empty scene, time and input back at their start.
		public static void Reset()
		{
			objects.Clear();
			colliders.Clear();
			routines.Clear();
			touching.Clear();
			hovered = null;
			Time.time = 0f;
			Time.timeScale = 1f;
			Input.Reset();
			GUI.skin = null;
			GUI.labels.Clear();
		}

		// Stand-in only: one frame.
		public static void Frame()
		{
			Time.deltaTime = Time.frameTime * Time.timeScale;
			Input.NextFrame();
			foreach (GameObject gameObject in objects.ToArray())
			{
				if (gameObject.inScene)
					Awake(gameObject);
			}
			ForEachBehaviour(false, behaviour =>
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			});
			Physics.Triggers(touching);
			Hover();
			ForEachBehaviour(true, behaviour => Call(behaviour, "Update"));
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.owner == null)
					routines.Remove(routine);
				else if (routine.frame < frameCount && Time.time >= routine.wakeAt && !Step(routine))
					routines.Remove(routine);
			}
			GUI.labels.Clear();
			ForEachBehaviour(true, behaviour => Call(behaviour, "OnGUI"));
			foreach (GameObject gameObject in objects.ToArray())
			{
				if (gameObject.destroyAt <= Time.time)
					DestroyNow(gameObject);
			}
			Time.time += Time.deltaTime;
			frameCount++;
		}

		// Awake, once, for the behaviours of an object that is active in the scene, and of its active children.
		internal static void Awake(GameObject gameObject)
		{
			if (!gameObject.inScene)
				return;
			foreach (Component component in gameObject.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (!(behaviour is null) && !behaviour.awoken)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
			}
			foreach (Transform child in gameObject.transform.children.ToArray())
				Awake(child.gameObject);
		}

		static void ForEachBehaviour(bool started, Action<MonoBehaviour> action)
		{
			foreach (GameObject gameObject in objects.ToArray())
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (!(behaviour is null) && gameObject.inScene && behaviour.enabled && behaviour.started == started)
						action(behaviour);
				}
			}
		}

		/// <summary>
		/// Only OnMouseOver and OnMouseExit are sent here. Unity also sends OnMouseEnter,
		/// OnMouseDown, OnMouseDrag and OnMouseUp.
		/// </summary>
		static void Hover()
		{
			RaycastHit hit;
			Collider now = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity) ? hit.collider : null;
			if (hovered != null && hovered != now)
				Send(hovered.gameObject, "OnMouseExit");
			if (now != null)
				Send(now.gameObject, "OnMouseOver");
			hovered = now;
		}

		static void DestroyNow(GameObject gameObject)
		{
			foreach (Transform child in gameObject.transform.children.ToArray())
				DestroyNow(child.gameObject);
			gameObject.isDestroyed = true;
			gameObject.transform.SetParent(null);
			objects.Remove(gameObject);
			colliders.Remove(gameObject.GetComponent<Collider>());
		}

		// A message by name to every MonoBehaviour of the object.
		internal static void Send(GameObject gameObject, string message, params object[] args)
		{
			foreach (Component component in gameObject.components.ToArray())
			{
				if (component is MonoBehaviour)
					Call((MonoBehaviour)component, message, args);
			}
		}

		// An exception goes to the log and the frame goes on, as in Unity.
		static void Call(MonoBehaviour behaviour, string message, params object[] args)
		{
			MethodInfo method;
			(Type, string, int) key = (behaviour.GetType(), message, args.Length);
			if (!methods.TryGetValue(key, out method))
			{
				method = Array.Find(key.Item1.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
					m => m.Name == message && m.GetParameters().Length == args.Length);
				methods[key] = method;
			}
			if (method is null)
				return;
			try
			{
				method.Invoke(behaviour, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}

		// Runs to the first yield at once.
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			if (Step(routine))
				routines.Add(routine);
		}

		static bool Step(Routine routine)
		{
			try
			{
				if (!routine.steps.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Debug.Log(e);
				return false;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.wakeAt = Time.time + (wait is null ? 0f : wait.seconds);
			routine.frame = frameCount;
			return true;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		// Stand-in only: the length of one frame.
		public const float frameTime = 1f / 60f;

		public static float deltaTime = frameTime;

		public static float timeScale = 1f;

		public static float time;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280×720, where Unity reports the real window or screen size.
		/// </summary>
		public static int width = 1280;

		public static int height = 720;
	}

	public enum KeyCode
	{
		Escape = 27,
		Mouse0 = 323
	}

	public static class Input
	{
		// Pixels from the bottom left; the host sets it.
		public static Vector3 mousePosition;

		static HashSet<KeyCode> held = new HashSet<KeyCode>();

		static HashSet<KeyCode> thisFrame = new HashSet<KeyCode>();

		static HashSet<KeyCode> lastFrame = new HashSet<KeyCode>();

		/// <summary>
		/// Always 0 in this stub, where Unity reports the touches on a touch device.
		/// </summary>
		public static int touchCount { get { return 0; } }

		// Stand-in only: the host holds or lets go of a key.
		public static void SetKey(KeyCode key, bool down)
		{
			if (down)
				held.Add(key);
			else
				held.Remove(key);
		}

		internal static void NextFrame()
		{
			lastFrame = thisFrame;
			thisFrame = new HashSet<KeyCode>(held);
		}

		internal static void Reset()
		{
			mousePosition = Vector3.zero;
			held.Clear();
			thisFrame.Clear();
			lastFrame.Clear();
		}

		public static bool GetKey(KeyCode key)
		{
			return thisFrame.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return thisFrame.Contains(key) && !lastFrame.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return !thisFrame.Contains(key) && lastFrame.Contains(key);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
