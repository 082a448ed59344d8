/*
 * Resets the time scale and hides the cursor on start; LoadTitle loads the Intro_Cutscene scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;

public class Title_Intro : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		Cursor.visible = false;
	}
	
	void LoadTitle () {
		SceneManager.LoadScene("Intro_Cutscene");
	}
}
