using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The screens' state machine. Each GAME_STATE has one registered handler, and GUIManager runs the
/// current state's handler on every GUI pass. previousState is the state before the last switch,
/// so a screen such as Help can go back to whichever screen opened it.
/// </summary>
public class GameStates {

	static Dictionary<GAME_STATE, CurrentState> states = new Dictionary<GAME_STATE, CurrentState>();
	public static GAME_STATE currentState;
	public static GAME_STATE previousState;

	public static void RegisterStates(GAME_STATE state, CurrentState action){
		states[state] = action;
	}

	public static void SetCurrent_State_TO(GAME_STATE state){
		previousState = currentState;
		currentState = state;
	}

	public static void RunCurrentState(){
		if(states.ContainsKey(currentState)){
			states[currentState]();
		}
	}
}
