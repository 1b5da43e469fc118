using UnityEngine;

/// <summary>
/// Moves the camera with the player: sideways with each lane change, and back on death.
/// </summary>
public class CameraManager : MonoBehaviour {

	private static CameraManager _instance = null;

	public static CameraManager SharedInstance{
		get
		{
			if (_instance==null)
			{
				_instance = FindObjectOfType(typeof(CameraManager)) as CameraManager;
			}
			return _instance;
		}
	}

	public float fallbackDistance = 3f;
	public float fallbackSpeed = 0.1f;

	public void MoveRight(){
		moveSideways(1f);
	}

	public void MoveLeft(){
		moveSideways(-1f);
	}

	// Steps sideways at the player's lane speed until the camera is behind the player's lane.
	void moveSideways(float direction){
		SeltavexWeltaraController player = SeltavexWeltaraController.SharedInstance;
		float gap = (player.transform.position.x - transform.position.x) * direction;
		if(gap > 0){
			transform.Translate(Vector3.right * direction * System.Math.Min(gap, player.leftrightmovingspeed), Space.World);
		}
	}

	// Called on every frame of the death: backs away until fallbackDistance further than the
	// follow distance from where the player died.
	public void fallback(){
		float stopAt = SeltavexWeltaraController.SharedInstance.deathposition - CameraFolllow.SharedInstance.distance - fallbackDistance;
		if(transform.position.z > stopAt){
			transform.Translate(-Vector3.forward * fallbackSpeed, Space.World);
		}
	}
}
