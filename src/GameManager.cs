/*
 * Runs the game's screen flow from one object that survives scene loads. RegisterGameStates binds
 * each GAME_STATE to one of the screen methods below; each one draws its screen through the
 * GUIManager and reads its buttons. Start runs a timed chain of coroutines that goes from the
 * splash screens through the logo to the main menu. After that, buttons switch states, load
 * scenes, pause through Time.timeScale, or toggle sound and music through MySound and BGSound. The
 * shared callonce flag makes a screen's entry work (tweens, music, ads) run only on its first
 * draw, and code that leaves a screen usually clears the flag so the next screen starts fresh.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {
	/// <summary>
	/// The instance that Awake keeps alive across scenes. Any later GameManager that finds this
	/// already set destroys its own GameObject.
	/// </summary>
	public static GameManager current = null;
	public Transform myTransform;
	public float xPos;
	public float yPos;
	public float xPos1;
	public float yPos1;
	private float musicSliderValue;
	private float musicThumbValue;
	private float soundSliderValue;
	private float soundThumbValue;
	public bool isYouWin;
	public float yPosCredits = 400f;
	bool isGameExitFlag;
	public bool isBackKeyPressed;
	/// <summary>
	/// Set to true once the current screen has run its entry block. Transitions set it back to
	/// false so the next screen's entry block runs. Screens that leave it true skip their entry
	/// work when shown again.
	/// </summary>
	public bool callonce;
	public int noOfCards;
	public int score = 0;
	public int fontsize;
	public GameObject tossObject;
	public int selectedLevelNo;
	public bool isGamePaused;
	public bool istutorial;
	public bool istutorialMode;
	/// <summary>
	/// Offsets for the tutorial hand animations. Each one grows by 2 per draw and wraps at 120, so
	/// one sweep takes 60 draws.
	/// </summary>
	float xposmove = 0f;
	float yposmove = 0f;
	float yposmove1 = 0f;
	bool calloncevideo;
	/// <summary>
	/// Selects the tutorial hint that InGame overlays: 1 is swipe left, 2 is swipe up, 3 is swipe
	/// down. Any other value draws no hint.
	/// </summary>
	public int tutorialNo = 0;
	public bool isPurchaseSuccess;
	public bool isProductNotAvailable;
	public int purchaseID = 0;
	public bool isPurchaseNotSuccess;
	float musicVol = 1f;
	float soundVol = 1f;
	public bool level2unlocked;
	public bool level3unlocked;
	public int totalpowerups=0;
	public bool isvideoadclicked = false;
    public float StartTime;
    
    
	/// <summary>
	/// Cache for SharedInstance, filled by a scene search. It is set apart from current, which only
	/// Awake assigns.
	/// </summary>
	static GameManager _instance;
	public bool calloncepurchase = false;
	/// <summary>
	/// Calls GetComponent on every access. Awake adds a GUIManager if the object lacks one, so the
	/// surviving instance always finds it.
	/// </summary>
	GUIManager gui { get { return GetComponent<GUIManager>(); } }
	public void Awake(){
		if (current != null && current != this)
		{
			// Returns right away so that a duplicate never adds a GUIManager or overwrites
			// current.
			Destroy(gameObject);
			return;
		}
		
		else
		{
			DontDestroyOnLoad(gameObject);
			current = this;
			myTransform = transform;
		}
		
		if(myTransform.gameObject.GetComponent<GUIManager> () == null){
			myTransform.gameObject.AddComponent<GUIManager>();
		}
	}


	/// <summary>
	/// Lazily finds the first GameManager in the loaded scenes and caches it. It returns null if
	/// none exists when first read, and it looks again on a later read while the cache is still
	/// null.
	/// </summary>
	public static GameManager SharedInstance
	{
		get
		{
			if (_instance== null)
			{
				_instance = FindObjectOfType(typeof(GameManager)) as GameManager;
			}
			
			return _instance;
		}
	}

	void Start () {
		// Handlers are registered before the first SetCurrent_State_TO(SPLASH) below, so the
		// splash state already has its screen method bound.
		SetGameData ();
        StartTime = Time.time;
        RegisterGameStates();
	    
		yPosCredits = 470f;
		noOfCards = 16;
		// Seeds the high score only when the key is absent, so an existing record is kept.
		if(!PlayerPrefs.HasKey("highscore")){
			PlayerPrefs.SetInt("highscore",0);
		}
		xposmove = 0f;
		yposmove = 0f;
		yposmove1 = 0f;
		isGamePaused = false;
		// The AudioSource on this object gets full or zero volume from the saved sound flag. If
		// the object has no AudioSource, the step is skipped.
		if (MySound.SharedInstance.soundON) {
			if(GetComponent<AudioSource>()){
				GetComponent<AudioSource>().volume=1;
			}
		}else{
			if(GetComponent<AudioSource>()){
				GetComponent<AudioSource>().volume=0;
			}
		}
		// A level counts as unlocked if its key merely exists; the stored value is never read.
		if (PlayerPrefs.HasKey ("level2unlocked")) {
			level2unlocked = true;
		}
		if (PlayerPrefs.HasKey ("level3unlocked")) {
			level3unlocked = true;
		}
		GameStates.SetCurrent_State_TO (GAME_STATE.SPLASH);
		
		// Starts the splash-to-menu chain. Its waits use scaled time, so the chain stalls while
		// Time.timeScale is 0.
		StartCoroutine(waitTimeOfSplash());
	}



	/// <summary>
	/// Store overlay. It freezes game time while open. Each of the three buy buttons sets timeScale
	/// back to 1 and returns to INGAME.
	/// </summary>
	public void purchasePopup(){
		Time.timeScale = 0;
		gui.DrawTexture (0f,0f,960f,640f,IMAGE_TYPE.TEX_BLACK);
		
		gui.DrawTexture(83f,101f,748f,63f,IMAGE_TYPE.TEXT_STORE);
		gui.DrawTexture(178f,264f,274f,31f,IMAGE_TYPE.TEXT_05_POWERUPS);
		gui.DrawTexture(178f,379f,274f,31f,IMAGE_TYPE.TEXT_10_POWERUPS);
		gui.DrawTexture(175f,486f,274f,31f,IMAGE_TYPE.TEXT_20_POWERUPS);
		
		if(gui.Button(515f,238f,213f,79f,IMAGE_TYPE.BUY_10_NORMAL,IMAGE_TYPE.BUY_10_ACTIVE)){
			if(!calloncepurchase){
				calloncepurchase=true;
			}
			
			Time.timeScale=1f;
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
			
		}
		
		if(gui.Button(515f,355f,213f,79f,IMAGE_TYPE.BUY_20_NORMAL,IMAGE_TYPE.BUY_20_ACTIVE)){
			Time.timeScale=1f;
			if(!calloncepurchase){
				calloncepurchase=true;
			}
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
			
		}
		
		if(gui.Button(515f,473f,213f,79f,IMAGE_TYPE.BUY_30_NORMAL,IMAGE_TYPE.BUY_30_ACTIVE)){
			Time.timeScale=1f;
			
			if(!calloncepurchase){
				calloncepurchase=false;
			}
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
			
		}
	}
	/// <summary>
	/// Chain timing: 2 s, then SPLASH is set again, 0.1 s, 3 s and LOGO, then 3 s and MAIN_MENU.
	/// That is 8.1 s of scaled time from Start to the menu.
	/// </summary>
	IEnumerator waitTimeOfSplash()
	{
		yield return new WaitForSeconds(2f);
		GameStates.SetCurrent_State_TO (GAME_STATE.SPLASH);
		// These coroutines are started by their string name, so each stage schedules the next one
		// by name.
		StartCoroutine("waitTimeOfSplash1");
	}
	IEnumerator waitTimeOfSplash1()
	{
		yield return new WaitForSeconds(.1f);
		StartCoroutine("waitTimeOfSplash2");
	}
	IEnumerator waitTimeOfSplash2()
	{
		yield return new WaitForSeconds(3f);
		GameStates.SetCurrent_State_TO (GAME_STATE.LOGO);
		
		StartCoroutine("waitTimeOfSplash3");
	}
	IEnumerator waitTimeOfSplash3()
	{
		yield return new WaitForSeconds(3f);
		GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
		// Logo set callonce to true when it ran, so it is cleared here to let MainMenu run its
		// entry block.
		callonce=false;
		
	}
	
	
	
	//Set game state after specific sec
	void SetGameStateAfter(GAME_STATE state,float sec)
	{
		// Switches state only once sec seconds have passed since StartTime. For example, with
		// StartTime 1.0 and sec 5, nothing happens until Time.time reaches 6.0. The state is set
		// again on every call after that.
		if (Time.time - StartTime >= sec)
			GameStates.SetCurrent_State_TO(state);
	}
	
	// The back key (Escape in Unity) is read once a frame, so one press acts once.
	void Update(){
		isBackKeyPressed = Input.GetKeyDown(KeyCode.Escape);
	}
	
	public void SetGameData()
	{
		
	}
	
	
	/// <summary>
	/// Clears the entry flag first so the screen shown after loading runs its own entry block.
	/// </summary>
	public void setTheLoadingScreen(){
		callonce = false;
		loadLevel ("InGame");
	}
	/// <summary>
	/// Pre set the actions for each states. 
	/// Setting an action for each state.
	/// </summary>
	public void RegisterGameStates()
	{
		GameStates.RegisterStates(GAME_STATE.SPLASH1, new CurrentState(Splash1));
		GameStates.RegisterStates(GAME_STATE.SPLASH, new CurrentState(Splash));
		GameStates.RegisterStates (GAME_STATE.STORE, new CurrentState (purchasePopup));
		GameStates.RegisterStates(GAME_STATE.LOGO1, new CurrentState(Logo1));
		GameStates.RegisterStates(GAME_STATE.LOGO, new CurrentState(Logo));
		GameStates.RegisterStates(GAME_STATE.MAIN_MENU, new CurrentState(MainMenu));
		
		GameStates.RegisterStates(GAME_STATE.STORYBOARD, new CurrentState(StoryBoard));
		GameStates.RegisterStates(GAME_STATE.AFTERSPLASH, new CurrentState(AfterSplash));
		GameStates.RegisterStates(GAME_STATE.HELP, new CurrentState(Help1));
		GameStates.RegisterStates(GAME_STATE.TOSS,new CurrentState(Toss));
		GameStates.RegisterStates(GAME_STATE.INGAME, new CurrentState(InGame));
		GameStates.RegisterStates(GAME_STATE.LOADING,new CurrentState(Loading));
		GameStates.RegisterStates(GAME_STATE.LEVELSELECTION,new CurrentState(LevelSelection));
		GameStates.RegisterStates(GAME_STATE.CREDITS, new CurrentState(Credits));
		GameStates.RegisterStates(GAME_STATE.SETTINGS, new CurrentState(Settings));
		GameStates.RegisterStates(GAME_STATE.PAUSEMENU, new CurrentState(PauseMenu));
		GameStates.RegisterStates(GAME_STATE.GAMEDECISION, new CurrentState(GameDecision));
	}
	
	/*
	--------------------------------------------------------------------------------------------------
										GUI & Button Events
	--------------------------------------------------------------------------------------------------
	*/
	void Logo()
	{	
		// Starts the logo tween once. The texture below then follows btnRect[22] on every draw, so
		// it moves as the tween changes that rect.
		if(!callonce){
			callonce=true;
			LeanTweenManager.SharedInstance.LeanTweens("LOGO");
		}
		
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[22].rect.x,LeanTweenManager.SharedInstance.btnRect[22].rect.y,463,640,IMAGE_TYPE.TEXT_SELTAVEX1);
		MovingManager.SharedInstance.setallobjactive();
	}
	void Splash()
	{
		gui.DrawTexture(0,0,960f,640f,IMAGE_TYPE.TEXT_SPLASH2);
	}
	
	void Splash1()
	{
		gui.DrawTexture(0,0,960f,640f,IMAGE_TYPE.TEXT_SPLASH);
	}
	
	
	void Logo1()
	{
		
		
	}
	void StoryBoard()
	{
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEXT_STORY);
	}
	
	void AfterSplash(){
		gui.DrawTexture(0f,0f,960f,640f,IMAGE_TYPE.TEXT_HELP);
		if(gui.Button(870f,574f,64f,64f,IMAGE_TYPE.BTN_RESUME_NORMAL,IMAGE_TYPE.BTN_RESUME_ACTIVE)){
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		}
	}
	
	void Toss()
	{
		
		gui.DrawTexture(0f,0f,960f,640f,IMAGE_TYPE.TEXT_MAINMENU);
		gui.DrawTexture(239f,230f,468f,145f,IMAGE_TYPE.TEXT_TITLE);
		// This screen only turns on the toss object; it never turns it off.
		if(!tossObject.activeSelf){
			tossObject.SetActive(true);
		}
		
	}
	
	void InGame()
	{
		// Entry block for the in-game overlay. Resuming from the pause menu leaves callonce set,
		// so the overlay is not re-tweened.
		if(!callonce){
			callonce=true;
			
			// Even when callonce was cleared, coming from the pause menu skips the intro tween.
			if(GameStates.previousState!=GAME_STATE.PAUSEMENU){
				LeanTweenManager.SharedInstance.LeanTweens("INGAME");
				
			}
		}
		// The swipe-left hand slides from x 284 to x 166 as xposmove goes 0, 2, … 118. On the draw
		// where the offset reaches 120, the hand is not drawn and the offset resets to 0. The text
		// label stays the whole time.
		if(tutorialNo==1){
			if(xposmove<120){
				gui.DrawTexture(284f-xposmove,285,116,238,IMAGE_TYPE.TEXT_SWIPERIGHTHAND);
				xposmove+=2f;
			}else{
				xposmove=0;
			}
			gui.DrawTexture(265,555,210,27,IMAGE_TYPE.TEXT_SWIPELEFT);
		}
		// Hint 3 moves the hand down from y 214 to 332. Hint 2 below moves it up from y 402 to
		// 284, using its own offset.
		if(tutorialNo==3){
			if(yposmove<120){
				gui.DrawTexture(592,214+yposmove,240,126,IMAGE_TYPE.TEXT_SWIPEUPHAND);
				yposmove+=2f;
			}else{
				yposmove=0;
			}
			gui.DrawTexture(637,519,210,27,IMAGE_TYPE.TEXT_SWIPEDOWN);
		}
		if(tutorialNo==2){
			if(yposmove1<120){
				gui.DrawTexture(592,402-yposmove1,240,126,IMAGE_TYPE.TEXT_SWIPEUPHAND);
				yposmove1+=2f;
			}else{
				yposmove1=0;
			}
			gui.DrawTexture(637,519,210,27,IMAGE_TYPE.TEXT_SWIPEUP);
		}
		
		
		
		
		// Pauses from the on-screen button or from Escape. The state changes before time is
		// frozen, so PauseMenu draws from the next call onward.
		if(gui.Button(886,3,59,53,IMAGE_TYPE.BTN_PAUSE_NORMAL,IMAGE_TYPE.BTN_PAUSE_ACTIVE)|| SharedInstance.isBackKeyPressed){
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			GameStates.SetCurrent_State_TO(GAME_STATE.PAUSEMENU);
			Time.timeScale=0;
		}
	}
	
	void MainMenu()
	{
		// First draw of the main menu: it starts the background music and the menu tween once per
		// visit.
		if(!callonce){
			callonce=true;
			BGSound.SharedInstance.PlayBgSound();
			LeanTweenManager.SharedInstance.LeanTweens("MAINMENU");
		}
		gui.DrawTexture(0f,0f,960f,640f,IMAGE_TYPE.TEXT_MAINMENU);
		// Title and logo positions come from btnRect entries that the tween manager animates, so
		// they move during the entry tween.
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[6].rect.x,LeanTweenManager.SharedInstance.btnRect[6].rect.y,563,63,IMAGE_TYPE.TEXT_TITLEMAINMENU);
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[4].rect.x,LeanTweenManager.SharedInstance.btnRect[4].rect.y,424,124,IMAGE_TYPE.TEXT_TITLE);
		
		
		gui.DrawTexture(19,112,530,525,IMAGE_TYPE.TEXT_SELTAVEX2);
		
		// Play starts the level-selection tween and clears callonce, so LevelSelection's own entry
		// block also runs, which shows an interstitial ad and tweens once more.
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[0].rect.x,LeanTweenManager.SharedInstance.btnRect[0].rect.y,364f,79,IMAGE_TYPE.BTN_PLAY_NORMAL,IMAGE_TYPE.BTN_PLAY_ACTIVE)){
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			LeanTweenManager.SharedInstance.LeanTweens("LEVELSELECTION");
			GameStates.SetCurrent_State_TO(GAME_STATE.LEVELSELECTION);
			callonce=false;
		}
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[1].rect.x,LeanTweenManager.SharedInstance.btnRect[1].rect.y,364f,79,IMAGE_TYPE.BTN_HELP_NORMAL,IMAGE_TYPE.BTN_HELP_ACTIVE)){
			GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			callonce=false;
		}
		
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[2].rect.x,LeanTweenManager.SharedInstance.btnRect[2].rect.y,364f,79,IMAGE_TYPE.BTN_SETTINGS_NORMAL,IMAGE_TYPE.BTN_SETTINGS_ACTIVE)){
			GameStates.SetCurrent_State_TO(GAME_STATE.SETTINGS);
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);			
			callonce=false;
		}
		
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[3].rect.x,LeanTweenManager.SharedInstance.btnRect[3].rect.y,364f,79,IMAGE_TYPE.BTN_CREDITS_NORMAL,IMAGE_TYPE.BTN_CREDITS_ACTIVE)){
			GameStates.SetCurrent_State_TO(GAME_STATE.CREDITS);
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			callonce=false;
		}
		
		
		
	}
	
	
	/// <summary>
	/// Help screen. On entry it requests an interstitial ad once per visit. Back returns to
	/// GameStates.previousState, so Help opened from the pause menu returns there.
	/// </summary>
	void Help1(){
		if(!callonce){
			callonce=true;
			IronSourceIntegration.SharedInstance.ShowInterstitialButtonClicked();
			LeanTweenManager.SharedInstance.LeanTweens("HELP");
		}
		
		gui.DrawTexture(0f,0f,960,640,IMAGE_TYPE.TEXT_MAINMENU);
		
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[10].rect.x,LeanTweenManager.SharedInstance.btnRect[10].rect.y,644,64,IMAGE_TYPE.TEXT_HELP);
		gui.DrawTexture(150,182,687,419,IMAGE_TYPE.TEXT_HELP1);
		if(gui.Button(11,554,102,80,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE) || isBackKeyPressed ){
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			callonce=false;
			
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
		}
	}
	
	/// <summary>
	/// Loading overlay with time frozen. loadingTime counts draws, not seconds: adding 0.5 per draw
	/// up to 60 takes 120 draws before the next state is chosen.
	/// </summary>
	void Loading()
	{
		Time.timeScale=0;
		gui.DrawTexture(0f,0f,960,640,IMAGE_TYPE.TEXT_MAINMENU);
		gui.DrawTexture(247,243,424,124,IMAGE_TYPE.TEXT_TITLE);
		gui.DrawTexture(367,379,267,36,IMAGE_TYPE.TEXT_LOADING);

		// After the wait it goes to INGAME unless the active scene is "MainMenu". The intro movie
		// plays only on the first pass, because calloncevideo is never reset.
		if(loadingTime<60){
			loadingTime+=0.5f;
		}else{
			loadingTime=0;

			if(Application.loadedLevelName!="MainMenu"){
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
			}else{
				GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			}
			callonce=false;
			if(!calloncevideo){
				Handheld.PlayFullScreenMovie("introvideo.mp4",Color.black,FullScreenMovieControlMode.Hidden);
				calloncevideo=true;
			}
			// Restores time only after the next state is set. Until then, every draw sets it back
			// to 0.
			Time.timeScale=1;
		}
	}
	
	private float loadingTime=0;
	private int loadingTime1=0;
	/// <summary>
	/// Sets LOADING first, so the loading overlay is drawn while the InGame scene loads.
	/// </summary>
	public void loadLevel(string levelName){
		GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		
		Application.LoadLevel("InGame");
	}
	
	/// <summary>
	/// Waits waitSec of scaled time, then loads the named scene. At timeScale 0 it never finishes.
	/// </summary>
	IEnumerator loadingDelay(float waitSec,string levelName){
		yield return new WaitForSeconds(waitSec);
		Application.LoadLevel(levelName);
	}
	
	/// <summary>
	/// Level 1 is always playable. Levels 2 and 3 are playable only when the unlock flags read in
	/// Start are true. Each choice records selectedLevelNo (1–3), loads its scene, then shows the
	/// loading overlay. This object survives the load because of DontDestroyOnLoad.
	/// </summary>
	void LevelSelection(){
		if(!callonce){
			callonce=true;
			IronSourceIntegration.SharedInstance.ShowInterstitialButtonClicked();
			LeanTweenManager.SharedInstance.LeanTweens("LEVELSELECTION");
			
		}
		gui.DrawTexture(0f,0f,960f,640f,IMAGE_TYPE.TEXT_MAINMENU);
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[15].rect.x,LeanTweenManager.SharedInstance.btnRect[15].rect.y,920,63,IMAGE_TYPE.TEXT_LEVELSELECTION_TITLE);
		
		
		
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[13].rect.x,LeanTweenManager.SharedInstance.btnRect[13].rect.y,225,347,IMAGE_TYPE.BTN_16CARDS_NORMAL,IMAGE_TYPE.BTN_16CARDS_ACTIVE)){
			selectedLevelNo = 1;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			Application.LoadLevel("Level1");
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);

		}
		if(level2unlocked){
			if(gui.Button(LeanTweenManager.SharedInstance.btnRect[11].rect.x,LeanTweenManager.SharedInstance.btnRect[11].rect.y,225,347,IMAGE_TYPE.BTN_30CARDS_NORMAL,IMAGE_TYPE.BTN_30CARDS_ACTIVE)){

				selectedLevelNo = 2;
				MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
				Application.LoadLevel("Level2");
				GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		
			}
		}else{
			// A locked level shows its button art with no click handling, and a lock icon on top.
			gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[11].rect.x,LeanTweenManager.SharedInstance.btnRect[11].rect.y,225,347,IMAGE_TYPE.BTN_30CARDS_NORMAL);
			gui.DrawTexture(429,248,95,121,IMAGE_TYPE.TEXT_LOCK);
		}
		if(level3unlocked){
			if(gui.Button(LeanTweenManager.SharedInstance.btnRect[12].rect.x,LeanTweenManager.SharedInstance.btnRect[12].rect.y,225,347,IMAGE_TYPE.BTN_52CARDS_NORMAL,IMAGE_TYPE.BTN_52CARDS_ACTIVE)){
				Application.LoadLevel("Level3");
				MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
				GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
				selectedLevelNo = 3;
				
			}
		}else{
			gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[12].rect.x,LeanTweenManager.SharedInstance.btnRect[12].rect.y,225,347,IMAGE_TYPE.BTN_52CARDS_NORMAL);
			gui.DrawTexture(671,248,95,121,IMAGE_TYPE.TEXT_LOCK);
		}
		
		// Back, or Escape, clears callonce so MainMenu runs its entry block again, including the
		// background music call.
		if(gui.Button(11,552,102,80,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE) || isBackKeyPressed ){
			callonce=false;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
		}
		
		
	}
	/// <summary>
	/// Settings screen. Its entry tween runs once per visit. The sound and music toggles each draw
	/// one button, and the button's art shows the current state.
	/// </summary>
	void Settings(){
		
		if(!callonce){
			callonce=true;
			LeanTweenManager.SharedInstance.LeanTweens("SETTINGS");
		}
		
		gui.DrawTexture(0f,0f,960,640,IMAGE_TYPE.TEXT_MAINMENU);
		
		
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[16].rect.x,LeanTweenManager.SharedInstance.btnRect[16].rect.y,424,124,IMAGE_TYPE.TEXT_TITLE);
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[17].rect.x,LeanTweenManager.SharedInstance.btnRect[17].rect.y,920,63,IMAGE_TYPE.TEXT_TITLE_SETTING);
		
		
		
		gui.DrawTexture(217,408,110,23,IMAGE_TYPE.TEXT_MUSICTEXT);
		gui.DrawTexture(217,313,121,23,IMAGE_TYPE.TEXT_SOUND_TEXT);
		
		
		
		if(MySound.SharedInstance.soundON){
			// Each toggle flips the flag, mutes or unmutes this object's AudioSource, and hands
			// the new value to MySound for storage.
			if(gui.Button(LeanTweenManager.SharedInstance.btnRect[18].rect.x,LeanTweenManager.SharedInstance.btnRect[18].rect.y,246,86,IMAGE_TYPE.BTN_SOUND_ON,IMAGE_TYPE.BTN_SOUND_ON)){
				MySound.SharedInstance.soundON=false;
				if(GetComponent<AudioSource>()){
					GetComponent<AudioSource>().volume=0;
				}

				MySound.SharedInstance.setSoundMode(MySound.SharedInstance.soundON);
			}
		}else{
			if(gui.Button(LeanTweenManager.SharedInstance.btnRect[18].rect.x,LeanTweenManager.SharedInstance.btnRect[18].rect.y,246,86,IMAGE_TYPE.BTN_SOUND_OFF,IMAGE_TYPE.BTN_SOUND_OFF)){
				MySound.SharedInstance.soundON=true;
				if(GetComponent<AudioSource>()){
					GetComponent<AudioSource>().volume=1;
				}
				MySound.SharedInstance.setSoundMode(MySound.SharedInstance.soundON);
			}
		}
		
		// Music toggle. It saves the new flag through MySound, then stops or restarts the
		// background track to match.
		if(MySound.SharedInstance.musicON){
			if(gui.Button(LeanTweenManager.SharedInstance.btnRect[19].rect.x,LeanTweenManager.SharedInstance.btnRect[19].rect.y,246,86,IMAGE_TYPE.BTN_SOUND_ON,IMAGE_TYPE.BTN_SOUND_ON)){
				MySound.SharedInstance.musicON=false;
				
				MySound.SharedInstance.setMusicMode(MySound.SharedInstance.musicON);
				BGSound.SharedInstance.stopBgSound();
			}
		}else{
			if(gui.Button(LeanTweenManager.SharedInstance.btnRect[19].rect.x,LeanTweenManager.SharedInstance.btnRect[19].rect.y,246,86,IMAGE_TYPE.BTN_SOUND_OFF,IMAGE_TYPE.BTN_SOUND_OFF)){
				MySound.SharedInstance.musicON=true;
				
				MySound.SharedInstance.setMusicMode(MySound.SharedInstance.musicON);
				BGSound.SharedInstance.PlayBgSound();
			}
		}
		
		if(gui.Button(290,482,364,79,IMAGE_TYPE.BTN_PRIVACY_NORMAL,IMAGE_TYPE.BTN_PRIVACY_ACTIVE)){
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			Application.OpenURL("http://www.privacy-site.example/PrivacyPolicy.pdf");
		}
		
		// Returns to whichever state came before Settings, which may be the main menu or the pause
		// menu.
		if(gui.Button(11,554,102,80,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE) || isBackKeyPressed ){
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			callonce=false;
		}
	}
	
	
	/// <summary>
	/// Forces timeScale to 0 on every draw. Each exit button sets it back to 1 before leaving.
	/// Resume does not clear callonce, so InGame does not rerun its entry block.
	/// </summary>
	void PauseMenu()
	{
		Time.timeScale = 0;
		
		gui.DrawTexture(0f,0f,960,640,IMAGE_TYPE.TEX_BLACK);
		gui.DrawTexture(180,137,646,63,IMAGE_TYPE.TEXT_PAUSEPOPUP);
		
		
		if(gui.Button(304f,220,363f,79,IMAGE_TYPE.BTN_RESUME_NORMAL,IMAGE_TYPE.BTN_RESUME_ACTIVE) || isBackKeyPressed ){
			Time.timeScale = 1f;
			isGamePaused=false;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		}
		
		// Main menu loads the MainMenu scene and sets MAIN_MENU directly, without going through
		// the loading overlay.
		if(gui.Button(304f,300,363f,79,IMAGE_TYPE.BTN_MAINMENU_NORMAL,IMAGE_TYPE.BTN_MAINMENU_ACTIVE)){
			Time.timeScale = 1f;
			Application.LoadLevel("MainMenu");
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			callonce=false;
		}

		if(gui.Button(304f,386f,363f,79,IMAGE_TYPE.BTN_SETTINGS_NORMAL,IMAGE_TYPE.BTN_SETTINGS_ACTIVE)){
			
			Time.timeScale = 1f;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			GameStates.SetCurrent_State_TO(GAME_STATE.SETTINGS);
			callonce=false;
			
		}
		
		if(gui.Button(304f,469f,363f,79,IMAGE_TYPE.BTN_HELP_NORMAL,IMAGE_TYPE.BTN_HELP_ACTIVE)){
			Time.timeScale = 1f;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
			callonce=false;
		}
	}
	
	
	
	/// <summary>
	/// Credits reuses the "SETTINGS" tween key for its entry animation. Back returns to the
	/// previous state.
	/// </summary>
	void Credits(){
		
		if(!callonce){
			callonce=true;
			LeanTweenManager.SharedInstance.LeanTweens("SETTINGS");
		}
		
		gui.DrawTexture(0f,0f,960,640,IMAGE_TYPE.TEXT_MAINMENU);
		
		gui.DrawTexture(171,39,646,63,IMAGE_TYPE.TEXT_CREDITSTEXT);
		gui.DrawTexture(350,143,266,475,IMAGE_TYPE.TEXT_QUADAREX);
		if(gui.Button(11,554,102,80,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE) || isBackKeyPressed ){
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			callonce=false;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
		}
	}
	
	/// <summary>
	/// Separate entry flag for the result screen, so it does not share callonce. Both exit buttons
	/// clear it, so the next result screen shows its ad again.
	/// </summary>
	bool calloncead;
	void GameDecision()
	{
		if(!calloncead){
			calloncead=true;
			IronSourceIntegration.SharedInstance.ShowInterstitialButtonClicked();
		}
		gui.DrawTexture(0f,0f,960f,640f,IMAGE_TYPE.TEX_BLACK);
		gui.DrawTexture(0f,0f,960f,640f,IMAGE_TYPE.TEX_BLACK);
		// isYouWin, set from outside this class, chooses between the win and lose art.
		if(isYouWin){
			gui.DrawTexture(0f,0f,943,583,IMAGE_TYPE.TEXT_YOUWIN);
		}else{
			gui.DrawTexture(0f,0f,942,583,IMAGE_TYPE.TEXT_YOULOSE);
		}

		
		if(gui.Button(300f,505,363,79,IMAGE_TYPE.BTN_MAINMENU_NORMAL,IMAGE_TYPE.BTN_MAINMENU_ACTIVE)){
			Time.timeScale=1f;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			calloncead=false;
			Application.LoadLevel ("MainMenu");
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
		if(gui.Button(300f,413,363,79,IMAGE_TYPE.BTN_RESTART_NORMAL,IMAGE_TYPE.BTN_RESTART_ACTIVE)){
			Time.timeScale=1f;
			calloncead=false;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, this.transform, false);
			// Restart reloads the active scene by name, then shows the loading overlay.
			Application.LoadLevel(Application.loadedLevelName);
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
		
		// Runs on every draw but writes only when the score beats the record. For example, with a
		// stored 40 and a score of 55, it writes 55; on the next draw, 55 < 55 is false and
		// nothing is written.
		if(PlayerPrefs.GetInt("highscore")<score){
			PlayerPrefs.SetInt("highscore",score);
		}
	
	}
}
