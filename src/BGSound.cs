using UnityEngine;

/// <summary>
/// Background music, on an AudioSource of its own whose clip is the music.
/// </summary>
public class BGSound : MonoBehaviour {

	private static BGSound _instance = null;

	public static BGSound SharedInstance{
		get
		{
			if (_instance==null)
			{
				_instance = FindObjectOfType(typeof(BGSound)) as BGSound;
			}
			return _instance;
		}
	}

	// Starts the music only while music is on, and not again while it already plays.
	public void PlayBgSound(){
		AudioSource source = GetComponent<AudioSource>();
		if(MySound.SharedInstance.musicON && !source.isPlaying){
			source.loop = true;
			source.Play();
		}
	}

	public void stopBgSound(){
		GetComponent<AudioSource>().Stop();
	}
}
