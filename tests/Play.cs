using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the start does: the example's scene and its commands.
static class Play
{
	/// <summary>
	/// A fixed seed makes spawns and AI choices repeat from run to run.
	/// </summary>
	public static Scene Start()
	{
		UnityEngine.Random.InitState(7);
		return new Scene();
	}

	// From the menu into a game: difficulty button, then the side the player takes.
	public static Scene Game(string difficulty, string side)
	{
		Scene scene = Start();
		Do(scene, "wait 2", "click singlePlay", "click " + difficulty, "click " + side);
		return scene;
	}

	public static string Do(Scene scene, params string[] commands)
	{
		StringWriter output = new StringWriter();
		foreach (string command in commands)
			Program.Command(scene, command, output);
		return output.ToString();
	}

	public static string MoveOnto(Vector3 place)
	{
		// Invariant formatting keeps a '.' in coordinates under any culture.
		return FormattableString.Invariant($"move {place.x} {place.y}");
	}

	// One of the game's crystal prefabs, dropped at a place.
	public static GameObject Drop(GameObject prefab, Vector3 place)
	{
		// Crystals sit at depth -1.04 whatever depth is given.
		return UnityEngine.Object.Instantiate(prefab, new Vector3(place.x, place.y, -1.04f), prefab.transform.rotation);
	}

	public static spawnScript Spawner(Scene scene)
	{
		return scene.dungeonMaster.GetComponent<spawnScript>();
	}

	public static bool Shows(string text)
	{
		// Matches any label that contains the text, not only exact ones.
		return GUI.labels.Exists(label => label.text.Contains(text));
	}

	public static int Crystals()
	{
		return Array.FindAll(UnityEngine.Object.FindObjectsOfType<repulsionScript>(), crystal => crystal.name != "special").Length;
	}
}
