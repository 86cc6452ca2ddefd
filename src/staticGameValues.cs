/*
 * Keeps static settings loaded from PlayerPrefs in Awake, writing a default of 1 for a missing
 * key. It also matches this object's audio components to the sound flag.
 */
using UnityEngine;

public class staticGameValues : MonoBehaviour {

	public static int unlockLevels;
	public static int playingLevel;
	public static int sound=0;

	void Awake () {
		
		if (PlayerPrefs.HasKey ("unlockLevels")) {
			unlockLevels = PlayerPrefs.GetInt ("unlockLevels");
		} else {
			PlayerPrefs.SetInt("unlockLevels", 1);
			unlockLevels = 1;
		}

		if (PlayerPrefs.HasKey ("sound")) {

			sound = PlayerPrefs.GetInt ("sound");

			if(sound == 1){
				GetComponent<AudioListener>().enabled = true;
				GetComponent<AudioSource>().enabled = true;
			}else{
				GetComponent<AudioListener>().enabled = false;
				GetComponent<AudioSource>().enabled = false;
			}

		} else {
			PlayerPrefs.SetInt("sound", 1);
			sound = 1;
			GetComponent<AudioListener>().enabled = true;
			GetComponent<AudioSource>().enabled = true;
		}

		// Each wake restarts the sound-button animation timer.
		soundBtnChangeAnim.time = 0;

	}
	
	void Start () {
		
	}

	/// <summary>
	/// Updates only the field and PlayerPrefs; callers toggle the audio components themselves.
	/// </summary>
	public static void soundChange(int s)
	{
		sound = s;
		PlayerPrefs.SetInt("sound",sound);
	}
}
