/*
 * Localizes the six title-screen labels. When the component starts, it reads
 * Data_Settings.languageSet once, chooses one of eleven string arrays filled in on the component,
 * and writes entries 0 to 5 of that array into the TextMesh fields. The language selection is a
 * chain of range and equality checks, so each whole-number setting maps to exactly one array. The
 * labels stay in that language for the life of this object, because nothing here reruns after
 * Start.
 */
using UnityEngine;

public class Title_Screen_Translation : MonoBehaviour 
{
	public TextMesh pressStart;
	public TextMesh continueOption;
	public TextMesh newGameOption;
	public TextMesh tutorialOption;
	public TextMesh optionsOption;
	public TextMesh exitOption;
	/// <summary>
	/// The six entries in each language array map by position: [0] pressStart, [1] continueOption,
	/// [2] newGameOption, [3] tutorialOption, [4] optionsOption and [5] exitOption. Each array
	/// needs at least six entries, and all languages must use the same order, or a label shows
	/// another label's text.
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
	/// <summary>
	/// Runs once when Unity starts this component, before its first frame update.
	/// </summary>
	private void Start () {
		// The <= 0 test makes English the fallback for zero and for any negative index.
		if(Data_Settings.languageSet <= 0){
			pressStart.text = english[0];
			continueOption.text = english[1];
			newGameOption.text = english[2];
			tutorialOption.text = english[3];
			optionsOption.text = english[4];
			exitOption.text = english[5];
		}else if(Data_Settings.languageSet == 1){
			pressStart.text = portuguese[0];
			continueOption.text = portuguese[1];
			newGameOption.text = portuguese[2];
			tutorialOption.text = portuguese[3];
			optionsOption.text = portuguese[4];
			exitOption.text = portuguese[5];
		}else if(Data_Settings.languageSet == 2){
			pressStart.text = german[0];
			continueOption.text = german[1];
			newGameOption.text = german[2];
			tutorialOption.text = german[3];
			optionsOption.text = german[4];
			exitOption.text = german[5];
		}else if(Data_Settings.languageSet == 3){
			pressStart.text = spanish[0];
			continueOption.text = spanish[1];
			newGameOption.text = spanish[2];
			tutorialOption.text = spanish[3];
			optionsOption.text = spanish[4];
			exitOption.text = spanish[5];
		}else if(Data_Settings.languageSet == 4){
			pressStart.text = polish[0];
			continueOption.text = polish[1];
			newGameOption.text = polish[2];
			tutorialOption.text = polish[3];
			optionsOption.text = polish[4];
			exitOption.text = polish[5];
		}else if(Data_Settings.languageSet == 5){
			pressStart.text = korean[0];
			continueOption.text = korean[1];
			newGameOption.text = korean[2];
			tutorialOption.text = korean[3];
			optionsOption.text = korean[4];
			exitOption.text = korean[5];
		}else if(Data_Settings.languageSet == 6){
			pressStart.text = italian[0];
			continueOption.text = italian[1];
			newGameOption.text = italian[2];
			tutorialOption.text = italian[3];
			optionsOption.text = italian[4];
			exitOption.text = italian[5];
		}else if(Data_Settings.languageSet == 7){
			pressStart.text = french[0];
			continueOption.text = french[1];
			newGameOption.text = french[2];
			tutorialOption.text = french[3];
			optionsOption.text = french[4];
			exitOption.text = french[5];
		}else if(Data_Settings.languageSet == 8){
			pressStart.text = russian[0];
			continueOption.text = russian[1];
			newGameOption.text = russian[2];
			tutorialOption.text = russian[3];
			optionsOption.text = russian[4];
			exitOption.text = russian[5];
		}else if(Data_Settings.languageSet == 9){
			pressStart.text = chinese[0];
			continueOption.text = chinese[1];
			newGameOption.text = chinese[2];
			tutorialOption.text = chinese[3];
			optionsOption.text = chinese[4];
			exitOption.text = chinese[5];
		}else if(Data_Settings.languageSet >= 10){
			// Every setting of 10 or more lands here; for example, a setting of 11 shows
			// japanese[0] to japanese[5].
			pressStart.text = japanese[0];
			continueOption.text = japanese[1];
			newGameOption.text = japanese[2];
			tutorialOption.text = japanese[3];
			optionsOption.text = japanese[4];
			exitOption.text = japanese[5];
		}
	}
}
