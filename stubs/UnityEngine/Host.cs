// Stand-in for Unity's UnityEngine (see shared/standin.md): Host plays the engine's part for the
// scripts, running frames, feeding input and loading levels. It is no part of Unity's own API.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The engine's part: the scene, frames, input, the level list and what was drawn.
	/// </summary>
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static double time;
		internal static bool clicked;

		/// <summary>The scene names in build order.</summary>
		public static List<string> Levels = new List<string>();
		/// <summary>What OnGUI drew in the last frame, in order.</summary>
		public static List<string> Drawn = new List<string>();
		public static bool Quit;
		public static List<string> Urls = new List<string>();

		static Host()
		{
			Reset();
		}

		public static void Reset()
		{
			foreach (GameObject go in scene.ToArray())
				go.DestroyNow();
			destroys.Clear();
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			Screen.SetResolution(1280, 800, false);
			keys.Clear();
			axes.Clear();
			clicked = false;
			time = 0;
			Levels.Clear();
			Drawn.Clear();
			Urls.Clear();
			Quit = false;
			Application.pendingLevel = null;
			Application.loadedLevelName = "";
			Application.loadedLevel = -1;
		}

		/// <summary>
		/// The left mouse button goes down at this screen point (y up) in the next frame.
		/// </summary>
		public static void Click(Vector2 point)
		{
			Input.mousePosition = new Vector3(point.x, point.y, 0);
			clicked = true;
		}

		public static void KeyDown(KeyCode key)
		{
			keys.Add(key);
		}

		public static void Axis(string name, float value)
		{
			axes[name] = value;
		}

		public static void Frame(float seconds = 0.02f)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			Drawn.Clear();
			foreach (MonoBehaviour behaviour in Behaviours(false))
				if (Live(behaviour))
				{
					behaviour.started = true;
					behaviour.Call("Start", null);
				}
			foreach (string message in new[] { "FixedUpdate", "Update", "OnAnimatorIK", "OnGUI" })
				foreach (MonoBehaviour behaviour in Behaviours(true))
					if (Live(behaviour) && (message != "OnAnimatorIK" || behaviour.GetComponent<Animator>() != null))
					{
						GUI.matrix = Matrix4x4.identity;
						behaviour.Call(message, message == "OnAnimatorIK" ? (object)0 : null);
					}
			if (Application.pendingLevel != null)
			{
				foreach (GameObject go in scene.ToArray())
					if (!go.kept)
						go.DestroyNow();
				Application.loadedLevelName = Application.pendingLevel;
				Application.loadedLevel = Levels.IndexOf(Application.pendingLevel);
				Application.pendingLevel = null;
			}
			foreach (KeyValuePair<Object, double> due in destroys.ToArray())
			{
				if (due.Value > time)
					continue;
				destroys.Remove(due);
				((GameObject)due.Key).DestroyNow();
			}
			clicked = false;
			keys.Clear();
		}

		static bool Live(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeSelf && !behaviour.destroyed;
		}

		static List<MonoBehaviour> Behaviours(bool started)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				foreach (Component component in go.components)
					if (component is MonoBehaviour && ((MonoBehaviour)component).started == started)
						found.Add((MonoBehaviour)component);
			return found;
		}
	}
}
