using UnityEngine;

/// <summary>
/// Holds the logo screen's moving objects, which stay inactive until the logo shows.
/// </summary>
public class MovingManager : MonoBehaviour {

	private static MovingManager _instance = null;

	public static MovingManager SharedInstance{
		get
		{
			if (_instance==null)
			{
				_instance = FindObjectOfType(typeof(MovingManager)) as MovingManager;
			}
			return _instance;
		}
	}

	public GameObject[] movingObjects;

	public void setallobjactive(){
		foreach(GameObject obj in movingObjects){
			obj.SetActive(true);
		}
	}
}
