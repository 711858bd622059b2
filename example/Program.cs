using System;
using UnityEngine;

/// <summary>
/// The start: plays Unity's part for Level_01_hunt. It builds the level from the game's own
/// classes, shoots each zombie twice as the player's gun would, and prints what the screen shows.
/// </summary>
static class Program
{
	static void Main()
	{
		Host.Levels.AddRange(new[] { "Main_menu", "Level_01_hunt", "Level_02_hunt", "Level_03_hunt", "Level_04_hunt", "Level_05_hunt" });
		Application.LoadLevel("Level_01_hunt");
		Host.Frame();

		GameObject master = new GameObject("masterObject");
		master.AddComponent<masterObject1>();
		master.AddComponent<levelCompleteGui>();
		GameObject player = new GameObject("targ");
		player.AddComponent<health>().healthBarR = new Rect(20, 20, 200, 20);
		GameObject[] zombies = new GameObject[15];
		for (int i = 0; i < zombies.Length; i++)
		{
			GameObject zombie = zombies[i] = new GameObject("zombie");
			zombie.transform.position = new Vector3(i * 3 - 21, 0, 40);
			zombie.AddComponent<Rigidbody>();
			zombie.AddComponent<Animation>();
			zombie.AddComponent<zombieScript>().Zom = zombie;
			zombie.AddComponent<zombiedie>().Zom = zombie;
		}

		Host.Frame();
		Console.WriteLine("Start: " + string.Join(" | ", Host.Drawn));
		foreach (GameObject zombie in zombies)
		{
			zombie.SendMessage("DIE", null);
			zombie.SendMessage("DIE", null);
			Host.Frame();
		}
		for (int i = 0; i < 5; i++)
			Host.Frame();
		Console.WriteLine("End: " + string.Join(" | ", Host.Drawn));
		Console.WriteLine("Level complete: " + levelCompleteGui.isComplete);
		Console.WriteLine("SavedLevel: " + PlayerPrefs.GetInt("SavedLevel"));
		Console.WriteLine("totalScore: " + PlayerPrefs.GetInt("totalScore"));
	}
}
