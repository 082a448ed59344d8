using UnityEngine;
using UnityEngine.SceneManagement;

public class NewGameConfirm : MonoBehaviour {

	// CURRENT POSITIONING BOOLS
	public bool optionsSet;
	public int cursorPosition;

	// CURSOR
	public GameObject cursor;
	public Transform spotNo;
	public Transform spotYes;

	// CONTROLLER/KEYPAD - VISUAL POSITSIONING
	private bool buttonPressH;
	private bool buttonHoldH;
	private bool buttonPressDigitalH;
	private bool buttonHoldDigitalH;

	// Camera Filters
	private int filterCamera;
	public CameraFilterPack_Color_Chromatic_Aberration filter1;
	public CameraFilterPack_TV_ARCADE filter2;
	public CameraFilterPack_TV_Distorted filter3;

	// AUDIO
	public AudioClip cursorSFX; // CONFIRM CURSOR
	public AudioClip selectSFX; // SELECT CURSOR

	// Use this for initialization
	void Start () {
		// INITIAL STATES TO ALIGN UP
		optionsSet = false;
		cursorPosition = 0;
		// FILTERS
		filterCamera = Data_Settings.filter;

		// CURSOR INTIALL TURNED ON - TURNS OFF WHEN ONE IS SELCTED - WAITS FOR DELAY TO CHANGE SCENES
		cursor.GetComponent<SpriteRenderer>().enabled = true;
		filterActive();
		CursorUpdate();
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetButtonDown("Submit") && optionsSet == false) { 
			if (cursorPosition <= 0) {
				// No Go Back - Cancel and back to Title Screen
				optionsSet = true;
				cursor.GetComponent<SpriteRenderer>().enabled = false;
				gameObject.GetComponent<AudioSource> ().PlayOneShot(cursorSFX);
				Invoke("OptionsSelected", cursorSFX.length);
			} else if (cursorPosition >= 1) {
				// Yes Go Next - Go to Next Scene, World Map
				optionsSet = true;
				cursor.GetComponent<SpriteRenderer>().enabled = false;
				gameObject.GetComponent<AudioSource> ().PlayOneShot(cursorSFX);
				// NEW GAME SAVE RESET FOR NEW PLAYER
				Data_Settings.playerLivesSaved = 1;
				Data_Settings.stageSaved = 1;
				Data_Settings.starCount = 0;
				Data_Settings.powerUpCount = 0;
				Score_Controller.currentScoreTotal = 0;
				Data_Settings.extraLive1 = false; // NEW GAME SAVE RESET FOR NEW PLAYER
				Data_Settings.extraLive2 = false; // NEW GAME SAVE RESET FOR NEW PLAYER
				Data_Settings.extraLive3 = false; // NEW GAME SAVE RESET FOR NEW PLAYER
				Data_Settings.Save ();
				Invoke("OptionsSelected", cursorSFX.length);
			}

		}
		// ***************** KEYBOARD / DPAD MOVEMENT	
		if (Input.GetKeyDown(KeyCode.LeftArrow) && optionsSet == false && cursorPosition != 0) {
			cursorPosition = 0;
			gameObject.GetComponent<AudioSource> ().PlayOneShot(selectSFX);
			CursorUpdate();
		} else if (Input.GetKeyDown(KeyCode.RightArrow) && optionsSet == false && cursorPosition != 1) {
			cursorPosition = 1;
			gameObject.GetComponent<AudioSource> ().PlayOneShot(selectSFX);
			CursorUpdate();
		} 
		// HORIZONTAL CONTROL (ANALOG)
		if (Input.GetAxis ("Horizontal") < -0.1f && buttonPressH == false &&  optionsSet == false && cursorPosition != 0) {
			cursorPosition = 0;
			gameObject.GetComponent<AudioSource> ().PlayOneShot(selectSFX);
			CursorUpdate ();
		} else if (Input.GetAxis ("Horizontal") > 0.1f && buttonPressH == false && optionsSet == false && cursorPosition != 1) {
			cursorPosition = 1;
			gameObject.GetComponent<AudioSource> ().PlayOneShot(selectSFX);
			CursorUpdate ();
		}  else if (Input.GetAxis ("Horizontal") > -0.1f && Input.GetAxis ("Horizontal") < 0.1f && buttonHoldH == false) {
			buttonPressH = false;
			buttonHoldH = true;
			CursorUpdate ();
		}	

		// HORIZONTAL CONTROL (DIGITAL)
		if (Input.GetAxis ("Horizontal(D)") < 0f && buttonPressDigitalH == false &&  optionsSet == false && cursorPosition != 0) {
			cursorPosition = 0;
			gameObject.GetComponent<AudioSource> ().PlayOneShot(selectSFX);
			CursorUpdate ();
		} else if (Input.GetAxis ("Horizontal(D)") > 0f && buttonPressDigitalH == false && optionsSet == false && cursorPosition != 1) {
			cursorPosition = 1;
			gameObject.GetComponent<AudioSource> ().PlayOneShot(selectSFX);
			CursorUpdate ();
		}  else if (Input.GetAxis ("Horizontal(D)") == 0 && buttonHoldDigitalH == false) {
			buttonPressDigitalH = false;
			buttonHoldDigitalH = true;
			CursorUpdate ();
		}
	}

	void CursorUpdate () {
		if (cursorPosition <= 0) {
			// No Go Back - Cancel and back to Title Screen
			cursor.transform.position = spotNo.transform.position;
		} else if (cursorPosition >= 1) {
			// Yes Go Next - Go to Next Scene, World Map
			cursor.transform.position = spotYes.transform.position;
		}
	}

	void OptionsSelected () {
		// Start Options:
			// No Go Back - Cancel and back to Title Screen
			// Yes Go Next - Go to Next Scene, World Map
		if (cursorPosition <= 0) {
			// NO
			SceneManager.LoadSceneAsync ("Title_Screen");
		} else if (cursorPosition >= 1) {
			// YES
			SceneManager.LoadSceneAsync ("World_Map");
		} 
	}

	#region FILTER CONTROL
	void filterActive () {
		/* CAMERA FILTER CONTROLS */
		if (filterCamera <= 0) {
			/* NO FILTER */
			filter1.enabled = false;
			filter2.enabled = false;
			filter3.enabled = false;
		}
		else if (filterCamera == 1) {
			/* ORIGINAL RAVVA FILTER - Cool Blue */
			filter1.enabled = true;
			filter2.enabled = false;
			filter3.enabled = false;
		}
		else if (filterCamera == 2) {
			/* ARCADE MACHINE FILTER */
			filter1.enabled = false;
			filter2.enabled = true;
			filter3.enabled = false;
		}

		else if (filterCamera >= 3) {
			/* SUPERMERCADO FILTER */
			filter1.enabled = false;
			filter2.enabled = false;
			filter3.enabled = true;
		}
	}
	#endregion
}
