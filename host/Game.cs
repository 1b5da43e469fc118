// The start: boots the game in its first scene, then reads one command a line from standard input
// (wait SECONDS, click X Y, key NAME), runs the frames it asks for and prints what the game shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Game
{
	public static void Main()
	{
		Boot();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0) continue;
			Console.WriteLine("> " + line);
			Run(line);
			Console.Write(Status());
		}
	}

	/// <summary>Starts afresh in the MainMenu scene, as the engine starts the game.</summary>
	public static void Boot()
	{
		Engine.Reset();
		Engine.sceneBuilder = Scenes.Build;
		Engine.LoadScene("MainMenu");
	}

	/// <summary>wait runs frames of 1/60 s for that long; click and key are delivered in the next frame, which they run.</summary>
	public static void Run(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
			case "wait":
				int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Engine.frameTime);
				for (int i = 0; i < frames; i++) Engine.Frame();
				break;
			case "click":
				Engine.click = new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
				Engine.Frame();
				break;
			case "key":
				Engine.keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				Engine.Frame();
				break;
			default:
				Console.WriteLine("unknown command: " + command + " (wait SECONDS, click X Y, key NAME)");
				break;
		}
	}

	/// <summary>The state, the scene, each texture the last GUI pass drew and, in a level, the player.</summary>
	public static string Status()
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine("state " + GameStates.currentState + ", scene " + Application.loadedLevelName + ", time " + Time.time.ToString("0.00"));
		foreach (KeyValuePair<Texture, Rect> draw in Engine.drawn)
			text.AppendLine("  drew " + (draw.Key == null ? "(no texture)" : draw.Key.name) + " at " + draw.Value);
		SeltavexWeltaraController player = SeltavexWeltaraController.SharedInstance;
		if (player != null)
			text.AppendLine("  player " + player.currentState + " at " + player.transform.position);
		return text.ToString();
	}
}
