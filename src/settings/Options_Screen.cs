/*
 * Runs an options menu with four rows: a volume step from 0 to 10, a filter number from 0 to 3, a
 * difficulty mode from 0 to 2, and a final row that confirms and leaves. Start reads the current
 * values from Data_Settings. Update then either moves optionsLine or changes the selected row's
 * value, from keyboard keys and from analog or digital controller axes. Every change is followed
 * by OptionsUpdate, which recolors the row labels, and ValuesUpdate, which refreshes text, camera
 * filters and settings. On confirm, volume and filter are stored, Data_Settings.Save is called and
 * the Title_Screen scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;

public class Options_Screen : MonoBehaviour {
	/// <summary>
	/// Selected row, kept within 0 to 3 by the bounds checks in Update: 0 is volume, 1 is filter, 2
	/// is mode and 3 is confirm.
	/// </summary>
	public int optionsLine;
	/// <summary>
	/// Set once confirm fires. Every branch that moves the row or changes a value requires it to be
	/// false, so input in the frames before the scene switch is ignored.
	/// </summary>
	bool optionsSet;
	public float volume;
	/// <summary>
	/// Volume in tenths, 0 to 10; ValuesUpdate turns it into the float volume, so 7 gives 0.7.
	/// </summary>
	public int intVolume;
	/// <summary>
	/// 0 turns all three camera filters off; 1, 2 or 3 enables filter1, filter2 or filter3 alone.
	/// </summary>
	public int filter;
	/// <summary>
	/// 0 is kids, 1 is normal and 2 is master; Start and ValuesUpdate map it to and from the two
	/// Data_Settings flags.
	/// </summary>
	int modeSelect;
	/// <summary>
	/// Both update methods index these arrays directly and need a TextMesh on each entry, so
	/// options must hold at least four entries and values at least three.
	/// </summary>
	public GameObject[] options;
	public GameObject[] values;
	public GameObject masterModeWarning;
	public CameraFilterPack_Color_Chromatic_Aberration filter1;
	public CameraFilterPack_TV_ARCADE filter2;
	public CameraFilterPack_TV_Distorted filter3;

	/// <summary>
	/// Latches for the analog axes. A tilt past 0.1 takes one step and sets the Press flag, which
	/// blocks further steps until the axis returns inside the dead zone. There the Hold flag keeps
	/// the reset branch from rerunning every frame. The H pair is shared by the volume, filter and
	/// mode rows.
	/// </summary>
	bool buttonPressV;
	bool buttonHoldV;
	bool buttonPressH;
	bool buttonHoldH;
	// Digital
	bool buttonPressDigitalV;
	/// <summary>
	/// Same latching for the digital axes, except that release needs the axis to read exactly zero.
	/// </summary>
	bool buttonHoldDigitalV;
	bool buttonPressDigitalH;
	bool buttonHoldDigitalH;
	
	public AudioClip cursorSFX;
	
	// Use this for initialization
	void Start () {
		// Time.timeScale is set to 1 on entry so this scene runs at normal speed whatever scale
		// was in effect before.
		Time.timeScale = 1;
		// Maps the stored float back to a step by exact comparison with each tenth. Anything at or
		// below 0 gives 0 and anything at or above 1 gives 10; a value matching none of these
		// leaves intVolume as it was.
		if(Data_Settings.volume <= 0.0f){
			intVolume = 0;
		}
		else if(Data_Settings.volume == 0.1f){
			intVolume = 1;
		}
		else if(Data_Settings.volume == 0.2f){
			intVolume = 2;
		}
		else if(Data_Settings.volume == 0.3f){
			intVolume = 3;
		}
		else if(Data_Settings.volume == 0.4f){
			intVolume = 4;
		}
		else if(Data_Settings.volume == 0.5f){
			intVolume = 5;
		}
		else if(Data_Settings.volume == 0.6f){
			intVolume = 6;
		}
		else if(Data_Settings.volume == 0.7f){
			intVolume = 7;
		}
		else if(Data_Settings.volume == 0.8f){
			intVolume = 8;
		}
		else if(Data_Settings.volume == 0.9f){
			intVolume = 9;
		}
		else if(Data_Settings.volume >= 1.0f){
			intVolume = 10;
		}
		volume = Data_Settings.volume;
		
		filter = Data_Settings.filter;
		
		// Kids without master gives 0, neither flag gives 1, master without kids gives 2; both
		// flags set falls to the else and shows as normal.
		if(Data_Settings.kidsMode == true && Data_Settings.masterMode == false){
			modeSelect = 0;
		}
		else if(Data_Settings.kidsMode == false && Data_Settings.masterMode == false){
			modeSelect = 1;
		}
		else if(Data_Settings.kidsMode == false && Data_Settings.masterMode == true){
			modeSelect = 2;
		}
		else{
			modeSelect = 1;
		}
		
		optionsLine = 0;
		optionsSet = false;
		
		// Both refresh calls run once so labels, filters and settings match the loaded values from
		// the first frame.
		OptionsUpdate();
		ValuesUpdate();
	}
	
	// Update is called once per frame
	void Update () {
		// -- KEYBOARD --
		if(Input.GetKeyDown(KeyCode.UpArrow) == true && optionsLine >= 1 && optionsSet == false){
			optionsLine--;
			GetComponent<AudioSource>().PlayOneShot(cursorSFX);
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetKeyDown(KeyCode.DownArrow) == true && optionsLine <= 2 && optionsSet == false){
			optionsLine++;
			GetComponent<AudioSource>().PlayOneShot(cursorSFX);
			OptionsUpdate();
			ValuesUpdate();
		}
		// -- CONTROLLER V AXIS --
		if(Input.GetAxis("Vertical") < -0.1f && buttonPressV == false && optionsLine >= 1 && optionsSet == false){
			buttonPressV = true;
			buttonHoldV = false;
			optionsLine--;
			GetComponent<AudioSource>().PlayOneShot(cursorSFX);
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Vertical") > 0.1f && buttonPressV == false && optionsLine <= 2 && optionsSet == false){
			buttonPressV = true;
			buttonHoldV = false;
			optionsLine++;
			GetComponent<AudioSource>().PlayOneShot(cursorSFX);
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Vertical") > -0.1f && Input.GetAxis("Vertical") < 0.1f && buttonHoldV == false){
			buttonPressV = false;
			buttonHoldV = true;
			OptionsUpdate();
			ValuesUpdate();
		}
		// -- CONTROLLER V DIGITAL --
		if(Input.GetAxis("Vertical(D)") < -0.1f && buttonPressDigitalV == false && optionsLine >= 1 && optionsSet == false){
			buttonPressDigitalV = true;
			buttonHoldDigitalV = false;
			optionsLine--;
			GetComponent<AudioSource>().PlayOneShot(cursorSFX);
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Vertical(D)") > 0.1f && buttonPressDigitalV == false && optionsLine <= 2 && optionsSet == false){
			buttonPressDigitalV = true;
			buttonHoldDigitalV = false;
			optionsLine++;
			GetComponent<AudioSource>().PlayOneShot(cursorSFX);
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Vertical(D)") == 0.0f && buttonHoldDigitalV == false){
			buttonPressDigitalV = false;
			buttonHoldDigitalV = true;
			OptionsUpdate();
			ValuesUpdate();
		}
		// -- KEYBOARD CURSOR --
		if(Input.GetKeyDown(KeyCode.LeftArrow) == true && optionsLine <= 0 && intVolume >= 1 && optionsSet == false){
			intVolume--;
			GetComponent<AudioSource>().PlayOneShot(cursorSFX);
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetKeyDown(KeyCode.RightArrow) == true && optionsLine <= 0 && intVolume <= 9 && optionsSet == false){
			intVolume++;
			GetComponent<AudioSource>().PlayOneShot(cursorSFX);
			OptionsUpdate();
			ValuesUpdate();
		}
		// -- CONTROLLER H AXIS CURSOR --
		if(Input.GetAxis("Horizontal") > 0.1f && buttonPressH == false && optionsLine <= 0 && intVolume <= 9 && optionsSet == false){
			buttonPressH = true;
			buttonHoldH = false;
			intVolume++;
			GetComponent<AudioSource>().PlayOneShot(cursorSFX);
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Horizontal") < -0.1f && buttonPressH == false && optionsLine <= 0 && intVolume >= 1 && optionsSet == false){
			buttonPressH = true;
			buttonHoldH = false;
			intVolume--;
			GetComponent<AudioSource>().PlayOneShot(cursorSFX);
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Horizontal") > -0.1f && Input.GetAxis("Horizontal") < 0.1f && optionsLine <= 0 && buttonHoldH == false){
			buttonPressH = false;
			buttonHoldH = true;
			OptionsUpdate();
			ValuesUpdate();
		}
		// -- CONTROLLER H DIGITAL CURSOR --
		if(Input.GetAxis("Horizontal(D)") > 0.0f && buttonPressDigitalH == false && optionsLine <= 0 && intVolume <= 9 && optionsSet == false){
			buttonPressDigitalH = true;
			buttonHoldDigitalH = false;
			intVolume++;
			GetComponent<AudioSource>().PlayOneShot(cursorSFX);
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Horizontal(D)") < 0.0f && buttonPressDigitalH == false && optionsLine <= 0 && intVolume >= 1 && optionsSet == false){
			buttonPressDigitalH = true;
			buttonHoldDigitalH = false;
			intVolume--;
			GetComponent<AudioSource>().PlayOneShot(cursorSFX);
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Horizontal(D)") == 0.0f && optionsLine <= 0 && buttonHoldDigitalH == false){
			buttonPressDigitalH = false;
			buttonHoldDigitalH = true;
			OptionsUpdate();
			ValuesUpdate();
		}
		// -- KEYBOARD FILTER --
		if(Input.GetKeyDown(KeyCode.LeftArrow) == true && optionsLine == 1 && filter >= 1 && optionsSet == false){
			filter--;
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetKeyDown(KeyCode.RightArrow) == true && optionsLine == 1 && filter <= 2 && optionsSet == false){
			filter++;
			OptionsUpdate();
			ValuesUpdate();
		}
		// -- CONTROLLER H AXIS FILTER --
		if(Input.GetAxis("Horizontal") > 0.1f && buttonPressH == false && optionsLine == 1 && filter <= 2 && optionsSet == false){
			buttonPressH = true;
			buttonHoldH = false;
			filter++;
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Horizontal") < -0.1f && buttonPressH == false && optionsLine == 1 && filter >= 1 && optionsSet == false){
			buttonPressH = true;
			buttonHoldH = false;
			filter--;
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Horizontal") > -0.1f && Input.GetAxis("Horizontal") < 0.1f && optionsLine == 1 && buttonHoldH == false){
			buttonPressH = false;
			buttonHoldH = true;
			OptionsUpdate();
			ValuesUpdate();
		}
		// -- CONTROLLER H DIGITAL FILTER --
		if(Input.GetAxis("Horizontal(D)") > 0.0f && buttonPressDigitalH == false && optionsLine == 1 && filter <= 2 && optionsSet == false){
			buttonPressDigitalH = true;
			buttonHoldDigitalH = false;
			filter++;
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Horizontal(D)") < 0.0f && buttonPressDigitalH == false && optionsLine == 1 && filter >= 1 && optionsSet == false){
			buttonPressDigitalH = true;
			buttonHoldDigitalH = false;
			filter--;
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Horizontal(D)") == 0.0f && optionsLine == 1 && buttonHoldDigitalH == false){
			buttonPressDigitalH = false;
			buttonHoldDigitalH = true;
			OptionsUpdate();
			ValuesUpdate();
		}
		// -- KEYBOARD MODE --
		if(Input.GetKeyDown(KeyCode.LeftArrow) == true && optionsLine == 2 && modeSelect >= 1 && optionsSet == false){
			modeSelect--;
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetKeyDown(KeyCode.RightArrow) == true && optionsLine == 2 && modeSelect <= 1 && optionsSet == false){
			modeSelect++;
			OptionsUpdate();
			ValuesUpdate();
		}
		// -- CONTROLLER H AXIS MODE --
		if(Input.GetAxis("Horizontal") > 0.1f && buttonPressH == false && optionsLine == 2 && modeSelect <= 1 && optionsSet == false){
			buttonPressH = true;
			buttonHoldH = false;
			modeSelect++;
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Horizontal") < -0.1f && buttonPressH == false && optionsLine == 2 && modeSelect >= 1 && optionsSet == false){
			buttonPressH = true;
			buttonHoldH = false;
			modeSelect--;
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Horizontal") > -0.1f && Input.GetAxis("Horizontal") < 0.1f && optionsLine == 2 && buttonHoldH == false){
			buttonPressH = false;
			buttonHoldH = true;
			OptionsUpdate();
			ValuesUpdate();
		}
		// -- CONTROLLER H DIGITAL MODE --
		if(Input.GetAxis("Horizontal(D)") > 0.0f && buttonPressDigitalH == false && optionsLine == 2 && modeSelect <= 1 && optionsSet == false){
			buttonPressDigitalH = true;
			buttonHoldDigitalH = false;
			modeSelect++;
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Horizontal(D)") < 0.0f && buttonPressDigitalH == false && optionsLine == 2 && modeSelect >= 1 && optionsSet == false){
			buttonPressDigitalH = true;
			buttonHoldDigitalH = false;
			modeSelect--;
			OptionsUpdate();
			ValuesUpdate();
		}
		else if(Input.GetAxis("Horizontal(D)") == 0.0f && optionsLine == 2 && buttonHoldDigitalH == false){
			buttonPressDigitalH = false;
			buttonHoldDigitalH = true;
			OptionsUpdate();
			ValuesUpdate();
		}

		// Confirm works only on row 3, with any of the three buttons. Mode flags are not copied
		// here because ValuesUpdate has already written them to Data_Settings.
		if((Input.GetButtonDown("Submit") && optionsLine >= 3 && optionsSet == false) || (Input.GetButtonDown("Jump") && optionsLine >= 3 && optionsSet == false) || (Input.GetButtonDown("(Alt)Jump") && optionsLine >= 3 && optionsSet == false)){
			optionsSet = true;
			Data_Settings.volume = volume;
			Data_Settings.filter = filter;
			Data_Settings.Save();
			SceneManager.LoadScene("Title_Screen");
		}
	}
	
	/// <summary>
	/// Highlights the current row's label: green for volume and filter, yellow for mode, red for
	/// confirm, with the other three set to white.
	/// </summary>
	void OptionsUpdate(){
		if(optionsLine <= 0){
			options[0].GetComponent<TextMesh>().color = Color.green;
			options[1].GetComponent<TextMesh>().color = Color.white;
			options[2].GetComponent<TextMesh>().color = Color.white;
			options[3].GetComponent<TextMesh>().color = Color.white;
		}
		else if(optionsLine == 1){
			options[0].GetComponent<TextMesh>().color = Color.white;
			options[1].GetComponent<TextMesh>().color = Color.green;
			options[2].GetComponent<TextMesh>().color = Color.white;
			options[3].GetComponent<TextMesh>().color = Color.white;
		}
		else if(optionsLine == 2){
			options[0].GetComponent<TextMesh>().color = Color.white;
			options[1].GetComponent<TextMesh>().color = Color.white;
			options[2].GetComponent<TextMesh>().color = Color.yellow;
			options[3].GetComponent<TextMesh>().color = Color.white;
		}
		else if(optionsLine >= 3){
			options[0].GetComponent<TextMesh>().color = Color.white;
			options[1].GetComponent<TextMesh>().color = Color.white;
			options[2].GetComponent<TextMesh>().color = Color.white;
			options[3].GetComponent<TextMesh>().color = Color.red;
		}
	}
	
	void ValuesUpdate(){
		// Step to float, one tenth per step. For example, intVolume 3 gives 0.3, and the label
		// reads "- 0.3 -" through the "0.0" format.
		if(intVolume <= 0){
			volume = 0;
		}
		else if(intVolume == 1){
			volume = 0.1f;
		}
		else if(intVolume == 2){
			volume = 0.2f;
		}
		else if(intVolume == 3){
			volume = 0.3f;
		}
		else if(intVolume == 4){
			volume = 0.4f;
		}
		else if(intVolume == 5){
			volume = 0.5f;
		}
		else if(intVolume == 6){
			volume = 0.6f;
		}
		else if(intVolume == 7){
			volume = 0.7f;
		}
		else if(intVolume == 8){
			volume = 0.8f;
		}
		else if(intVolume == 9){
			volume = 0.9f;
		}
		else if(intVolume >= 10){
			volume = 1;
		}
		
		values[0].GetComponent<TextMesh>().text = "- " + volume.ToString("0.0") + " -";
		values[1].GetComponent<TextMesh>().text = "- " + filter + " -";
		
		// One filter component is enabled for 1 to 3 and none for 0, so the camera shows the
		// choice at once.
		if(filter <= 0){
			filter1.enabled = false;
			filter2.enabled = false;
			filter3.enabled = false;
		}
		else if(filter == 1){
			filter1.enabled = true;
			filter2.enabled = false;
			filter3.enabled = false;
		}
		else if(filter == 2){
			filter1.enabled = false;
			filter2.enabled = true;
			filter3.enabled = false;
		}
		else if(filter >= 3){
			filter1.enabled = false;
			filter2.enabled = false;
			filter3.enabled = true;
		}
		
		// The arrow marks show which directions are still open: kids shows only a right arrow and
		// master only a left one.
		if(modeSelect <= 0){
			values[2].GetComponent<TextMesh>().text = "- KIDS >";
			values[2].GetComponent<TextMesh>().color = Color.gray;
		}	
		else if(modeSelect == 1){
			values[2].GetComponent<TextMesh>().text = "< NORMAL >";
			values[2].GetComponent<TextMesh>().color = Color.white;
		}
		else if(modeSelect >= 2){
			values[2].GetComponent<TextMesh>().text = "< MASTER -";
			values[2].GetComponent<TextMesh>().color = Color.red;
		}
		
		// Volume is pushed to Data_Settings and AudioListener.volume on every call, so changes are
		// heard while browsing, before confirm saves them.
		Data_Settings.volume = volume;
		AudioListener.volume = Data_Settings.volume;
		if(modeSelect <= 0){
			Data_Settings.kidsMode = true;
			Data_Settings.masterMode = false;
			masterModeWarning.SetActive(false);
		}
		else if(modeSelect == 1){
			Data_Settings.kidsMode = false;
			Data_Settings.masterMode = false;
			masterModeWarning.SetActive(false);
		}
		else if(modeSelect >= 2){
			Data_Settings.kidsMode = false;
			Data_Settings.masterMode = true;
			// The master mode warning object is shown only when Data_Settings.stageSaved is not
			// -1; kids and normal always hide it.
			if(Data_Settings.stageSaved != -1){
				masterModeWarning.SetActive(true);
			}
			else{
				masterModeWarning.SetActive(false);
			}
		}
	}
}
