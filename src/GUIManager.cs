using UnityEngine;

/// <summary>
/// Draws the screens. Each GUI pass runs the current state's handler, which draws through
/// DrawTexture and Button in the 960x640 space the screens are laid out in, scaled to the screen.
/// </summary>
public class GUIManager : MonoBehaviour {

	void OnGUI(){
		GameStates.RunCurrentState();
	}

	public void DrawTexture(float x, float y, float width, float height, IMAGE_TYPE id){
		GUI.DrawTexture(scaledRect(x, y, width, height), Images.getTexture(id));
	}

	// True on the pass in which the button is clicked; it shows the active image then.
	public bool Button(float x, float y, float width, float height, IMAGE_TYPE normal, IMAGE_TYPE active){
		GUIStyle style = new GUIStyle();
		style.normal.background = Images.getTexture(normal);
		style.active.background = Images.getTexture(active);
		return GUI.Button(scaledRect(x, y, width, height), "", style);
	}

	Rect scaledRect(float x, float y, float width, float height){
		float scaleX = Screen.width / 960f;
		float scaleY = Screen.height / 640f;
		return new Rect(x * scaleX, y * scaleY, width * scaleX, height * scaleY);
	}
}
