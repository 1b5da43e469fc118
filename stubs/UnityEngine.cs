// Stand-in for the Unity engine (namespace UnityEngine), not the engine itself: plain and small,
// with only the members that the game's scripts call. No renderer and no real physics: objects,
// components, box triggers, an immediate-mode GUI that records what it draws, in-memory
// PlayerPrefs. Engine.cs beside it runs the frames; the host builds the scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Destroys the game object at the end of the frame.</summary>
		public static void Destroy(Object obj) { Engine.destroyQueue.Add((GameObject)obj); }

		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).keepOnLoad = true; }

		/// <summary>The first component of that type on an active object of the scene, or null.</summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject o in Engine.objects.ToArray())
				if (o.activeInHierarchy)
					foreach (Component c in o.components)
						if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		/// <summary>Copies a game object with its children and their components' fields.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Enter();
			return copy;
		}

		// A destroyed object equals null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool keepOnLoad, inScene;
		bool active = true;

		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true) { }

		/// <summary>An object outside the scene (inScene false) is an asset, such as a prefab.</summary>
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (inScene) Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			Wake();
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Wake();
			return c;
		}

		/// <summary>Calls Awake once on each behaviour of this object and its children while they are active in the scene.</summary>
		internal void Wake()
		{
			if (!inScene || Engine.building || !activeInHierarchy) return;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.awoken && !b.destroyed)
				{
					b.awoken = true;
					b.Send("Awake");
				}
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Wake();
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name, false);
			copy.active = active;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			if (parent != null) copy.transform.SetParent(parent);
			foreach (Component c in components)
				if (c != transform) copy.components.Add(c.CopyTo(copy));
			foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
			return copy;
		}

		/// <summary>Puts this object and its children into the scene and wakes them.</summary>
		internal void Enter()
		{
			inScene = true;
			Engine.objects.Add(this);
			foreach (Transform child in transform.children) child.gameObject.Enter();
			Wake();
		}

		internal void Destroy()
		{
			destroyed = true;
			Engine.objects.Remove(this);
			foreach (Component c in components) c.destroyed = true;
			foreach (Transform child in transform.children) child.gameObject.Destroy();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal virtual Component CopyTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		/// <summary>Runs the routine to its first yield now, then on later frames as it waits.</summary>
		public void StartCoroutine(IEnumerator routine) { Engine.StartRoutine(this, routine); }

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Engine.Message(GetType(), methodName).Invoke(this, null));
		}

		public static void print(object message) { Engine.Report(message.ToString()); }

		/// <summary>Calls the behaviour's own method of that name, if it has one, as Unity's messages do.</summary>
		internal void Send(string message, params object[] args)
		{
			System.Reflection.MethodInfo method = Engine.Message(GetType(), message);
			if (method == null) return;
			try { method.Invoke(this, System.Reflection.BindingFlags.DoNotWrapExceptions, null, args, null); }
			catch (Exception e) { Engine.Report("exception in " + GetType().Name + "." + message + ": " + e); }
		}

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour b = (MonoBehaviour)base.CopyTo(owner);
			b.awoken = b.started = false;
			return b;
		}
	}

	/// <summary>Position only: the game's objects are never rotated or scaled, so rotation is kept but not applied.</summary>
	public class Transform : Component
	{
		internal Transform parent;
		internal List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Quaternion rotation { get; set; }

		public Vector3 forward { get { return Vector3.forward; } }

		public void Translate(Vector3 translation, Space relativeTo) { position = position + translation; }

		internal void SetParent(Transform newParent)
		{
			parent = newParent;
			newParent.children.Add(this);
		}
	}

	/// <summary>A box of the given size around the object's position, used as a trigger.</summary>
	public class Collider : Component
	{
		internal Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2
				&& Math.Abs(a.z - b.z) < (size.z + other.size.z) / 2;
		}
	}

	public class Animation : Component
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState playing;

		internal void AddClip(string clipName, float length, bool loop)
		{
			states[clipName] = new AnimationState { length = length, loop = loop };
		}

		/// <summary>Plays the clip from its start, unless it is the one already playing.</summary>
		public void Play(string animation)
		{
			AnimationState state = states[animation];
			if (state != playing) state.time = 0;
			playing = state;
		}

		public AnimationState this[string name]
		{
			get { AnimationState state; states.TryGetValue(name, out state); return state; }
		}

		public bool isPlaying { get { return playing != null; } }

		internal void Step(float deltaTime)
		{
			if (playing == null) return;
			playing.time += deltaTime * playing.speed;
			if (!playing.loop && playing.time >= playing.length) playing = null;
		}

		internal override Component CopyTo(GameObject owner)
		{
			Animation copy = new Animation { gameObject = owner };
			foreach (KeyValuePair<string, AnimationState> s in states) copy.AddClip(s.Key, s.Value.length, s.Value.loop);
			return copy;
		}
	}

	public class AnimationState
	{
		internal float time, length;
		internal bool loop;
		public float speed = 1f;
		public float normalizedTime { get { return time / length; } }
	}

	public class AudioClip : Object
	{
		internal AudioClip(string name) { this.name = name; }
	}

	/// <summary>Plays nothing: each Play and Stop is printed.</summary>
	public class AudioSource : Component
	{
		public float volume = 1f;
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Engine.Report("sound played: " + clip.name + (loop ? ", looping" : "") + (volume == 0 ? ", muted" : ""));
		}

		public void Stop()
		{
			isPlaying = false;
			Engine.Report("sound stopped: " + clip.name);
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		internal Texture2D(string name) { this.name = name; }
	}

	public static class Resources
	{
		/// <summary>A texture for each PNG file of the copied Resources folder; null when absent.</summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			return File.Exists(file) ? new Texture2D(Path.GetFileName(path)) : null;
		}

		public static void UnloadUnusedAssets() { }
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image) { Engine.drawn.Add(new KeyValuePair<Texture, Rect>(image, position)); }

		/// <summary>True when this pass's click falls inside; the click is then used up.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			bool clicked = Engine.click.HasValue && position.Contains(Engine.click.Value);
			if (clicked) Engine.click = null;
			DrawTexture(position, clicked ? style.active.background : style.normal.background);
			return clicked;
		}
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
	}

	public static class Screen
	{
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>The scene is loaded at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }

		public static void OpenURL(string url) { Engine.Report("URL opened: " + url); }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { int value; values.TryGetValue(key, out value); return value; }
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			Engine.Report("movie played: " + path);
		}
	}

	public enum FullScreenMovieControlMode { Hidden }

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>From min up to, not including, max.</summary>
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Report(message.ToString()); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute { }

	public enum KeyCode { LeftArrow, RightArrow, UpArrow, DownArrow, Escape }

	public enum Space { World, Self }

	public struct Color
	{
		public static Color black { get { return new Color(); } }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString() { return "(" + x + ", " + y + ", " + width + ", " + height + ")"; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return a + (b - a) * t;
		}

		public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")"; }
	}
}
