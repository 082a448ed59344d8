using UnityEngine;
using UnityEngine.SceneManagement;

public class Intro_Cutscene : MonoBehaviour {

	public GameObject[] text;
	private bool canSkip;
	private bool skipped;
	public AudioClip intro1;
	public AudioClip intro2;
	public GameObject fade;

	// Camera Filters
	private int filterCamera;
	public CameraFilterPack_Color_Chromatic_Aberration filter1;
	public CameraFilterPack_TV_ARCADE filter2;
	public CameraFilterPack_TV_Distorted filter3;

	void Awake()
	{
		Data_Settings.Load ();
	}

	// Use this for initialization
	void Start () {

		// INITIAL STATES FOR TEXT, FADE, AND SKIP BUTTON
		canSkip = false;
		skipped = false;
		fade.SetActive (false);

		// THIS SHOULD INSTANTLY TURN OFF THE TEXT OBJECTS
		text [0].SetActive (false);
		text [1].SetActive (false);
		text [2].SetActive (false);
		text [3].SetActive (false);
		text [4].SetActive (false);
		text [5].SetActive (false);
		text [6].SetActive (false);
		text [7].SetActive (false);
		text [8].SetActive (false);
		text [9].SetActive (false);

		// SORTING LAYER FOR THE FIRST TEXT
		text [0].GetComponent<MeshRenderer>().sortingLayerName = "Default";
		text [0].GetComponent<MeshRenderer>().sortingOrder = 0;

		// CAMERA CONTROL - GETS FILTER TYPE
		filterCamera = Data_Settings.filter;
		AudioListener.volume = Data_Settings.volume; //VOLUME SET - MUST NEVER MUTE!!
		filterActive ();
	}
	
	// Update is called once per frame
	void Update () {
		// END INTRO CUTSCENE EARLY - FADE OUT - LOAD TITLE SCREEN
		if (canSkip == true && Input.GetButtonDown ("Submit")) {

			// NO TEXT SHOULD BE ON SCREEN WHILE FADING
			canSkip = false;
			skipped = true;
			fade.SetActive (true);

			// MUTE SCRIPT CUTSCENE
			gameObject.GetComponent<AudioSource> ().mute = true;

			// TEXT OFF EARLY - THIS SHOULD INSTANTLY TURN OFF THE TEXT OBJECTS
			text [0].SetActive (false);
			text [1].SetActive (false);
			text [2].SetActive (false);
			text [3].SetActive (false);
			text [4].SetActive (false);
			text [5].SetActive (false);
			text [6].SetActive (false);
			text [7].SetActive (false);
			text [8].SetActive (false);
			text [9].SetActive (false);

			// LOAD TITLE SCREEN - WAINTS FOR FADE OUT
			Invoke("LoadScene", 2.0f);

		}
	}

	void LoadScene () {
		/* LOADS TITLE SCREEN */
		SceneManager.LoadScene ("Title_Screen");
	}
	#region INTRO CURSCENE

	void IntroMusic1 () {
		/* MUSIC COMES ON */
		gameObject.GetComponent<AudioSource> ().PlayOneShot(intro1);
	}

	void IntroMusic2 () {
		/* MUSIC CONTINUES */
		gameObject.GetComponent<AudioSource> ().PlayOneShot(intro2);
	}

	#region TEXT LINES
	void Text0On () {
		/* TEXT TURNS ON - CAN BE SKIPPED */
		if (skipped == false) {
			text [0].SetActive (true);
			canSkip = true;
		}
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text0Off () { text[0].SetActive (false); }

	void Text1On () {
		/* TEXT TURNS ON - CANNOT BE SKIPPED */
		if (skipped == false) {
			text[1].SetActive (true);
		}
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text1Off () { text[1].SetActive (false); }

	void Text2On () {
		/* TEXT TURNS ON - CANNOT BE SKIPPED */
		if (skipped == false) {
			text[2].SetActive (true);
		}
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text2Off () { text[2].SetActive (false); }

	void Text3On () {
		/* TEXT TURNS ON - CANNOT BE SKIPPED */
		if (skipped == false) {
			text[3].SetActive (true);
		}
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text3Off () { text[3].SetActive (false); }

	void Text4On () {
		/* TEXT TURNS ON - CANNOT BE SKIPPED */
		if (skipped == false) {
			text[4].SetActive (true);
		}
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text4Off () { text[4].SetActive (false); }

	void Text5On () {
		/* TEXT TURNS ON - CANNOT BE SKIPPED */
		if (skipped == false) {
			text[5].SetActive (true);
		}
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text5Off () { text[5].SetActive (false); }

	void Text6On () {
		/* TEXT TURNS ON - CANNOT BE SKIPPED */
		if (skipped == false) {
			text[6].SetActive (true);
		}
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text6Off () { text[6].SetActive (false); }

	void Text7On () {
		/* TEXT TURNS ON - CANNOT BE SKIPPED */
		if (skipped == false) {
			text[7].SetActive (true);
		}
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text7Off () { text[7].SetActive (false); }

	void Text8On () {
		/* TEXT TURNS ON - CANNOT BE SKIPPED */
		if (skipped == false) {
			text[8].SetActive (true);
		}
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text8Off () { text[8].SetActive (false); }

	void Text9On () {
		/* TEXT TURNS ON - CANNOT BE SKIPPED */
		if (skipped == false) {
			text[9].SetActive (true);
		}
	}

	// LAST TEXT TURNS OFF
	void Text9Off () {
		/*TEXT OFF - CAN'T BE SKIPPED AFTER THIS POINT*/
		text[9].SetActive (false);
		canSkip = false;
	}
	#endregion
	#endregion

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
