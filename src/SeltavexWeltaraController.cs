using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Seltavex weltara controller.
/// basically controlls player movement ad player even game play
/// </summary>
public class SeltavexWeltaraController : MonoBehaviour
{

    #region Singleton
    /// <summary>
    /// The shared instance.
    /// </summary>
    private static SeltavexWeltaraController _instance = null;

    #region Class Properties
    /// <summary>
    /// Gets the shared instance.
    /// var : SeltavexWeltaraController
    /// </summary>
    /// <value>The shared instance.</value>
    public static SeltavexWeltaraController SharedInstance
    {
        // The instance is looked up lazily. The first lookup is cached, and it returns null if no
        // such component is in the scene.
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(SeltavexWeltaraController)) as SeltavexWeltaraController;
            }
            return _instance;
        }
    }
    #endregion
    #endregion

    #region Player Movements

    public bool touchRight;
    public bool touchLeft;
    public bool touchDown;
    public bool touchUp;
    #endregion

    #region Player Lanes
    /// <summary>
    /// left lane
    /// object : gameobject
    /// </summary>
    public GameObject laneLeft;

    /// <summary>
    /// middle lane
    /// object : gameobject
    /// </summary>
    public GameObject middleLane;

    /// <summary>
    /// right lane.
    /// object : gameobject
    /// </summary>
    public GameObject laneRight;
    #endregion

    #region Private Declaration
    public float leftrightmovingspeed = 0.1f;

    /// <summary>
    /// Wich lane is player using
    /// var : Int
    /// </summary>
    int currentLane;

    /// <summary>
    /// Players components.
    /// object : animation
    /// </summary>
    public Animation playerAnimations;
    #endregion

    #region FSM Declaration
    // our delegates for the FSM
    public delegate void CurrentState();

    /// <summary>
    /// Current state of the player
    /// delecartion : delegate
    /// </summary>
    public CurrentState _currentState;

    #region States
    /// <summary>
    /// player current state
    /// var : _SELTAVEX_STATES
    /// </summary>
    public AKSHAYSTATES currentState;

    /// <summary>
    /// player Previous state
    /// var : _SELTAVEX_STATES
    /// </summary>
    public AKSHAYSTATES previousState;
    #endregion
    #endregion

    #region flow
    /// <summary>
    /// for animation.
    /// var : string.
    /// </summary>
    public string clipName;

    public bool changinglaneinProgress;

    /// <summary>
    /// enemy hit by player
    /// var : gameObject
    /// </summary>
    public GameObject currentlyHittedEnemy;
    #endregion

    #region MyRegion
    /// <summary>
    /// deathposition of player
    /// var : float
    /// </summary>
    public float deathposition;

    bool callonceAnimation;

    /// <summary>
    /// new position to observed
    /// var : float
    /// </summary>
    public float XpositionToMove;

    /// <summary>
    /// jumpling time
    /// var : Float
    /// </summary>
    float jumpingTime;

    /// <summary>
    /// sliding  time
    /// var : float
    /// </summary>
    float slidingTime;

    /// <summary>
    /// is player death
    /// var : bool
    /// </summary>
    public bool isDeath;


    /// <summary>
    /// This is reset to 1 on every state change before each state applies its own speed.
    /// </summary>
    public float animationSpeed;

    public bool iscameraMoving;
    #endregion

    public Texture2D enemy2Texture;

    public int lastTextUsed = 0;

    void Start()
    {
        currentLane = 1;
        animationSpeed = 1f;
        leftrightmovingspeed = 0.4f;
         setCurrentStateTo(AKSHAYSTATES.IDLE);
        callonceAnimation = false;

        isDeath = false;

        // The game starts paused. Running() ignores this flag, but tutorial steps and death set it
        // again.
        GameManager.SharedInstance.isGamePaused = true;

        // The "tutorial" key is absent only on the very first play. Then istutorialMode is set
        // true, which arms the tutorial triggers and the tutorial branches of the input code.
        // Every later play sets it false and plays normally.
        if (!PlayerPrefs.HasKey("tutorial"))
        {

            PlayerPrefs.SetInt("tutorial", 2);
            GameManager.SharedInstance.istutorialMode = true;
        }
        else
        {

            GameManager.SharedInstance.istutorialMode = false;
        }
    }

    void Update()
    {
        // Nothing runs while time is frozen. The win trigger sets timeScale to 0, so the player
        // stops completely after a win.
        if(Time.timeScale ==0)
        {
            return;
        }
        //FSM player states
        if (_currentState == null)
        {
            return;
        }
        // The active state method runs before input is read, so a state change made from input
        // takes effect on the next frame.
        _currentState();
   
     // A lane change, camera move or death blocks all input. Touch flags stay set until a later
     // frame can consume them, or until RUNNING clears them.
     if (Input.GetKeyDown(KeyCode.RightArrow) || touchRight)
            if (!changinglaneinProgress && !iscameraMoving && !isDeath) {
                print(currentLane+"---"+changinglaneinProgress);

                // Right lane changes only happen outside tutorial mode. In tutorial mode the touch
                // flag is left set.
                if(!GameManager.SharedInstance.istutorialMode)
                 {
                if (currentState == AKSHAYSTATES.RUNNING)
                    {
                        // Lanes are indexed 0 left, 1 middle, 2 right. Moving right from lane 2
                        // does nothing.
                        if (currentLane == 0)
                        {
                            currentLane = 1;
                            changinglaneinProgress = true;
                            XpositionToMove = middleLane.transform.position.x;
                            setCurrentStateTo(AKSHAYSTATES.MOVERIGHT);
                        }
                        else if (currentLane == 1)
                        {
                            currentLane = 2;
                            changinglaneinProgress = true;
                            XpositionToMove = laneRight.transform.position.x;
                            setCurrentStateTo(AKSHAYSTATES.MOVERIGHT);
                        }
                    }

                    touchRight = false;

                 }
            }

        if (Input.GetKeyDown(KeyCode.LeftArrow) || touchLeft)
        {
            if (!changinglaneinProgress && !iscameraMoving && !isDeath)
            {

                if (GameManager.SharedInstance.istutorialMode)
                {
                    if (currentState == AKSHAYSTATES.RUNNING)
                    {
                        // In tutorial mode, left only acts while step 1 is pending. That press
                        // clears the step and unpauses the game. changinglaneinProgress is not set
                        // on this path.
                        if ((GameManager.SharedInstance.tutorialNo == 1 && GameManager.SharedInstance.istutorial && !iscameraMoving))
                        {
                           
                                GameManager.SharedInstance.istutorial = false;
                            GameManager.SharedInstance.isGamePaused = false;
                            GameManager.SharedInstance.tutorialNo = 0;
                            if (currentLane == 1)
                            {
                                currentLane = 0;
                                 XpositionToMove = laneLeft.transform.position.x;
                                
                                if(currentState==AKSHAYSTATES.RUNNING)
                            {
                                setCurrentStateTo(AKSHAYSTATES.MOVELEFT);
                                }
                            }
                            else if (currentLane == 2)
                            {
                                currentLane = 1;
                                setCurrentStateTo(AKSHAYSTATES.MOVELEFT);
                                XpositionToMove = middleLane.transform.position.x;
                            }

                            
                           

                        }

                        touchLeft = false;

                    }

                }
                else
                 {
                if (currentState == AKSHAYSTATES.RUNNING)
                     {
                        if (currentLane == 1)
                        {
                            changinglaneinProgress = true;
                            currentLane = 0;
                            XpositionToMove = laneLeft.transform.position.x;

                            if(currentState==AKSHAYSTATES.RUNNING)
                               {
                                setCurrentStateTo(AKSHAYSTATES.MOVELEFT);
                            }

                         }
                        else if (currentLane == 2)
                        {
                            currentLane = 1;
                            changinglaneinProgress = true;
                            setCurrentStateTo(AKSHAYSTATES.MOVELEFT);
                            XpositionToMove = middleLane.transform.position.x;
                        }

                    touchLeft = false;
                    }

                 }

            }
       }

        if (Input.GetKeyDown(KeyCode.DownArrow) || touchDown)
        {
            if (!changinglaneinProgress && !iscameraMoving && !isDeath)
            {

                if(GameManager.SharedInstance.istutorialMode)
                {
                    // Step 3 is the last one. Clearing it also sets istutorialMode false, so all
                    // later input takes the normal branches.
                    if (GameManager.SharedInstance.tutorialNo==3 && GameManager.SharedInstance.istutorial)
                    {
                    GameManager.SharedInstance.istutorial = false;
                    GameManager.SharedInstance.isGamePaused = false;
                    GameManager.SharedInstance.tutorialNo = 0;
                    GameManager.SharedInstance.istutorialMode = false;
                    setCurrentStateTo(AKSHAYSTATES.SLIDING);
                    }

                    touchDown = false;
                }
                else
                {
                setCurrentStateTo(AKSHAYSTATES.SLIDING);
                touchDown = false;
                }
            }
        }


        if (Input.GetKeyDown(KeyCode.UpArrow) || touchUp)
        {
            if (!changinglaneinProgress && !iscameraMoving && !isDeath)
            {

                if (GameManager.SharedInstance.istutorialMode)
                {
                    // In tutorial mode, up acts only for pending step 2. Other up presses are
                    // consumed without effect.
                    if (GameManager.SharedInstance.tutorialNo == 2 && GameManager.SharedInstance.istutorial)
                    {
                    GameManager.SharedInstance.istutorial = false;
                    GameManager.SharedInstance.isGamePaused = false;
                    GameManager.SharedInstance.tutorialNo = 0;

                        setCurrentStateTo(AKSHAYSTATES.JUMP);
                    }

                    touchUp = false;
                }
                else
                {
                setCurrentStateTo(AKSHAYSTATES.JUMP);
                touchUp = false;
                }
            }
        }

    }

    #region FSM
    /// <summary>
    /// Sets the state of the given.
    /// method : void
    /// </summary>
    /// <param name="state">This function is to initilize all the necessary variems before player state. </param>
    public void setCurrentStateTo(AKSHAYSTATES state)
    {

        // Clearing slidingTime here means the enemy check only sees a slide window while actually
        // sliding.
        slidingTime = 0;
        previousState = currentState;
        currentState = state;
        animationSpeed = 1f;
        switch (currentState)
        {
            case AKSHAYSTATES.IDLE:

                _currentState = Idle;
                
                clipName="idle1";
                break;

            case AKSHAYSTATES.RUNNING:

                // Any taps buffered during a move, jump or slide are dropped on return to running.
                touchRight = false;
                touchLeft = false;
                touchDown = false;
                touchUp = false;
                _currentState = Running;
                 
                clipName = "run";
                break;

            case AKSHAYSTATES.MOVERIGHT:
             animationSpeed = 2f;
                _currentState = MoveRight;
                clipName ="jumpright";
                break;

            case AKSHAYSTATES.MOVELEFT:
               
                #region AnimatingPlayerCode
                animationSpeed = 2f;
                _currentState = MoveLeft;
                clipName = "jumpright";
                #endregion
                break;

            case AKSHAYSTATES.SLIDING:
                _currentState = Sliding;
                clipName = "sliding";
              
                break;

            case AKSHAYSTATES.JUMP:

                animationSpeed = 1.5f;
                _currentState = Jump;
                clipName = "jump";              
                break;

            case AKSHAYSTATES.DEATH:
                MySound.playSound(SOUND_CLIP.BODYHIT, transform, false);
                 GameManager.SharedInstance.isGamePaused = true;
                isDeath = true;
                animationSpeed = 2f;
                _currentState = Death;
                // The recorded z marks where Death() stops the knock-back.
                deathposition = transform.position.z;
                clipName = "death";
                // The lose decision is raised two seconds after death, which leaves time for the
                // death animation and knock-back.
                StartCoroutine(setyouwinaftersometime(false));
                break;
        }
        // Every state plays a clip, so clipName must name a clip on playerAnimations. MOVELEFT
        // reuses "jumpright".
        playerAnimations.Play(clipName);
        playerAnimations[clipName].speed = animationSpeed;

    }

    /// <summary>
    /// Idle state of thr player.
    /// method : void
    /// </summary>
    public void Idle()
    {
        // The run starts once loading has handed over to INGAME.
        if (GameStates.currentState == GAME_STATE.INGAME)
        {
            setCurrentStateTo(AKSHAYSTATES.RUNNING);
        }
    }

    /// <summary>
    /// Jump state of the player.
    /// method : void 
    /// </summary>
    public void Jump()
    {

        if (!isDeath)
        {
            transform.Translate(transform.forward * 0.4f, Space.Self);
        }

        jumpingTime = getcurrentTimeOfAnim("jump");
        // Jump and slide end when the clip stops playing. The clip plays at the speed set in
        // setCurrentStateTo, for example 1.5 times for a jump.
        if (!GetComponent<Animation>().isPlaying)
        {
            setCurrentStateTo(AKSHAYSTATES.RUNNING);
        }
   
    }

    private IEnumerator setyouwinaftersometime(bool isyouwin)
    {
        yield return new WaitForSeconds(2f);
        GameManager.SharedInstance.isYouWin = isyouwin;
        GameStates.SetCurrent_State_TO(GAME_STATE.GAMEDECISION);
    }
    /// <summary>
    /// Running state of player
    /// method : void
    /// </summary>
    public void Running()
    {
        // Forward motion stops while a tutorial step is waiting for its key, so the player holds
        // in place until the step is cleared.
        if (!isDeath&&!GameManager.SharedInstance.istutorial)
        {
            transform.Translate(transform.forward * 0.4f, Space.Self);
        }
        
    }
    /// <summary>
    /// Sliding state of the player
    /// method : void
    /// </summary>
    public void Sliding()
    {

        if (!isDeath)
        {
            transform.Translate(transform.forward * 0.4f, Space.Self);
        }
        slidingTime = getcurrentTimeOfAnim("sliding");
        // This is the same 0.12 to 0.5 window the enemy trigger checks. Inside it, the remembered
        // enemy is knocked over once per slide, and callonceAnimation blocks repeats until the
        // slide ends.
        if (slidingTime > 0.12f && slidingTime < 0.5f)
        {
            if (!callonceAnimation && currentlyHittedEnemy!=null)
           {
                callonceAnimation = true;
                if(currentlyHittedEnemy!=null)
                {
                currentlyHittedEnemy.GetComponent<RunningEnemy>().setCurrentStateTo(ENEMY_STATES.FALLINGFRONT);
                }
            }
        }
        if (!GetComponent<Animation>().isPlaying)
        {
            setCurrentStateTo(AKSHAYSTATES.RUNNING);
            // Reset after the state switch so the next slide can knock over an enemy again.
            callonceAnimation = false;
        }
    }

    /// <summary>
    /// Move right state
    /// method : Void
    /// </summary>
    public void MoveRight()
    {
        if (!isDeath)
        {
            transform.Translate(transform.forward * 0.4f, Space.Self);
        }
        // The sideways step is 0.4 world units per frame, set in Start(), and overrides the
        // inspector value.
        transform.Translate(Vector3.right * leftrightmovingspeed, Space.World);

        // Once the target x is reached or passed, the player snaps to it. A Lerp factor of 1 gives
        // exactly the target. Input unlocks at once, but running resumes only after the clip has
        // finished.
        if (transform.position.x >= XpositionToMove)
        {
             transform.position = Vector3.Lerp(transform.position ,new Vector3(XpositionToMove, transform.position.y, transform.position.z), 1f);
            changinglaneinProgress = false;

            if (!GetComponent<Animation>().isPlaying)
            {
                setCurrentStateTo(AKSHAYSTATES.RUNNING);
            }
        }
       // The camera is nudged every frame of the move, including frames after the snap while the
       // clip finishes.
       CameraManager.SharedInstance.MoveRight();
    }

    /// <summary>
    /// Move left state.
    /// method : void
    /// </summary>
    public void MoveLeft()
    {
     
        if (!isDeath)
        {
            transform.Translate(transform.forward * 0.4f, Space.Self);
        }
        transform.Translate(-Vector3.right * leftrightmovingspeed, Space.World);

        if (transform.position.x <= XpositionToMove)
        {
            transform.position = Vector3.Lerp(transform.position ,new Vector3(XpositionToMove, transform.position.y, transform.position.z), 1f);
            changinglaneinProgress = false;

            if (!GetComponent<Animation>().isPlaying)
            {
                setCurrentStateTo(AKSHAYSTATES.RUNNING);
            }
        }
        CameraManager.SharedInstance.MoveLeft();

    }

    /// <summary>
    /// Gets the current time of animation.
    /// method : float
    /// </summary>
    /// <returns>The context time of animation.</returns>
    /// <param name="_clipName">clipname  to be observed.</param>
    public float getcurrentTimeOfAnim(string _clipName)
    {
        return playerAnimations[_clipName].normalizedTime;
        
    }

    /// <summary>
    /// Death state of player
    /// method : void
    /// </summary>
    /// <returns>void</returns>
    public void Death()
    {
        CameraManager.SharedInstance.fallback();
        // The player is pushed back at lane speed until 4 units behind the death point. For
        // example, dying at z=100 stops the slide back near z=96, about 10 frames at 0.4.
        if (!(transform.position.z < deathposition - 4f))
        {
            transform.Translate(-Vector3.forward * leftrightmovingspeed, Space.World);
        }
    }

   

    #endregion

    #region TriggerCode
    /// <summary>
    /// raise event when object come on player
    /// </summary>
    /// <param name="gameObj">Game object.</param>
    public void OnTriggerEnter(Collider gameObj)
    {
        #region PatternSpawning

        if (gameObj.name == "PatterPoint")
        {
            // New track is spawned only when the pattern point is still ahead. This keeps a point
            // already passed from spawning again.
            if (gameObj.transform.position.z > transform.position.z)
            {
                PatterCreator.SharedInstance.generateNewPattern(gameObj.transform.gameObject);
            }
        }

        #endregion
        #region tutorial

        

        // The tutorial markers act only when tutorial mode is armed and the marker is still ahead
        // of the player. Each marker pauses the game and records which key step (1 left, 2 up, 3
        // down) will release it.
        if (gameObj.name == "tutorial1")
        {
            if (GameManager.SharedInstance.istutorialMode)
            {
                if (gameObj.transform.position.z > transform.position.z)
                {
                    GameManager.SharedInstance.isGamePaused = true;
                    GameManager.SharedInstance.istutorial = true;
                    GameManager.SharedInstance.tutorialNo = 1;
                }
            }
            
        }

        if (gameObj.name == "tutorial2")
        {
            if (GameManager.SharedInstance.istutorialMode)
            {
                if (gameObj.transform.position.z > transform.position.z)
                {
                    GameManager.SharedInstance.isGamePaused = true;
                    GameManager.SharedInstance.istutorial = true;
                    GameManager.SharedInstance.tutorialNo = 2;
                }
            }
        }

        if (gameObj.name == "tutorial3")
        {
            if (GameManager.SharedInstance.istutorialMode)
            {
                if (gameObj.transform.position.z > transform.position.z)
                {
                    GameManager.SharedInstance.isGamePaused = true;
                    GameManager.SharedInstance.istutorial = true;
                    GameManager.SharedInstance.tutorialNo = 3;
                }
            }
        }

        #endregion

        // The enemy code.
        if (gameObj.name.Contains("RunningEnemy"))
        {
                       
            currentlyHittedEnemy = gameObj.gameObject;
            // A running enemy kills the player unless the slide animation's normalized time is
            // between 0.12 and 0.5 at contact. slidingTime is reset to 0 on every state change, so
            // any state other than sliding counts as a hit. A dead player is not hit again.
            if(!isDeath && (slidingTime<0.12f||slidingTime>0.5f))
            {
                
                //SOUND_CLIP, Transform, boolean
                MySound.playSound(SOUND_CLIP.PUNCH, transform, false);
                setCurrentStateTo(AKSHAYSTATES.DEATH);
            }
            
        }


        #region youwincheck

        // A win is decided at once. The next level's flag is saved and time is frozen, so no later
        // trigger on this frame's path moves the player.
        if (gameObj.name.Contains("winPoint"))
        {
            //gamewin code
                    GameStates.SetCurrent_State_TO(GAME_STATE.GAMEDECISION);
                    PlayerPrefs.SetInt("level2unlocked", 3);

                    GameManager.SharedInstance.level2unlocked = true;
                    if (GameManager.SharedInstance.selectedLevelNo == 2)
                    {
                        PlayerPrefs.SetInt("level3unlocked", 3);
                        GameManager.SharedInstance.level3unlocked = true;
                    }
                    GameManager.SharedInstance.isYouWin = true;
                    GameManager.SharedInstance.isGamePaused = true;
                    Time.timeScale = 0;
            }

        #endregion

        #region Fail

        if (gameObj.name.Contains("Crate") || gameObj.name.Contains("Barrel")) {
            // Crates and barrels are survived only while jumping with the jump clip under 0.4 of
            // its normalized length. Later in the jump, or in any other state, the player dies.
            // jumpingTime keeps its last value after the jump ends, but the state check covers
            // that. A dead player does not die again.
            if (!isDeath && !(jumpingTime < 0.4f && currentState == AKSHAYSTATES.JUMP)) {
                setCurrentStateTo (AKSHAYSTATES.DEATH);
            }
        }

        // Spools and ramps kill in every state, including jump and slide.
        if(!isDeath && (gameObj.name.Contains("Spool")|| gameObj.name.Contains("Ramps")))
        {
            setCurrentStateTo(AKSHAYSTATES.DEATH);
        }

        #endregion


    }
    #endregion
}
