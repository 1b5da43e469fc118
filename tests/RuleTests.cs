/*
 * Pins the gameplay, tutorial, spawning, tween, state and sound rules that the job tests rely on.
 * Each case starts from a level or a boot set up by the Play helpers. Teleports and direct calls
 * place the player, or spawn, exactly where a rule changes its answer.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests
{
	// The crate in the middle lane stands at z 50; a jump is early for its first 0.4.
	[Theory]
	[InlineData(44f, false)]
	[InlineData(40f, true)]
	public void AJumpClearsACrateOnlyEarlyInTheJump(float jumpAt, bool dies)
	{
		// From z 44 the jump starts 6 units before the crate and clears it; from z 40 it starts 10
		// units away and the player dies.
		Level();
		Teleport(Scenes.Middle, jumpAt);
		Do("key UpArrow", "wait 0.5");
		Assert.Equal(dies, Player.isDeath);
	}

	[Theory]
	[InlineData(0.15f, false)]
	[InlineData(0f, true)]
	public void ASlideInItsWindowKnocksTheEnemyOverElseItKills(float slideAfter, bool dies)
	{
		Level();
		// The enemy is placed 15 units ahead; a slide 0.15 s later knocks it over, while no slide
		// kills the player and leaves the enemy running.
		GameObject enemy = (GameObject)Object.Instantiate(InGameController.SharedInstance.enemy, Player.transform.position + Vector3.forward * 15f, Quaternion.identity);
		if (slideAfter > 0) Do("wait " + slideAfter, "key DownArrow");
		Do("wait 0.6");
		Assert.Equal(dies, Player.isDeath);
		Assert.Equal(dies ? ENEMY_STATES.RUN : ENEMY_STATES.FALLINGFRONT, enemy.GetComponent<RunningEnemy>().currentState);
	}

	[Theory]
	[InlineData(Scenes.Middle, 165f, "")]
	[InlineData(Scenes.Middle, 165f, "key UpArrow")]
	[InlineData(Scenes.Right, 195f, "key DownArrow")]
	public void SpoolsAndRampsKillInEveryState(float lane, float z, string key)
	{
		Level();
		Teleport(lane, z);
		// An empty key means just running; a jump at z 165 in the middle lane and a slide at z 195
		// in the right lane still kill the player.
		if (key != "") Do(key);
		Do("wait 0.3");
		Assert.True(Player.isDeath);
	}

	[Fact]
	public void APatternPointBehindThePlayerSpawnsNothing()
	{
		Level();
		// Starting at 230.5, past the point that a start at 222 crosses, nothing is cloned and the
		// enemy count stays 0.
		Teleport(Scenes.Middle, 230.5f);
		Do("wait 0.2");
		Assert.Equal(0, Count("Pattern(Clone)"));
		Assert.Equal(0, InGameController.SharedInstance.enemycount);
	}

	[Fact]
	public void LanesEndAtTheEdges()
	{
		Level();
		// Extra presses at an edge are ignored: two RightArrows from the middle end in the right
		// lane with the player still running.
		Do("key RightArrow", "wait 0.3", "key RightArrow", "wait 0.3");
		Assert.Equal(Scenes.Right, Player.transform.position.x);
		Assert.Equal(AKSHAYSTATES.RUNNING, Player.currentState);
		Do("key LeftArrow", "wait 0.3", "key LeftArrow", "wait 0.3", "key LeftArrow", "wait 0.3");
		Assert.Equal(Scenes.Left, Player.transform.position.x);
	}

	[Fact]
	public void TheTutorialConsumesKeysThatAreNotItsStep()
	{
		Level(tutorial: true);
		// Keys other than the awaited one, pressed before and at the first marker, neither move
		// the player nor advance the step.
		Do("key RightArrow", "key UpArrow", "key DownArrow", "wait 1.5", "key RightArrow", "key UpArrow", "key DownArrow");
		Assert.Equal(Scenes.Middle, Player.transform.position.x);
		Assert.Equal(AKSHAYSTATES.RUNNING, Player.currentState);
		Assert.Equal(1, Manager.tutorialNo);
	}

	[Theory]
	[InlineData(Level1, 19)]
	[InlineData(Level3, 24)]
	public void EnemiesStopAtTheLevelsLimit(string level, int most)
	{
		Level(level);
		// Thirty calls exceed both limits, so the count shows each level's cap: 19 for level 1 and
		// 24 for level 3.
		for (int i = 0; i < 30; i++) InGameController.SharedInstance.instatiateTheEnemy();
		Assert.Equal(most, Count("RunningEnemy(Clone)"));
	}

	[Fact]
	public void NoEnemySpawnsPastTheEndPoint()
	{
		Level();
		// Within 60 units of the end point, a spawn call adds no enemy.
		Teleport(Scenes.Left, CameraFolllow.SharedInstance.EndPoint.transform.position.z - 60);
		InGameController.SharedInstance.instatiateTheEnemy();
		Assert.Equal(0, Count("RunningEnemy(Clone)"));
	}

	[Fact]
	public void TheGrenadeButtonsSlideIn()
	{
		Game.Boot();
		// The tween is started directly after a boot, and after 0.3 s slot 24 is expected at its
		// final rectangle.
		LeanTweenManager.SharedInstance.LeanTweens("SHOW_GRENADE");
		Do("wait 0.3");
		Assert.Equal(new Rect(555, 510, 75, 75), LeanTweenManager.SharedInstance.btnRect[24].rect);
	}

	[Fact]
	public void PreviousStateIsTheOneBeforeTheLastSwitch()
	{
		GameStates.SetCurrent_State_TO(GAME_STATE.PAUSEMENU);
		GameStates.SetCurrent_State_TO(GAME_STATE.SETTINGS);
		Assert.Equal(GAME_STATE.PAUSEMENU, GameStates.previousState);
		Assert.Equal(GAME_STATE.SETTINGS, GameStates.currentState);
	}

	[Fact]
	public void SoundOffSilencesPlaySound()
	{
		MainMenu();
		MySound.SharedInstance.soundON = false;
		MySound.playSound(SOUND_CLIP.PUNCH, Manager.transform, false);
		// Searching for the clip name alone shows that no report of any kind mentions it while
		// sound is off.
		Assert.Equal(0, Reported("PUNCH"));
		MySound.SharedInstance.soundON = true;
		MySound.playSound(SOUND_CLIP.PUNCH, Manager.transform, false);
		Assert.Equal(1, Reported("sound played: PUNCH"));
	}
}
