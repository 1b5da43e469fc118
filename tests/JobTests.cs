/*
 * Walks the game through each player-facing job from start to finish, one test per job. It feeds
 * typed commands (clicks at screen points, key presses and timed waits) through the Play helpers.
 * It then asserts on the shared game state, the time scale, stored prefs, the drawn textures with
 * their rectangles and the engine's text reports. All but the image cache test start from
 * Game.Boot, either directly or through MainMenu or Level, because every test reads and changes
 * one static world.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>One test a job of shared/DESIGN.md, in its order.</summary>
public class JobTests
{
	[Fact]
	public void BootShowsSplashThenLogoThenTheMainMenuWithMusic()
	{
		// The waits trace the boot timeline: the splash is up at 1 s and still there at 5 s, the
		// logo shows at 5.2 s and is still up at 8 s, and the main menu appears by 9.5 s, the same
		// wait MainMenu uses.
		Game.Boot();
		Do("wait 1");
		Assert.Equal(GAME_STATE.SPLASH, State);
		Assert.True(Drew("TEXT_SPLASH2"));
		Do("wait 4");
		Assert.Equal(GAME_STATE.SPLASH, State);
		Do("wait 0.2");
		Assert.Equal(GAME_STATE.LOGO, State);
		Assert.True(Engine.objects.First(o => o.name == "Cloud1").activeSelf);
		Do("wait 2.8");
		Assert.Equal(GAME_STATE.LOGO, State);
		Do("wait 0.2", "wait 1.3");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
		// Counting reports instead of checking that one exists also catches the music being
		// started a second time.
		Assert.Equal(1, Reported("sound played: BGMUSIC, looping"));
		// The play button's rectangle is pinned, so any layout or tween change that moves it fails
		// here.
		Assert.Equal(new Rect(584, 275, 364, 79), Where("BTN_PLAY_NORMAL"));
	}

	[Theory]
	[InlineData(MenuPlay, GAME_STATE.LEVELSELECTION)]
	[InlineData(MenuHelp, GAME_STATE.HELP)]
	[InlineData(MenuSettings, GAME_STATE.SETTINGS)]
	[InlineData(MenuCredits, GAME_STATE.CREDITS)]
	public void EachMainMenuButtonClicksAndLeadsToItsScreen(string button, GAME_STATE screen)
	{
		// Each case boots afresh, so exactly one click sound is expected from the single button
		// press.
		MainMenu();
		Do(button);
		Assert.Equal(screen, State);
		Assert.Equal(1, Reported("sound played: BUTTON_CLICK"));
	}

	[Theory]
	[InlineData(Level1, "Level1")]
	[InlineData(Level2, "Level2")]
	[InlineData(Level3, "Level3")]
	public void LevelSelectionLoadsTheLevelAndRequestsAnAd(string button, string scene)
	{
		MainMenu();
		// Levels 2 and 3 are unlocked in memory so that their buttons load a level instead of
		// leaving the locked selection screen up.
		UnlockLevels();
		Do(MenuPlay, "wait 1");
		Assert.Equal(1, Reported("interstitial requested"));
		Do(button);
		Assert.Equal(GAME_STATE.LOADING, State);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionGoesBackByButtonOrBackKey()
	{
		MainMenu();
		// The first path uses the on-screen Back button; after the 1.5 s wait the second path
		// reopens level selection and leaves it with Escape.
		Do(MenuPlay, "wait 1", Back);
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
		Do("wait 1.5", MenuPlay, "wait 1", "key Escape");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
	}

	[Fact]
	public void LoadingFreezesTimeThenEntersTheLevelAndPlaysTheMovieOnce()
	{
		MainMenu();
		// Level1 is clicked, and 1.9 s later the game is still loading with time frozen; 0.2 s
		// more (2.1 s in all) reaches INGAME at normal speed, which matches the 2.1 s wait inside
		// Level.
		Do(MenuPlay, "wait 1", Level1, "wait 1.9");
		Assert.Equal(GAME_STATE.LOADING, State);
		Assert.Equal(0f, Time.timeScale);
		Do("wait 0.2");
		Assert.Equal(GAME_STATE.INGAME, State);
		Assert.Equal(1f, Time.timeScale);
		Do("wait 2");
		Assert.Equal(new Rect(2, 3, 63, 64), LeanTweenManager.SharedInstance.btnRect[15].rect);
		// Calling setTheLoadingScreen directly starts a second load, which is expected to end in
		// the InGame scene with the state back at INGAME.
		Manager.setTheLoadingScreen();
		Do("wait 2.1");
		Assert.Equal("InGame", Application.loadedLevelName);
		Assert.Equal(GAME_STATE.INGAME, State);
		// The movie report is counted once across both loads, so the second load must not replay
		// it.
		Assert.Equal(1, Reported("movie played"));
	}

	[Fact]
	public void TheRunMovesForwardChangesLanesAndTheCameraFollows()
	{
		// Level stores the tutorial value 2, so the player runs freely from the start.
		Level();
		float z = Player.transform.position.z;
		Do("wait 0.5");
		// More than 10 units in half a second means a forward speed above 20 units per second.
		Assert.True(Player.transform.position.z > z + 10);
		Do("key RightArrow", "wait 0.5");
		// One RightArrow from the middle lane reaches the right lane; the camera matches the
		// player's x and trails 6 units behind in z, compared to three decimal places.
		Assert.Equal(Scenes.Right, Player.transform.position.x);
		Assert.Equal(Scenes.Right, CameraManager.SharedInstance.transform.position.x);
		Assert.Equal(Player.transform.position.z - 6, CameraManager.SharedInstance.transform.position.z, 3);
		Do("key LeftArrow", "wait 0.5", "key LeftArrow", "wait 0.5");
		Assert.Equal(Scenes.Left, Player.transform.position.x);
		Assert.Equal(Scenes.Left, CameraManager.SharedInstance.transform.position.x);
		Do("key UpArrow");
		Assert.Equal(AKSHAYSTATES.JUMP, Player.currentState);
		Do("wait 0.7", "key DownArrow");
		Assert.Equal(AKSHAYSTATES.SLIDING, Player.currentState);
		Assert.False(Player.isDeath);
	}

	[Fact]
	public void ACrateInTheLaneKillsAndThePatternPointAheadSpawnsTrackAndAnEnemy()
	{
		Level();
		// Running untouched for 2.2 s in the middle lane meets the crate, and a z below 50 shows
		// the death happened at it.
		Do("wait 2.2");
		Assert.Equal(AKSHAYSTATES.DEATH, Player.currentState);
		Assert.True(Player.transform.position.z < 50);

		Level();
		// A fresh run placed at z 222 crosses a pattern point within half a second, which should
		// clone one pattern and one running enemy.
		Teleport(Scenes.Middle, 222);
		Do("wait 0.5");
		Assert.Equal(1, Count("Pattern(Clone)"));
		Assert.Equal(1, Count("RunningEnemy(Clone)"));
	}

	[Fact]
	public void TheTutorialStopsAtEachMarkerUntilItsKey()
	{
		// With the tutorial on, the run stops 1.5 s in at the first marker; the z check one second
		// later proves the player is held there.
		Level(tutorial: true);
		Do("wait 1.5");
		Assert.Equal(1, Manager.tutorialNo);
		Assert.True(Drew("TEXT_SWIPELEFT"));
		float stoppedAt = Player.transform.position.z;
		Do("wait 1");
		Assert.Equal(stoppedAt, Player.transform.position.z);
		// Each correct key releases the player to run to the next marker: LeftArrow leads to step
		// 2 and UpArrow to step 3.
		Do("key LeftArrow", "wait 2");
		Assert.Equal(2, Manager.tutorialNo);
		Assert.True(Drew("TEXT_SWIPEUP"));
		Do("key UpArrow", "wait 1.5");
		Assert.Equal(3, Manager.tutorialNo);
		Assert.True(Drew("TEXT_SWIPEDOWN"));
		Do("key DownArrow", "wait 0.5");
		Assert.False(Manager.istutorialMode);
		Assert.Equal(0, Manager.tutorialNo);
		Assert.False(Player.isDeath);
		Assert.True(Player.transform.position.z > 105);
	}

	[Fact]
	public void PauseFreezesAndEachButtonWorks()
	{
		Level();
		Do(PauseButton);
		Assert.Equal(GAME_STATE.PAUSEMENU, State);
		Assert.Equal(0f, Time.timeScale);
		Do(Resume);
		Assert.Equal(GAME_STATE.INGAME, State);
		Assert.Equal(1f, Time.timeScale);
		// Escape opens the pause menu from INGAME, returns to it from pause help and resumes from
		// it; pause settings is left by Back instead.
		Do("key Escape");
		Assert.Equal(GAME_STATE.PAUSEMENU, State);
		Do(PauseHelp, "wait 0.4");
		Assert.Equal(new Rect(157, 92, 644, 64), Where("TEXT_HELP"));
		Do("key Escape");
		Assert.Equal(GAME_STATE.PAUSEMENU, State);
		Do("key Escape");
		Assert.Equal(GAME_STATE.INGAME, State);
		Do("key Escape", PauseSettings, "wait 0.8");
		Assert.Equal(new Rect(355, 292, 246, 86), Where("BTN_SOUND_ON"));
		Do(Back);
		Assert.Equal(GAME_STATE.PAUSEMENU, State);
		Do("key Escape");
		Do(PauseButton, PauseMainMenu, "wait 1.5");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(new Rect(584, 275, 364, 79), Where("BTN_PLAY_NORMAL"));
	}

	[Fact]
	public void SettingsTogglesSoundAndMusicAndStoresThem()
	{
		MainMenu();
		// One SoundToggle click turns sound off in three places: the sound flag, the stored value
		// 0 and the manager's audio volume.
		Do(MenuSettings, "wait 1", SoundToggle);
		Assert.False(MySound.SharedInstance.soundON);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal(0f, Manager.GetComponent<AudioSource>().volume);
		Do(MusicToggle);
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.False(BGSound.SharedInstance.GetComponent<AudioSource>().isPlaying);
		Do(MusicToggle, SoundToggle);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(BGSound.SharedInstance.GetComponent<AudioSource>().isPlaying);
		Do(Privacy);
		Assert.Equal(1, Reported("URL opened: http://www.privacy-site.example/PrivacyPolicy.pdf"));
		// Escape from settings returns to the main menu, and the values toggled back on are kept
		// after leaving.
		Do("key Escape");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
		Assert.True(MySound.SharedInstance.soundON);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.True(BGSound.SharedInstance.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void HelpAndCreditsShowAndGoBackToTheOpener()
	{
		MainMenu();
		Do(MenuHelp, "wait 1");
		Assert.True(Drew("TEXT_HELP1"));
		Assert.Equal(1, Reported("interstitial requested"));
		Do(Back, "wait 1.5", MenuCredits, "wait 1");
		Assert.True(Drew("TEXT_QUADAREX"));
		Do("key Escape");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
	}

	[Fact]
	public void DeathLosesAfterTwoSecondsAndTheResultScreenWorks()
	{
		Level();
		// The score is set before the run so the stored high score can be checked against it after
		// the loss.
		Manager.score = 40;
		Do("wait 2.2");
		Assert.True(Player.isDeath);
		// Checks at one and two seconds after the death place the switch to the result screen
		// inside that window.
		Do("wait 1");
		Assert.NotEqual(GAME_STATE.GAMEDECISION, State);
		Do("wait 1");
		Assert.Equal(GAME_STATE.GAMEDECISION, State);
		Assert.True(Drew("TEXT_YOULOSE"));
		Assert.Equal(40, PlayerPrefs.GetInt("highscore"));
		// The ad count is read here so that the restart's result screen can be shown to add
		// exactly one more request.
		int ads = Reported("interstitial requested");
		Do(Restart);
		Assert.Equal(GAME_STATE.LOADING, State);
		Assert.Equal("Level1", Application.loadedLevelName);
		Do("wait 2.2", "wait 4.3");
		Assert.Equal(GAME_STATE.GAMEDECISION, State);
		Assert.Equal(ads + 1, Reported("interstitial requested"));
		Do(ResultMainMenu, "wait 2.1");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
		Do("wait 1.3");
		Assert.Equal(new Rect(584, 275, 364, 79), Where("BTN_PLAY_NORMAL"));
	}

	[Fact]
	public void TheWinPointWinsAtOnceAndUnlocksTheNextLevel()
	{
		MainMenu();
		// The stored value 2 skips the tutorial; levels 2 and 3 stay locked, so clicking them
		// leaves the selection screen open with two lock icons drawn.
		PlayerPrefs.SetInt("tutorial", 2);
		Do(MenuPlay, "wait 1", Level2, Level3);
		Assert.Equal(GAME_STATE.LEVELSELECTION, State);
		Assert.Equal(2, Engine.drawn.Count(d => d.Key.name == "TEXT_LOCK"));
		Do(Level1, "wait 2.2");
		// Placing the player at z 395 reaches the win point; 0.2 s later the result screen shows a
		// win with time frozen.
		Teleport(Scenes.Middle, 395);
		Do("wait 0.2");
		Assert.Equal(GAME_STATE.GAMEDECISION, State);
		Assert.True(Drew("TEXT_YOUWIN"));
		Assert.Equal(0f, Time.timeScale);
		// Winning level 1 stores only the level 2 unlock key.
		Assert.True(PlayerPrefs.HasKey("level2unlocked"));
		Assert.False(PlayerPrefs.HasKey("level3unlocked"));
		Do(ResultMainMenu, "wait 3.5", MenuPlay, "wait 1");
		Assert.Equal(1, Engine.drawn.Count(d => d.Key.name == "TEXT_LOCK"));
		Do(Level2);
		Assert.Equal("Level2", Application.loadedLevelName);
		Do("wait 2.2");
		// The same win point in level 2 stores the level 3 unlock, after which no lock icon is
		// left.
		Teleport(Scenes.Middle, 395);
		Do("wait 0.2");
		Assert.True(PlayerPrefs.HasKey("level3unlocked"));
		Do(ResultMainMenu, "wait 3.5", MenuPlay, "wait 1");
		Assert.Equal(0, Engine.drawn.Count(d => d.Key.name == "TEXT_LOCK"));
		Do(Level3);
		Assert.Equal("Level3", Application.loadedLevelName);

		// Both unlock keys are stored after Boot but before any wait, so the manager is expected
		// to read them into its flags within the first 0.1 s.
		Game.Boot();
		PlayerPrefs.SetInt("level2unlocked", 3);
		PlayerPrefs.SetInt("level3unlocked", 3);
		Do("wait 0.1");
		Assert.True(Manager.level2unlocked);
		Assert.True(Manager.level3unlocked);
	}

	[Fact]
	public void ScreensReachedByStateFromCode()
	{
		// The store is entered by setting the state directly; each of the three buy positions must
		// resume play and unfreeze time.
		foreach (string buy in new[] { "click 600 270", "click 600 390", "click 600 510" })
		{
			MainMenu();
			GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
			Do("wait 0.1");
			Assert.Equal(0f, Time.timeScale);
			Do(buy);
			Assert.Equal(GAME_STATE.INGAME, State);
			Assert.Equal(1f, Time.timeScale);
		}
		// These states are also set directly; AFTERSPLASH is left by one click, and the others are
		// checked after a 0.1 s wait.
		GameStates.SetCurrent_State_TO(GAME_STATE.AFTERSPLASH);
		Do("click 900 600");
		Assert.Equal(GAME_STATE.INGAME, State);
		GameStates.SetCurrent_State_TO(GAME_STATE.TOSS);
		Do("wait 0.1");
		Assert.True(Manager.tossObject.activeSelf);
		GameStates.SetCurrent_State_TO(GAME_STATE.STORYBOARD);
		Do("wait 0.1");
		Assert.True(Drew("TEXT_STORY"));
		GameStates.SetCurrent_State_TO(GAME_STATE.SPLASH1);
		Do("wait 0.1");
		Assert.True(Drew("TEXT_SPLASH"));
	}

	[Fact]
	public void ImagesLoadOnceByNameAndReleaseEmptiesTheCache()
	{
		// The first request loads a texture named after its image type; later requests return the
		// same object until ReleaseAllImages empties the cache.
		Texture2D title = Images.getTexture(IMAGE_TYPE.TEXT_TITLE);
		Assert.Equal("TEXT_TITLE", title.name);
		Assert.Same(title, Images.getTexture(IMAGE_TYPE.TEXT_TITLE));
		Images.ReleaseAllImages();
		Assert.NotSame(title, Images.getTexture(IMAGE_TYPE.TEXT_TITLE));
		Assert.Null(Images.getTexture(IMAGE_TYPE.TEXT_NOTIFY));
	}

	[Fact]
	public void ASecondGameManagerDestroysItselfAndTheFirstCarriesOn()
	{
		// Level unlocks levels for Level2; on returning to the main menu only one manager may
		// remain, and it must be the first one with level 2 still selected.
		Level(Level2);
		GameManager first = Manager;
		Do(PauseButton, PauseMainMenu, "wait 0.1");
		Assert.Single(Engine.objects, o => o.GetComponent<GameManager>() != null);
		Assert.Same(first, GameManager.SharedInstance);
		Assert.Equal(2, first.selectedLevelNo);
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
	}
}
