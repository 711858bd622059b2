using UnityEngine;

// The tests share the stand-in's scene and prefs, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a test's scene as Unity would: a fresh host with the build's levels and one level loaded.
/// </summary>
static class Scene
{
	public static readonly string[] Hunt = { "Main_menu", "Level_01_hunt", "Level_02_hunt", "Level_03_hunt", "Level_04_hunt", "Level_05_hunt" };

	public static void Load(string level, params string[] levels)
	{
		Host.Reset();
		Host.Levels.AddRange(levels.Length > 0 ? levels : new[] { level });
		Application.LoadLevel(level);
		Host.Frame();
	}

	public static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	public static void Frames(int count, float seconds = 0.02f)
	{
		for (int i = 0; i < count; i++)
			Host.Frame(seconds);
	}

	// Clicks the middle of a GUI rect drawn with an unscaled matrix, then runs the frame.
	public static void Click(Rect rect)
	{
		Host.Click(new Vector2(rect.x + rect.width / 2, Screen.height - rect.y - rect.height / 2));
		Host.Frame();
	}

	// A hunt zombie as the level's prefab has it.
	public static GameObject Zombie(Vector3 position)
	{
		GameObject zombie = new GameObject("zombie");
		zombie.transform.position = position;
		zombie.AddComponent<Rigidbody>();
		zombie.AddComponent<Animation>();
		zombie.AddComponent<zombieScript>().Zom = zombie;
		zombie.AddComponent<zombiedie>().Zom = zombie;
		return zombie;
	}
}
