// The host's part of the engine: builds each scene's objects as Unity would from the game's scene
// files (MainMenu, Level1, Level2, Level3, InGame), with their inspector fields set.
using System;
using UnityEngine;

public static class Scenes
{
	// x of the left, middle and right lanes.
	public const float Left = -2f, Middle = 0f, Right = 2f;
	public const float Track = 8f;

	public static void Build(string scene)
	{
		if (scene == "MainMenu") MainMenu();
		else Level();
	}

	static void MainMenu()
	{
		GameObject manager = new GameObject("GameManager");
		manager.AddComponent<AudioSource>();
		GameManager game = manager.AddComponent<GameManager>();
		manager.AddComponent<LeanTweenManager>();
		MySound sound = manager.AddComponent<MySound>();
		sound.clips = Array.ConvertAll(Enum.GetNames(typeof(SOUND_CLIP)), clip => new AudioClip(clip));
		manager.AddComponent<IronSourceIntegration>();

		GameObject music = Put("BGSound", manager, 0, 0, 0);
		music.AddComponent<AudioSource>().clip = new AudioClip("BGMUSIC");
		music.AddComponent<BGSound>();

		game.tossObject = Put("Toss", manager, 0, 0, 0);
		game.tossObject.SetActive(false);

		MovingManager moving = new GameObject("MovingManager").AddComponent<MovingManager>();
		moving.movingObjects = new GameObject[] { Put("Cloud1", moving.gameObject, 0, 0, 0), Put("Cloud2", moving.gameObject, 0, 0, 0) };
		foreach (GameObject cloud in moving.movingObjects) cloud.SetActive(false);
	}

	/// <summary>
	/// The player starts at z 0 in the middle lane and runs 24 units a second. Markers span the
	/// track; each obstacle stands in one lane, with room to react before it.
	/// </summary>
	static void Level()
	{
		GameObject player = Put("Player", null, Middle, 0, 1);
		SeltavexWeltaraController controller = player.AddComponent<SeltavexWeltaraController>();
		controller.laneLeft = Put("laneLeft", null, Left, 0, 0);
		controller.middleLane = Put("middleLane", null, Middle, 0, 0);
		controller.laneRight = Put("laneRight", null, Right, 0, 0);
		controller.playerAnimations = Clips(player, "idle1", 1f, true, "run", 1f, true, "jumpright", 0.5f, false,
			"sliding", 1f, false, "jump", 1f, false, "death", 1f, false);

		GameObject camera = Put("Main Camera", null, Middle, -6, 0);
		camera.AddComponent<CameraManager>();
		camera.AddComponent<CameraFolllow>().EndPoint = Put("EndPoint", null, Middle, 420, 0);

		GameObject enemy = Put("RunningEnemy", null, Middle, 0, 1, false);
		enemy.AddComponent<RunningEnemy>();
		Clips(enemy, "run", 1f, true, "fallingfront", 1f, false);
		new GameObject("InGameController").AddComponent<InGameController>().enemy = enemy;

		GameObject pattern = Put("Pattern", null, Middle, 0, 0, false);
		Put("Crate", pattern, Left, 10, 1.2f);
		Put("Barrel", pattern, Right, 10, 1.2f);
		Put("PatterPoint", pattern, Middle, 40, Track);
		new GameObject("PatterCreator").AddComponent<PatterCreator>().patterns = new GameObject[] { pattern };

		Put("tutorial1", null, Middle, 30, Track);
		Put("Crate", null, Middle, 50, 1.2f);
		Put("tutorial2", null, Middle, 70, Track);
		Put("Crate", null, Left, 74, 1.2f);
		Put("tutorial3", null, Middle, 100, Track);
		Put("Barrel", null, Left, 140, 1.2f);
		Put("Spool", null, Middle, 170, 1.2f);
		Put("Ramps", null, Right, 200, 1.2f);
		Put("PatterPoint", null, Middle, 230, Track);
		Put("winPoint", null, Middle, 400, Track);
	}

	/// <summary>An object at (x, 0, z), under parent if given, with a box collider width wide when width is above 0.</summary>
	static GameObject Put(string name, GameObject parent, float x, float z, float width, bool inScene = true)
	{
		GameObject obj = new GameObject(name, parent == null ? inScene : parent.inScene);
		if (parent != null) obj.transform.SetParent(parent.transform);
		obj.transform.position = new Vector3(x, 0, z);
		if (width > 0) obj.AddComponent<Collider>().size = new Vector3(width, 1, 1);
		return obj;
	}

	/// <summary>An Animation with the clips given as name, length in seconds, looping.</summary>
	static Animation Clips(GameObject obj, params object[] clips)
	{
		Animation animation = obj.AddComponent<Animation>();
		for (int i = 0; i < clips.Length; i += 3) animation.AddClip((string)clips[i], (float)clips[i + 1], (bool)clips[i + 2]);
		return animation;
	}
}
