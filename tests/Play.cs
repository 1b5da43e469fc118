using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game through the host's start, as typed commands do.</summary>
static class Play
{
	// Centres of the buttons, in the 960x640 screen space.
	public const string MenuPlay = "click 700 300", MenuHelp = "click 700 390", MenuSettings = "click 700 480", MenuCredits = "click 650 570";
	public const string Level1 = "click 200 300", Level2 = "click 450 300", Level3 = "click 700 300", Back = "click 50 590";
	public const string PauseButton = "click 910 30", Resume = "click 480 260", PauseMainMenu = "click 480 340", PauseSettings = "click 480 420", PauseHelp = "click 480 500";
	public const string SoundToggle = "click 450 330", MusicToggle = "click 450 430", Privacy = "click 470 520";
	public const string ResultMainMenu = "click 480 540", Restart = "click 480 450";

	public static void Do(params string[] commands)
	{
		foreach (string command in commands) Game.Run(command);
	}

	public static GAME_STATE State { get { return GameStates.currentState; } }
	public static SeltavexWeltaraController Player { get { return SeltavexWeltaraController.SharedInstance; } }
	public static GameManager Manager { get { return GameManager.SharedInstance; } }

	public static bool Drew(string texture) { return Engine.drawn.Any(d => d.Key != null && d.Key.name == texture); }
	public static Rect Where(string texture) { return Engine.drawn.First(d => d.Key != null && d.Key.name == texture).Value; }
	public static int Reported(string text) { return Engine.reports.Count(r => r.Contains(text)); }
	public static int Count(string name) { return Engine.objects.Count(o => o.name == name); }

	public static void MainMenu()
	{
		Game.Boot();
		Do("wait 9.5");
	}

	/// <summary>From the main menu into a level, running; the tutorial only when asked.</summary>
	public static void Level(string levelButton = Level1, bool tutorial = false)
	{
		MainMenu();
		if (!tutorial) PlayerPrefs.SetInt("tutorial", 2);
		if (levelButton != Level1) UnlockLevels();
		Do(MenuPlay, "wait 1", levelButton, "wait 2.1", "wait 0.1");
	}

	/// <summary>Unlocks levels 2 and 3, as stored unlocks read at start would.</summary>
	public static void UnlockLevels()
	{
		Manager.level2unlocked = true;
		Manager.level3unlocked = true;
	}

	/// <summary>Puts the running player at (x, 0, z), as if it had run there.</summary>
	public static void Teleport(float x, float z)
	{
		Player.transform.position = new Vector3(x, 0, z);
	}
}
