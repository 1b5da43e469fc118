using UnityEngine;

/// <summary>
/// Sound effects, played through this object's AudioSource, the one Settings mutes. The sound and
/// music switches are read from PlayerPrefs on waking and are on until first stored. clips is
/// indexed by SOUND_CLIP, so it keeps the enum's order.
/// </summary>
public class MySound : MonoBehaviour {

	private static MySound _instance = null;

	public static MySound SharedInstance{
		get
		{
			if (_instance==null)
			{
				_instance = FindObjectOfType(typeof(MySound)) as MySound;
			}
			return _instance;
		}
	}

	public AudioClip[] clips;
	public bool soundON;
	public bool musicON;

	void Awake () {
		soundON = !PlayerPrefs.HasKey("sound") || PlayerPrefs.GetInt("sound") == 1;
		musicON = !PlayerPrefs.HasKey("music") || PlayerPrefs.GetInt("music") == 1;
	}

	public void setSoundMode(bool isOn){
		PlayerPrefs.SetInt("sound", isOn ? 1 : 0);
	}

	public void setMusicMode(bool isOn){
		PlayerPrefs.SetInt("music", isOn ? 1 : 0);
	}

	public static void playSound(SOUND_CLIP clip, Transform from, bool loop){
		if(SharedInstance.soundON){
			AudioSource source = SharedInstance.GetComponent<AudioSource>();
			source.clip = SharedInstance.clips[(int)clip];
			source.loop = loop;
			source.Play();
		}
	}
}
