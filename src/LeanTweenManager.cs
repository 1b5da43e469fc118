/*
 * Runs the slide-in and resize animations of GUI rectangles for each menu or game state.
 * LeanTweens rebuilds a 25-entry LTRect array of starting rectangles and then starts LeanTween
 * move or scale tweens on the entries the given state string selects. The array is public, so the
 * rects the tweens update can be read from outside, and every call resets all rects to their
 * starting places.
 */
using UnityEngine;
using System.Collections.Generic;
public class LeanTweenManager : MonoBehaviour {
	private static LeanTweenManager _instance = null;
	/// <summary>
	/// Finds the scene's LeanTweenManager on first read and caches it; the setter can replace the
	/// cache, and setting null makes the next read search again.
	/// </summary>
	public static LeanTweenManager SharedInstance{
		get
		{
			if (_instance==null)
			{
				_instance = FindObjectOfType(typeof(LeanTweenManager)) as LeanTweenManager;
				
			}
			return _instance;
		}
		set{
			_instance = value;
		}
	}
	[HideInInspector]
	public LTRect[] btnRect;
	private int setCurrentPosition;
	static Dictionary<string, int> oz;
	public void LeanTweens(string currentState){
		// A new array puts every rect back at its start, so repeating a state replays its
		// animation, for example MAINMENU slides its buttons up again from y 700.
		btnRect = new LTRect[25];
		// Entries 0 to 3 share one start and are pulled to stepped targets: x goes 584, 555, 527,
		// 500 as y goes 275, 356, 441, 531.
		btnRect[0] = new LTRect(584, 700, 364, 79);
		btnRect[1] = new LTRect(584, 700, 364, 79);
		btnRect[2] = new LTRect(584, 700, 364, 79);
		btnRect[3] = new LTRect(584, 700, 364, 79);
		// Starts with x at 1000 or -1000, or y at 800 or below zero, set the side each element
		// slides in from.
		btnRect[4] = new LTRect(1000, 50, 424, 124);
		btnRect[5] = new LTRect(-1000, 50, 408, 640);
		btnRect[6] = new LTRect(1000, 190, 563, 63);
		btnRect[7] = new LTRect(365, 800, 225, 392);
		btnRect[8] = new LTRect(1000, 189, 225, 392);
		btnRect[9] = new LTRect(-1000, 189, 225, 392);
		btnRect[10] = new LTRect(157, -92, 644, 64);
		btnRect[11] = new LTRect(365, 800, 363, 79);
		btnRect[12] = new LTRect(1000, 189, 363, 79);
		btnRect[13] = new LTRect(-1000, 189, 363, 79);
		btnRect[14] = new LTRect(257, -74, 424, 124);
		btnRect[15] = new LTRect(41, -74, 920, 63);
		btnRect[16] = new LTRect(257, -74, 424, 124);
		btnRect[17] = new LTRect(10, 800, 920, 63);
		btnRect[18] = new LTRect(1000, 292, 246, 86);
		btnRect[19] = new LTRect(-1000, 392, 246, 86);
		btnRect[20] = new LTRect(1000, 50, 424, 124);
		btnRect[21] = new LTRect(555, 640, 119, 75);
		btnRect[22] = new LTRect(-500, 0, 463, 640);
		btnRect[23] = new LTRect(480, 560, 75, 75);
		btnRect[24] = new LTRect(480, 560, 75, 75);
		// A state that matches no case starts no tween and leaves only the reset rects.
		switch (currentState) {
			case "LOGO":
				LeanTween.move(btnRect[22],new Vector2(0,0),0.2f).setEase(LeanTweenType.easeInOutBack).setDelay(0f); //Logo
				break;
			case "MAINMENU":
				// With 0.2 s moves and delays of 0.5, 0.6, 0.8 and 1 s, the first two buttons
				// overlap and the last two start as the one before ends.
				LeanTween.move(btnRect[0],new Vector2(584,275),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.5f);//Arcade
				LeanTween.move(btnRect[1],new Vector2(555,356),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.6f);//Training
				LeanTween.move(btnRect[2],new Vector2(527,441),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.8f);//Help
				LeanTween.move(btnRect[3],new Vector2(500,531),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(1f);//Quit
				LeanTween.move(btnRect[4],new Vector2(511,50),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.2f);//Logo Top
				LeanTween.move(btnRect[5],new Vector2(0,0),0.2f).setEase(LeanTweenType.easeInOutBack).setDelay(0.1f);//Kha Khiladi Logo Right Bottom
				LeanTween.move(btnRect[6],new Vector2(400,190),0.2f).setEase(LeanTweenType.easeInOutBack).setDelay(0.4f);//Kha Khiladi Logo Left Top
				break;
			case "HELP":
				LeanTween.move(btnRect[7],new Vector2(365,175),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.2f);//help menu
				LeanTween.move(btnRect[8],new Vector2(606,189),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.3f);//right arrow
				LeanTween.move(btnRect[9],new Vector2(127,189),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.4f);//left rarrow
				LeanTween.move(btnRect[10],new Vector2(157,92),0.2f).setEase(LeanTweenType.easeInOutBack).setDelay(0.1f);//back button
				break;
			case "LOADING":
				// no animation currently
				break;
			case "LEVELSELECTION":
				// Entries 11 to 13 start as 363 by 79 rects, while HELP sends the 225 by 392
				// entries 7 to 9 to the same targets.
				LeanTween.move(btnRect[11],new Vector2(365,175),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.2f);//help menu
				LeanTween.move(btnRect[12],new Vector2(606,189),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.3f);//right arrow
				LeanTween.move(btnRect[13],new Vector2(127,189),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.4f);//left rarrow
				LeanTween.move(btnRect[15],new Vector2(41,92),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.3f);//Top pannel
				break;
			case "SETTINGS":
				LeanTween.move(btnRect[16],new Vector2(257,49),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f);//Logo at Top one
				LeanTween.move(btnRect[17],new Vector2(10,188),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.3f);// Board
				LeanTween.move(btnRect[18],new Vector2(355,292),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.5f);// Sound Slider
				LeanTween.move(btnRect[19],new Vector2(355,392),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.7f);// Locking Slider
				break;
			case "INGAME":
				// Scale and move share a 0.7 s duration and 1.2 s delay, so size and position
				// change together; entry 11 goes from 363 by 79 at (365, 800) to 63 by 64 at (888,
				// 8).
				LeanTween.scale(btnRect[11],new Vector2(63,64),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);//Logo at Top one
				LeanTween.move(btnRect[11],new Vector2(888,8),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);//Logo at Top one
				LeanTween.scale(btnRect[12],new Vector2(295,64),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);// right ejector
				LeanTween.move(btnRect[12],new Vector2(2,568),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);//left ejector
				LeanTween.scale(btnRect[13],new Vector2(295,64),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);//boss point
				LeanTween.move(btnRect[13],new Vector2(660,568),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);//boss point
				LeanTween.scale(btnRect[14],new Vector2(205,118),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);//seltavex head
				LeanTween.move(btnRect[14],new Vector2(378,517),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);//seltavex head
				LeanTween.scale(btnRect[15],new Vector2(63,64),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);//pause button
				LeanTween.move(btnRect[15],new Vector2(2,3),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);//pause button
				break;
			case "ARCADE":
				LeanTween.move(btnRect[11],new Vector2(35,535),0.8f).setEase(LeanTweenType.easeOutExpo);//home button
				break;
			case "TRAINING":
				LeanTween.move(btnRect[11],new Vector2(35,535),0.8f).setEase(LeanTweenType.easeOutExpo);//home button
				break;
			case "PLAYERWIN":
				LeanTween.move(btnRect[15],new Vector2(75,45),0.5f).setEase(LeanTweenType.easeSpring);//home button
				// The 2.5 s delay and 0.1 s steps hold these three back well after entry 15's 0.5
				// s move has ended.
				LeanTween.move(btnRect[19],new Vector2(286,507),1.0f).setEase(LeanTweenType.easeOutElastic).setDelay(2.5f);//home button
				LeanTween.move(btnRect[20],new Vector2(423,507),1.0f).setEase(LeanTweenType.easeOutElastic).setDelay(2.6f);//home button
				LeanTween.move(btnRect[21],new Vector2(555,507),1.0f).setEase(LeanTweenType.easeOutElastic).setDelay(2.7f);//home button
				break;	
			case "SHOW_GRENADE":
				// Entry 22 starts at (-500, 0) and crosses in, while 23 and 24 spread out from
				// their shared start at (480, 560).
				LeanTween.move(btnRect[22],new Vector2(405,510),0.2f).setEase(LeanTweenType.easeOutCirc);//home button
				LeanTween.move(btnRect[23],new Vector2(480,470),0.2f).setEase(LeanTweenType.easeOutCirc);//home button
				LeanTween.move(btnRect[24],new Vector2(555,510),0.2f).setEase(LeanTweenType.easeOutCirc);//home button
				break;	
			case "HIDE_GRENADE":
				// Entry 24 gets no tween because the rebuilt array already placed it at (480,
				// 560), the point 22 and 23 return to.
				LeanTween.move(btnRect[22],new Vector2(480,560),0.2f).setEase(LeanTweenType.easeInCirc);//home button
				LeanTween.move(btnRect[23],new Vector2(480,560),0.2f).setEase(LeanTweenType.easeInCirc);//home button
				break;	
		}
	}
}
