using UnityEngine;

/// <summary>
/// An enemy that runs down the track toward the player until a slide knocks it over.
/// </summary>
public class RunningEnemy : MonoBehaviour {

	public ENEMY_STATES currentState;
	// World units a second of game time, so it halts while time is frozen.
	public float runningSpeed = 6f;

	void Start () {
		setCurrentStateTo(ENEMY_STATES.RUN);
	}

	void Update () {
		if(currentState == ENEMY_STATES.RUN){
			transform.Translate(-Vector3.forward * runningSpeed * Time.deltaTime, Space.World);
		}
	}

	public void setCurrentStateTo(ENEMY_STATES state){
		currentState = state;
		switch(currentState){
			case ENEMY_STATES.RUN:
				GetComponent<Animation>().Play("run");
				break;
			case ENEMY_STATES.FALLINGFRONT:
				GetComponent<Animation>().Play("fallingfront");
				break;
		}
	}
}
