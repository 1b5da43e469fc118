/*
 * Spawns enemies ahead of the player. Start sets a per-level cap, and each instatiateTheEnemy call
 * counts a spawn and, under that cap, places one 65 to 74 units beyond the player's z unless that
 * passes the camera's end point.
 */
using UnityEngine;

public class InGameController : MonoBehaviour {
	
	private static InGameController _instance = null;
	
	public static InGameController SharedInstance{
		get
		{
			if (_instance==null)
			{
				_instance = FindObjectOfType(typeof(InGameController)) as InGameController;
			}
			return _instance;
		}
	}

	public GameObject enemy;
	public Texture2D enemyTexture;
	public int enemycount;
	public int totalenemycount;
	public int remainingcount;
	// Use this for initialization
	void Start () {
	if(Application.loadedLevelName == "Level3"){
			totalenemycount = 25;
		}
		else{
			totalenemycount = 20;
		}
	}
	
	public void instatiateTheEnemy(){
		enemycount++;
		// The count rises before the check, so with a cap of 20 at most 19 enemies appear, and
		// skipped spawns past the end point still count.
		if(enemycount < totalenemycount){
			Vector3 v = new Vector3(0, 0, SeltavexWeltaraController.SharedInstance.transform.position.z+Random.Range(65, 75));
			if(v.z < CameraFolllow.SharedInstance.EndPoint.transform.position.z){
				Instantiate(enemy, v, enemy.transform.rotation);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
