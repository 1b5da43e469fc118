// Stand-in for the Unity engine's player loop (part of the UnityEngine stand-in): runs one frame
// at a time, delivers keys and clicks, loads scenes through the host's builder, and prints what
// the engine is asked to do off screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal const float frameTime = 1f / 60f;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> destroyQueue = new List<GameObject>();
		internal static string levelToLoad;
		internal static bool building;
		/// <summary>Builds the named scene's objects, as the engine does from its scene file.</summary>
		internal static Action<string> sceneBuilder;

		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Vector2? click;
		internal static List<KeyValuePair<Texture, Rect>> drawn = new List<KeyValuePair<Texture, Rect>>();
		internal static List<string> reports = new List<string>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float resumeAt;
		}
		static List<Routine> routines = new List<Routine>();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

		/// <summary>Prints what the engine is asked to do outside the screen, as it happens.</summary>
		internal static void Report(string message)
		{
			reports.Add(message);
			Console.WriteLine("  > " + message);
		}

		internal static MethodInfo Message(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo method;
			if (!messages.TryGetValue(key, out method))
				messages[key] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method;
		}

		/// <summary>Starts afresh: no objects, prefs, time, routines or tweens.</summary>
		internal static void Reset()
		{
			foreach (GameObject o in objects.ToArray()) o.Destroy();
			destroyQueue.Clear();
			routines.Clear();
			touching.Clear();
			keys.Clear();
			drawn.Clear();
			reports.Clear();
			click = null;
			levelToLoad = null;
			PlayerPrefs.values.Clear();
			Time.time = 0;
			Time.timeScale = 1f;
			LeanTween.reset();
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad, then builds the named scene and wakes it.</summary>
		internal static void LoadScene(string name)
		{
			foreach (GameObject o in objects.ToArray())
				if (o.transform.parent == null && !o.keepOnLoad) o.Destroy();
			Application.loadedLevelName = name;
			building = true;
			sceneBuilder(name);
			building = false;
			foreach (GameObject o in objects.ToArray())
				if (o.transform.parent == null) o.Wake();
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			if (Advance(routine)) routines.Add(routine);
		}

		static bool Advance(Routine routine)
		{
			bool more;
			try { more = routine.steps.MoveNext(); }
			catch (Exception e) { Report("exception in coroutine: " + e); return false; }
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.resumeAt = wait == null ? Time.time : Time.time + wait.seconds;
			return more;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
				if (o.activeInHierarchy)
					foreach (Component c in o.components)
						if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		static void SendAll(string message, bool starting)
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.destroyed || !b.gameObject.activeInHierarchy || b.started != !starting) continue;
				b.started = true;
				b.Send(message);
			}
		}

		/// <summary>One frame: Start, Update, coroutines, animations and tweens, triggers, one GUI pass, then destroys and the scene load.</summary>
		internal static void Frame()
		{
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;

			SendAll("Start", true);
			SendAll("Update", false);

			foreach (Routine routine in routines.ToArray())
			{
				if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy) routines.Remove(routine);
				else if (Time.time >= routine.resumeAt && !Advance(routine)) routines.Remove(routine);
			}

			foreach (GameObject o in objects.ToArray())
			{
				Animation animation = o.GetComponent<Animation>();
				if (animation != null && o.activeInHierarchy) animation.Step(Time.deltaTime);
			}
			LeanTween.update(Time.deltaTime);

			CheckTriggers();

			drawn.Clear();
			SendAll("OnGUI", false);
			click = null;
			keys.Clear();

			do
			{
				foreach (GameObject o in destroyQueue.ToArray()) o.Destroy();
				destroyQueue.Clear();
				string level = levelToLoad;
				levelToLoad = null;
				if (level != null) LoadScene(level);
			} while (destroyQueue.Count > 0 || levelToLoad != null);
		}

		/// <summary>Two colliders that begin to overlap send OnTriggerEnter to both objects' behaviours.</summary>
		static void CheckTriggers()
		{
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject o in objects)
			{
				Collider c = o.GetComponent<Collider>();
				if (c != null && o.activeInHierarchy) colliders.Add(c);
			}
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					if (!colliders[i].Overlaps(colliders[j])) continue;
					Tuple<Collider, Collider> pair = Tuple.Create(colliders[i], colliders[j]);
					now.Add(pair);
					if (touching.Contains(pair)) continue;
					foreach (Component c in pair.Item1.gameObject.components.ToArray())
						if (c is MonoBehaviour && !c.destroyed) ((MonoBehaviour)c).Send("OnTriggerEnter", pair.Item2);
					foreach (Component c in pair.Item2.gameObject.components.ToArray())
						if (c is MonoBehaviour && !c.destroyed) ((MonoBehaviour)c).Send("OnTriggerEnter", pair.Item1);
				}
			touching = now;
		}
	}
}
