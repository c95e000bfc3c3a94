// The start: builds the scene, then plays it frame by frame from typed commands (see README).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scene scene = new Scene();
		// --joystick anywhere in the arguments sets both players to control type 1 before the
		// first command runs.
		if (Array.IndexOf(args, "--joystick") >= 0)
		{
			scene.red.GetComponent<moveScript>().controlType = 1;
			scene.blue.GetComponent<moveScript>().controlType = 1;
		}
		string line;
		// Runs until end of input or until Command returns false on quit; all the work is done by
		// the call in the condition.
		while ((line = Console.ReadLine()) != null && Command(scene, line, Console.Out))
		{
		}
	}

	// Runs one command; false on quit.
	public static bool Command(Scene scene, string line, TextWriter output)
	{
		// Runs of spaces collapse, so "  move 1  2 " still gives three words; a blank line is
		// ignored.
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		switch (words[0])
		{
			case "quit":
				return false;
			// A move with missing or unparsable numbers fails the guard and falls to default,
			// which prints the help line.
			case "move" when words.Length > 2 && Number(words[1], out float x) && Number(words[2], out float y):
				MoveMouse(new Vector3(x, y, 0f));
				Engine.Frame();
				break;
			case "down":
			case "up":
				// These only change the held state of the left button and step one frame, so a
				// drag is down, then moves, then up.
				Input.SetKey(KeyCode.Mouse0, words[0] == "down");
				Engine.Frame();
				break;
			case "click" when words.Length > 1:
				// Only active objects outside prefabs are found. The mouse goes to the object's
				// centre, then it is pressed and released.
				GameObject target = GameObject.FindWithTag(words[1]);
				if (target == null)
				{
					output.WriteLine("nothing active is tagged " + words[1]);
					break;
				}
				MoveMouse(target.transform.position);
				Press(KeyCode.Mouse0);
				break;
			case "key":
				Press(KeyCode.Escape);
				break;
			case "wait" when words.Length > 1 && Number(words[1], out float seconds):
				// The frame count is seconds over the frame time, rounded: with a frame time of
				// 0.02, wait 0.5 runs 25 frames. Zero or negative seconds run none.
				for (int frames = (int)Math.Round(seconds / Time.frameTime); frames > 0; frames--)
					Engine.Frame();
				break;
			case "show":
				Show(scene, output);
				break;
			default:
				output.WriteLine("commands: move X Y, down, up, click TAG, key escape, wait S, show, quit");
				break;
		}
		return true;
	}

	static bool Number(string word, out float value)
	{
		// Invariant culture, so 0.5 parses the same under any system locale.
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static void MoveMouse(Vector3 world)
	{
		Input.mousePosition = Camera.main.WorldToScreenPoint(world);
	}

	// Held one frame, then released.
	static void Press(KeyCode key)
	{
		Input.SetKey(key, true);
		Engine.Frame();
		Input.SetKey(key, false);
		Engine.Frame();
	}

	static void Show(Scene scene, TextWriter output)
	{
		output.WriteLine("state {0}, timeScale {1}", scene.dungeonMaster.tag, Time.timeScale);
		foreach ((Rect rect, string text, int fontSize) label in GUI.labels)
			output.WriteLine("label at ({0:F0}, {1:F0}): {2}", label.rect.x, label.rect.y, label.text.Replace("\n", " "));
		foreach (Collider collider in UnityEngine.Object.FindObjectsOfType<Collider>())
			output.WriteLine("{0} [{1}] at {2}", collider.name, collider.tag, collider.transform.position);
		floorScript[] tiles = UnityEngine.Object.FindObjectsOfType<floorScript>();
		// A tile's colour is read from its name; tiles with any other name count only in the
		// total.
		int red = Array.FindAll(tiles, tile => tile.name == "red").Length;
		int blue = Array.FindAll(tiles, tile => tile.name == "blue").Length;
		int black = Array.FindAll(tiles, tile => tile.name == "black").Length;
		output.WriteLine("tiles {0}: red {1}, blue {2}, black {3}", tiles.Length, red, blue, black);
	}
}
