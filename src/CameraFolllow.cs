using UnityEngine;

/// <summary>
/// Keeps the camera behind the running player at the distance the scene sets between them.
/// EndPoint marks the track's end.
/// </summary>
public class CameraFolllow : MonoBehaviour {

	private static CameraFolllow _instance = null;

	public static CameraFolllow SharedInstance{
		get
		{
			if (_instance==null)
			{
				_instance = FindObjectOfType(typeof(CameraFolllow)) as CameraFolllow;
			}
			return _instance;
		}
	}

	public GameObject EndPoint;
	public float distance;

	void Start () {
		distance = SeltavexWeltaraController.SharedInstance.transform.position.z - transform.position.z;
	}

	// After a death CameraManager.fallback moves the camera instead.
	void Update () {
		SeltavexWeltaraController player = SeltavexWeltaraController.SharedInstance;
		if(!player.isDeath){
			transform.position = new Vector3(transform.position.x, transform.position.y, player.transform.position.z - distance);
		}
	}
}
