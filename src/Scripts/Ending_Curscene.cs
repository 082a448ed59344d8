using UnityEngine;
using UnityEngine.SceneManagement;
using Steamworks;

public class Ending_Curscene : MonoBehaviour {

	public GameObject[] text;
	public AudioClip intro;
	public AudioClip credits;
	public GameObject fade;
	public GameObject highscore;
	
	// Camera Filters
	private int filterCamera;
	public CameraFilterPack_Color_Chromatic_Aberration filter1;
	public CameraFilterPack_TV_ARCADE filter2;
	public CameraFilterPack_TV_Distorted filter3;

	void Awake() {
		// SETS TIME SCALE TO NORMAL SPEED - NO VARIANT SPEED
		Time.timeScale = 1f;
	}

	// Use this for initialization
	void Start () {

		// ALL TEXTS HIDE - TEXTS APPEAR IN ORDER ON TIMER
		HideScores ();

		// SHOW CURRENT SCORE TOTAL
		highscore.GetComponent<TextMesh>().text = "SCORE: " + Score_Controller.currentScoreTotal.ToString("0000000");

		// CHANGE COLOR OF SCORE DEPENDING ON PLAYER SETTING - KIDS MODE OR MASTER MODE
		if (Data_Settings.kidsMode == true && Data_Settings.masterMode == false) {
			highscore.GetComponent<TextMesh>().color = Color.gray;
		} else if (Data_Settings.kidsMode == false && Data_Settings.masterMode == false) {
			highscore.GetComponent<TextMesh>().color = Color.white;
		} else if (Data_Settings.kidsMode == false && Data_Settings.masterMode == true) {
			highscore.GetComponent<TextMesh>().color = Color.red;
		}

		// RESET OF SAVED DATA - LIVES, STAGE, STARS AND POWER UPS
		Data_Settings.playerLivesSaved = 1;
		Data_Settings.stageSaved = -1;
		Data_Settings.starCount = 0;
		Data_Settings.powerUpCount = 0;
		Data_Settings.Save ();

		// THIS SHOULD INSTANTLY TURN OFF THE FADE OBJECT
		fade.SetActive (false);

		// UNMUTE AUDIO FOR CURSCENE
		if (gameObject.GetComponent<AudioSource> ().mute == true ) {
			gameObject.GetComponent<AudioSource> ().mute = false;
		}

		// THIS SHOULD INSTANTLY TURN OFF THE TEXT OBJECTS
		text [0].SetActive (false);
		text [1].SetActive (false);
		text [2].SetActive (false);
		text [3].SetActive (false);
		text [4].SetActive (false);
		text [5].SetActive (false);
		text [6].SetActive (false);

		// SORTING LAYER FOR THE FIRST TEXT
		text [0].GetComponent<MeshRenderer>().sortingLayerName = "Default";
		text [0].GetComponent<MeshRenderer>().sortingOrder = 0;

		// CAMERA CONTROL - GETS FILTER TYPE
		filterCamera = Data_Settings.filter;
		filterActive ();

		// STEAM ACHIEVEMENTS
		if (Data_Settings.kidsMode == false) {
			SteamUserStats.SetAchievement("RAVVA_ACH_4");
			SteamUserStats.StoreStats();
		}

		// STEAM ACHIEVEMENTS
		if (Data_Settings.masterMode == true) {
			SteamUserStats.SetAchievement("RAVVA_ACH_14");
			SteamUserStats.StoreStats();
		}
	}

	void LoadScene () {
		/* LOADS TITLE SCREEN */
		SceneManager.LoadScene ("Title_Screen");
	}
	#region ENDING CURSCENE

	void IntroMusic () {
		/* MUSIC COMES ON */
		gameObject.GetComponent<AudioSource> ().PlayOneShot(intro);
	}

	void Text0On () {
		/* TEXT TURNS ON */
		text[0].SetActive (true);
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text0Off () { text[0].SetActive (false); }

	void Text1On () {
		/* TEXT TURNS ON */
		text[1].SetActive (true);
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text1Off () { text[1].SetActive (false); }

	void Text2On () {
		/* TEXT TURNS ON */
		text[2].SetActive (true);
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text2Off () { text[2].SetActive (false); }

	void Text3On () {
		/* TEXT TURNS ON */
		text[3].SetActive (true);
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text3Off () { text[3].SetActive (false); }

	void Text4On () {
		/* TEXT TURNS ON */
		text[4].SetActive (true);
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text4Off () { text[4].SetActive (false); }

	void Text5On () {
		/* TEXT TURNS ON */
		text[5].SetActive (true);
	}

	// TEXT TURNS OFF AND IS REPLACED BY NEXT ONE ON ORDER
	void Text5Off () { text[5].SetActive (false); }

	void Text6On () {
		/* TEXT TURNS ON */
		text[6].SetActive (true);
	}

	// LAST TEXT TURNS OFF
	void Text6Off () { text[6].SetActive (false); }

	// SHOW FINAL SCORE AT END - ONLY CALLED TO PLAY AT END
	void ShowScores () {
		/* SHOW SCORE */
		highscore.SetActive (true);

		// STEAM ACHIEVEMENTS
		if (Data_Settings.kidsMode == false) {
			if (Score_Controller.currentScoreTotal > 300000) {
				SteamUserStats.SetAchievement("RAVVA_ACH_10");
				SteamUserStats.StoreStats();
			}

			if (Score_Controller.currentScoreTotal >= 500000) {
				SteamUserStats.SetAchievement("RAVVA_ACH_11");
				SteamUserStats.StoreStats();
			}
		}

	}

	// INTIAL CALL TO BEGIN ENDING CUTSCENE - HIDE SCORE
	void HideScores () { highscore.SetActive (false); }

	// CREDITS SONG PLAYS
	void CreditsSong () {
		/* CREDITS MUSIC COMES ON */
		gameObject.GetComponent<AudioSource> ().PlayOneShot(credits);
	}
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
