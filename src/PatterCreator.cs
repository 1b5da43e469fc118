using UnityEngine;

/// <summary>
/// Grows the track. Each pattern holds obstacles and a child named PatterPoint, so reaching the
/// point of one pattern places the next.
/// </summary>
public class PatterCreator : MonoBehaviour {

	private static PatterCreator _instance = null;

	public static PatterCreator SharedInstance{
		get
		{
			if (_instance==null)
			{
				_instance = FindObjectOfType(typeof(PatterCreator)) as PatterCreator;
			}
			return _instance;
		}
	}

	public GameObject[] patterns;
	public float distanceAhead = 20f;

	// Places a copy of a random pattern distanceAhead past the point, and an enemy with it.
	public void generateNewPattern(GameObject point){
		GameObject pattern = patterns[Random.Range(0, patterns.Length)];
		Instantiate(pattern, new Vector3(0, 0, point.transform.position.z + distanceAhead), pattern.transform.rotation);
		InGameController.SharedInstance.instatiateTheEnemy();
	}
}
