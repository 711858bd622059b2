// Stand-in for Unity's UnityEngine (see shared/standin.md): levels, saved prefs, input, time, the
// screen, ray casts and the small static helpers that the project's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Level loading, carried out by Host at the end of the frame, and the quit and URL requests.
	/// </summary>
	public static class Application
	{
		internal static string pendingLevel;

		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(string name)
		{
			pendingLevel = name;
		}

		public static void LoadLevel(int index)
		{
			pendingLevel = Host.Levels[index];
		}

		public static void Quit()
		{
			Host.Quit = true;
		}

		public static void OpenURL(string url)
		{
			Host.Urls.Add(url);
		}
	}

	/// <summary>
	/// Saved integers, kept in memory.
	/// </summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in this dictionary for the run, unlike Unity, which writes PlayerPrefs
		/// to disk.
		/// </summary>
		static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return saved.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}

		public static void DeleteAll()
		{
			saved.Clear();
		}
	}

	public enum KeyCode
	{
		Escape = 27
	}

	/// <summary>
	/// What Host was given for this frame.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }

		public static float GetAxis(string axisName)
		{
			float value;
			return Host.axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keys.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			// Only the left button (0) ever answers here, unlike Unity, which reports the right
			// and middle buttons too.
			return button == 0 && Host.clicked;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	/// <summary>
	/// Ray casts against the collider boxes of active objects.
	/// </summary>
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray, out hitInfo, float.PositiveInfinity);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject go in Host.scene)
			{
				Collider box = go.collider;
				if (!go.activeSelf || box == null || !box.active)
					continue;
				// Boxes are axis-aligned and ignore rotation. A box that holds the ray's origin is
				// hit at distance 0, where Unity misses colliders that the ray starts inside.
				float near = 0, far = maxDistance;
				for (int axis = 0; axis < 3 && near <= far; axis++)
				{
					float from = ray.origin[axis], along = ray.direction[axis];
					float low = go.transform.position[axis] - box.size[axis] / 2, high = low + box.size[axis];
					if (along == 0)
					{
						if (from < low || from > high)
							far = -1;
						continue;
					}
					float t1 = (low - from) / along, t2 = (high - from) / along;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && (hitInfo.collider == null || near < hitInfo.distance))
				{
					hitInfo.collider = box;
					hitInfo.distance = near;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		/// <summary>
		/// Draws nothing here, unlike Unity, which draws the line in the editor's Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir)
		{
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)generator.NextDouble();
		}
	}

	public static class Mathf
	{
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}
	}
}
