/*
 * Localizes the new-game confirmation prompt. When the component starts, it reads the global
 * language index Data_Settings.languageSet once and picks the matching per-language string array
 * filled in on the component. It then copies the first four entries of that array into the four
 * TextMesh labels. Because this happens only in Start, the labels keep that language even if the
 * setting changes later while this object exists.
 */
using UnityEngine;

public class NewGameConfirm_Translation : MonoBehaviour 
{
	public TextMesh newGameConfirm;
	public TextMesh warning;
	public TextMesh yesOption;
	public TextMesh noOption;
	/// <summary>
	/// Every language array is read by fixed position: [0] goes to newGameConfirm, [1] to warning,
	/// [2] to yesOption and [3] to noOption. Each array needs at least four entries, in that same
	/// order for every language.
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
	/// Unity calls Start once for this component, so the text is chosen a single time.
	/// </summary>
	private void Start () {
		// Uses <= 0 rather than == 0, so a negative setting falls back to English; for example, -1
		// shows english[0] to english[3].
		if(Data_Settings.languageSet <= 0){
			newGameConfirm.text = english[0];
			warning.text = english[1];
			yesOption.text = english[2];
			noOption.text = english[3];
		}else if(Data_Settings.languageSet == 1){
			newGameConfirm.text = portuguese[0];
			warning.text = portuguese[1];
			yesOption.text = portuguese[2];
			noOption.text = portuguese[3];
		}else if(Data_Settings.languageSet == 2){
			newGameConfirm.text = german[0];
			warning.text = german[1];
			yesOption.text = german[2];
			noOption.text = german[3];
		}else if(Data_Settings.languageSet == 3){
			newGameConfirm.text = spanish[0];
			warning.text = spanish[1];
			yesOption.text = spanish[2];
			noOption.text = spanish[3];
		}else if(Data_Settings.languageSet == 4){
			newGameConfirm.text = polish[0];
			warning.text = polish[1];
			yesOption.text = polish[2];
			noOption.text = polish[3];
		}else if(Data_Settings.languageSet == 5){
			newGameConfirm.text = korean[0];
			warning.text = korean[1];
			yesOption.text = korean[2];
			noOption.text = korean[3];
		}else if(Data_Settings.languageSet == 6){
			newGameConfirm.text = italian[0];
			warning.text = italian[1];
			yesOption.text = italian[2];
			noOption.text = italian[3];
		}else if(Data_Settings.languageSet == 7){
			newGameConfirm.text = french[0];
			warning.text = french[1];
			yesOption.text = french[2];
			noOption.text = french[3];
		}else if(Data_Settings.languageSet == 8){
			newGameConfirm.text = russian[0];
			warning.text = russian[1];
			yesOption.text = russian[2];
			noOption.text = russian[3];
		}else if(Data_Settings.languageSet == 9){
			newGameConfirm.text = chinese[0];
			warning.text = chinese[1];
			yesOption.text = chinese[2];
			noOption.text = chinese[3];
		}else if(Data_Settings.languageSet >= 10){
			// Reached for 10 and above, so any index past the listed languages, such as 12, shows
			// Japanese. Together with the branches above, each whole-number setting selects
			// exactly one array.
			newGameConfirm.text = japanese[0];
			warning.text = japanese[1];
			yesOption.text = japanese[2];
			noOption.text = japanese[3];
		}
	}
}
