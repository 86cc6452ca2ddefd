/*
 * Drives the main menu and the level-select window. Escape either toggles a quit dialog or returns
 * to the menu. The play button starts an asynchronous scene load, which Update tracks on a slider
 * with cycling dots text. The sound buttons swap their icons, save the choice through
 * staticGameValues.soundChange and toggle this object's audio components.
 */
using UnityEngine;
using UnityEngine.UI;

public class menuButtonControScript : MonoBehaviour {

	public GameObject levelWindowCanvas;
	public GameObject menuWindowCanvas;

	public GameObject soundOn;
	public GameObject soundOff;
	public GameObject title;
	public GameObject quitDialog;

	public GameObject loadingDialog;
	public Slider loadingWindowSlider;

	AsyncOperation asyncLoadingOperation;

	public Text loadingText;
	int loadingIndex = 0;
	string[] loadingTextArr = {"Loading","Loading.","Loading..","Loading...","Loading...."};

	// Use this for initialization

	void Awake(){
		// Resets the time scale to normal, so frame timers such as soundBtnChangeAnim's advance.
		Time.timeScale = 1;
		AdMobCustom.instance.HideInterstitial ();
	}

	void Start () {
		// A stored value of 0 means muted, so the off icon is shown instead.
		if (staticGameValues.sound == 0) {
			soundOff.SetActive (true);
			soundOn.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {

			// On the menu, the first Escape opens the quit dialog and silences audio, and a second
			// Escape closes it again.
			if(menuWindowCanvas.activeSelf){
				if(quitDialog.activeSelf){
					NoQuitDialogBtnClick();
				}else{
					quitDialog.SetActive(true);
					GetComponent<AudioListener>().enabled = false;
					GetComponent<AudioSource>().enabled = false;
				}
			}else{
				backBtnLevelWindowClick();
			}

		}

		if (asyncLoadingOperation != null) {

			loadingWindowSlider.value = asyncLoadingOperation.progress;

			// loadingIndex steps 1, 2, 3, 4, then back to 0, so the dots change every frame while
			// loading.
			if(loadingIndex != 4){
				loadingIndex++;
				loadingText.text = loadingTextArr[loadingIndex];
			}else{
				loadingIndex = 0;
				loadingText.text = loadingTextArr[loadingIndex];
			}

		}

		
	}

	public void NoQuitDialogBtnClick(){
		quitDialog.SetActive(false);

		// Audio comes back only if the saved setting is on, so closing the dialog does not unmute
		// a muted game.
		if(staticGameValues.sound == 1){
			GetComponent<AudioListener>().enabled = true;
			GetComponent<AudioSource>().enabled = true;
		}
	}

	public void YesQuitDialogBtnClick(){
		Application.Quit ();
	}

	public void backBtnLevelWindowClick(){

		menuWindowCanvas.SetActive (true);
		levelWindowCanvas.SetActive (false);
		// Restarts the shared timer, so the sound button animates again for two seconds.
		soundBtnChangeAnim.time = 0;
	}

	public void playBtnLevelWindowClick(){

		// Only unlocked levels start; with unlockLevels 2, indices 0 and 1 qualify.
		if (ScrollRectSnap.selectedLevel < staticGameValues.unlockLevels) {

			PlayerPrefs.SetInt("selectedLevel", ScrollRectSnap.selectedLevel);
			
			loadingDialog.SetActive(true);
			levelWindowCanvas.SetActive (false);
			
			// Index n loads scene "Level-0" followed by n+1, so index 2 loads Level-03.
			switch (ScrollRectSnap.selectedLevel) {
			case 0:
				
				asyncLoadingOperation = Application.LoadLevelAsync ("Level-01");
				loadingWindowSlider.value = asyncLoadingOperation.progress;
				break;
			case 1:
				asyncLoadingOperation = Application.LoadLevelAsync ("Level-02");
				loadingWindowSlider.value = asyncLoadingOperation.progress;
				break;
			case 2:
				asyncLoadingOperation = Application.LoadLevelAsync ("Level-03");
				loadingWindowSlider.value = asyncLoadingOperation.progress;
				break;
			case 3:
				asyncLoadingOperation = Application.LoadLevelAsync ("Level-04");
				loadingWindowSlider.value = asyncLoadingOperation.progress;
				break;
			case 4:
				asyncLoadingOperation = Application.LoadLevelAsync ("Level-05");
				loadingWindowSlider.value = asyncLoadingOperation.progress;
				break;
			case 5:
				asyncLoadingOperation = Application.LoadLevelAsync ("Level-06");
				loadingWindowSlider.value = asyncLoadingOperation.progress;
				break;
			}

			AdsManager.SharedObject().HideBanner();
		}
	}

	public void playBtnMenuWindowClick(){
		levelWindowCanvas.SetActive(true);
		menuWindowCanvas.SetActive(false);
	}

	public void moreBtnMenuWindowClick(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Dordaza+Games&hl=en");
	}

	public void shareBtnMenuWindowClick(){
		SocialNetworks.ShareURL("City Cargo Transporter", "https://play.google.com/store/apps/details?id=com.dordaza.city.cargo.transporter&hl=en");
	}

	public void soundOnBtnMenuWindowClick(){
		soundOff.SetActive(true);
		soundOn.SetActive(false);
		
		// Saves 0 as muted before disabling the listener and source.
		staticGameValues.soundChange (0);
		
		GetComponent<AudioListener>().enabled = false;
		GetComponent<AudioSource>().enabled = false;
		
	}


	public void soundOffBtnMenuWindowClick(){
		soundOn.SetActive(true);
		soundOff.SetActive(false);
		
		// Saves 1 as sound on before enabling the listener and source.
		staticGameValues.soundChange (1);
		
		GetComponent<AudioListener>().enabled = true;
		GetComponent<AudioSource>().enabled = true;
		
	}





}
