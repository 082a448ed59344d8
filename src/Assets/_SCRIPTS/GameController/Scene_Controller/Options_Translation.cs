/*
 * Sets the three options-menu labels from the language chosen in Data_Settings.languageSet. When
 * the component starts, it picks one per-language array and copies its first three entries into
 * the TextMesh fields. The choice is made only once, so a later change to the setting is not
 * reflected here.
 */
using UnityEngine;

public class Options_Translation : MonoBehaviour
{
	public TextMesh gameVolume;
	public TextMesh gameFilter;
	public TextMesh exitOption;
	/// <summary>
	/// Each language array is indexed by position: [0] goes to gameVolume, [1] to gameFilter and
	/// [2] to exitOption. Every language needs at least three entries in that order; extra entries
	/// are ignored.
	/// </summary>
	public string[] english;
	public string[] portuguese;
	public string[] german;
	public string[] spanish;
	public string[] polish;
	public string[] korean;
	public string[] italian;
	public string[] french;
	public string[] russian;
	public string[] chinese;
	public string[] japanese;
	private void Start () {
		// Values at or below 0 fall back to English, so -1 behaves like 0.
		if(Data_Settings.languageSet <= 0){
			gameVolume.text = english[0];
			gameFilter.text = english[1];
			exitOption.text = english[2];
		}else if(Data_Settings.languageSet == 1){
			gameVolume.text = portuguese[0];
			gameFilter.text = portuguese[1];
			exitOption.text = portuguese[2];
		}else if(Data_Settings.languageSet == 2){
			gameVolume.text = german[0];
			gameFilter.text = german[1];
			exitOption.text = german[2];
		}else if(Data_Settings.languageSet == 3){
			gameVolume.text = spanish[0];
			gameFilter.text = spanish[1];
			exitOption.text = spanish[2];
		}else if(Data_Settings.languageSet == 4){
			gameVolume.text = polish[0];
			gameFilter.text = polish[1];
			exitOption.text = polish[2];
		}else if(Data_Settings.languageSet == 5){
			gameVolume.text = korean[0];
			gameFilter.text = korean[1];
			exitOption.text = korean[2];
		}else if(Data_Settings.languageSet == 6){
			gameVolume.text = italian[0];
			gameFilter.text = italian[1];
			exitOption.text = italian[2];
		}else if(Data_Settings.languageSet == 7){
			gameVolume.text = french[0];
			gameFilter.text = french[1];
			exitOption.text = french[2];
		}else if(Data_Settings.languageSet == 8){
			gameVolume.text = russian[0];
			gameFilter.text = russian[1];
			exitOption.text = russian[2];
		}else if(Data_Settings.languageSet == 9){
			gameVolume.text = chinese[0];
			gameFilter.text = chinese[1];
			exitOption.text = chinese[2];
		}else if(Data_Settings.languageSet >= 10){
			// Catches 10 and any larger value, so an out-of-range index such as 15 shows the
			// Japanese strings rather than leaving the labels unchanged.
			gameVolume.text = japanese[0];
			gameFilter.text = japanese[1];
			exitOption.text = japanese[2];
		}
	}
}
