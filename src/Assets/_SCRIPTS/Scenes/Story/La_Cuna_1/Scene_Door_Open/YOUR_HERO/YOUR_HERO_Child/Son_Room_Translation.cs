/*
 * Hands localized story lines to Auto_Typing components instead of writing TextMesh text directly.
 * When the component starts, it reads Data_Settings.languageSet once and picks the matching
 * language array. It then assigns nine consecutive strings to the line field of the Auto_Typing
 * found on each of nine TextMesh objects. The nine references come in three groups of three, and
 * the strings are laid out group after group, so one flat array per language feeds all three
 * groups. The language chosen at start stays in place even if the setting changes later.
 */
using UnityEngine;

public class Son_Room_Translation : MonoBehaviour 
{
	/// <summary>
	/// Three groups of three: each group array is indexed only from 0 to 2, so each needs at least
	/// three elements. Every element's GameObject must carry an Auto_Typing component, which
	/// GetComponent looks up again on each assignment.
	/// </summary>
	public TextMesh[] sonText1;
	public TextMesh[] sonText2;
	public TextMesh[] sonText3;
	/// <summary>
	/// Each language array is flat: indices 0 to 2 go to sonText1, 3 to 5 to sonText2 and 6 to 8 to
	/// sonText3. Each array therefore needs at least nine entries in that order; extra entries are
	/// ignored.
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
	/// Runs once when Unity starts this component. No TextMesh.text is set in this file; only the
	/// line field of each Auto_Typing is set.
	/// </summary>
	private void Start () {
		// Values at or below 0 fall back to English, so a negative setting such as -1 behaves like
		// 0.
		if(Data_Settings.languageSet <= 0){
			// Group 1 takes the first three strings. Slot i of group g, with g counted from 0,
			// reads index g*3 + i; for example, sonText1[2] reads index 0*3+2 = 2.
			sonText1 [0].GetComponent<Auto_Typing> ().line = english [0];
			sonText1 [1].GetComponent<Auto_Typing> ().line = english [1];
			sonText1 [2].GetComponent<Auto_Typing> ().line = english [2];
				
			// Group 2 starts at offset 3, so sonText2[1] reads 1*3+1 = 4.
			sonText2 [0].GetComponent<Auto_Typing> ().line = english [3];
			sonText2 [1].GetComponent<Auto_Typing> ().line = english [4];
			sonText2 [2].GetComponent<Auto_Typing> ().line = english [5];
				
			// Group 3 starts at offset 6, so sonText3[2] reads 2*3+2 = 8, the highest index each
			// language array must have.
			sonText3 [0].GetComponent<Auto_Typing> ().line = english [6];
			sonText3 [1].GetComponent<Auto_Typing> ().line = english [7];
			sonText3 [2].GetComponent<Auto_Typing> ().line = english [8];
		}else if(Data_Settings.languageSet == 1){
			// The branches for settings 1 to 9 repeat the same nine-assignment layout, each with
			// its own array. Adding a line or reordering strings means changing every branch and
			// every language array in the same way.
			sonText1 [0].GetComponent<Auto_Typing> ().line = portuguese [0];
			sonText1 [1].GetComponent<Auto_Typing> ().line = portuguese [1];
			sonText1 [2].GetComponent<Auto_Typing> ().line = portuguese [2];
					
			sonText2 [0].GetComponent<Auto_Typing> ().line = portuguese [3];
			sonText2 [1].GetComponent<Auto_Typing> ().line = portuguese [4];
			sonText2 [2].GetComponent<Auto_Typing> ().line = portuguese [5];
					
			sonText3 [0].GetComponent<Auto_Typing> ().line = portuguese [6];
			sonText3 [1].GetComponent<Auto_Typing> ().line = portuguese [7];
			sonText3 [2].GetComponent<Auto_Typing> ().line = portuguese [8];
		}else if(Data_Settings.languageSet == 2){
			sonText1 [0].GetComponent<Auto_Typing> ().line = german [0];
			sonText1 [1].GetComponent<Auto_Typing> ().line = german [1];
			sonText1 [2].GetComponent<Auto_Typing> ().line = german [2];
					
			sonText2 [0].GetComponent<Auto_Typing> ().line = german [3];
			sonText2 [1].GetComponent<Auto_Typing> ().line = german [4];
			sonText2 [2].GetComponent<Auto_Typing> ().line = german [5];
					
			sonText3 [0].GetComponent<Auto_Typing> ().line = german [6];
			sonText3 [1].GetComponent<Auto_Typing> ().line = german [7];
			sonText3 [2].GetComponent<Auto_Typing> ().line = german [8];
		}else if(Data_Settings.languageSet == 3){
			sonText1 [0].GetComponent<Auto_Typing> ().line = spanish [0];
			sonText1 [1].GetComponent<Auto_Typing> ().line = spanish [1];
			sonText1 [2].GetComponent<Auto_Typing> ().line = spanish [2];
					
			sonText2 [0].GetComponent<Auto_Typing> ().line = spanish [3];
			sonText2 [1].GetComponent<Auto_Typing> ().line = spanish [4];
			sonText2 [2].GetComponent<Auto_Typing> ().line = spanish [5];
					
			sonText3 [0].GetComponent<Auto_Typing> ().line = spanish [6];
			sonText3 [1].GetComponent<Auto_Typing> ().line = spanish [7];
			sonText3 [2].GetComponent<Auto_Typing> ().line = spanish [8];
		}else if(Data_Settings.languageSet == 4){
			sonText1 [0].GetComponent<Auto_Typing> ().line = polish [0];
			sonText1 [1].GetComponent<Auto_Typing> ().line = polish [1];
			sonText1 [2].GetComponent<Auto_Typing> ().line = polish [2];
					
			sonText2 [0].GetComponent<Auto_Typing> ().line = polish [3];
			sonText2 [1].GetComponent<Auto_Typing> ().line = polish [4];
			sonText2 [2].GetComponent<Auto_Typing> ().line = polish [5];
					
			sonText3 [0].GetComponent<Auto_Typing> ().line = polish [6];
			sonText3 [1].GetComponent<Auto_Typing> ().line = polish [7];
			sonText3 [2].GetComponent<Auto_Typing> ().line = polish [8];
		}else if(Data_Settings.languageSet == 5){
			sonText1 [0].GetComponent<Auto_Typing> ().line = korean [0];
			sonText1 [1].GetComponent<Auto_Typing> ().line = korean [1];
			sonText1 [2].GetComponent<Auto_Typing> ().line = korean [2];
					
			sonText2 [0].GetComponent<Auto_Typing> ().line = korean [3];
			sonText2 [1].GetComponent<Auto_Typing> ().line = korean [4];
			sonText2 [2].GetComponent<Auto_Typing> ().line = korean [5];
					
			sonText3 [0].GetComponent<Auto_Typing> ().line = korean [6];
			sonText3 [1].GetComponent<Auto_Typing> ().line = korean [7];
			sonText3 [2].GetComponent<Auto_Typing> ().line = korean [8];
		}else if(Data_Settings.languageSet == 6){
			sonText1 [0].GetComponent<Auto_Typing> ().line = italian [0];
			sonText1 [1].GetComponent<Auto_Typing> ().line = italian [1];
			sonText1 [2].GetComponent<Auto_Typing> ().line = italian [2];
					
			sonText2 [0].GetComponent<Auto_Typing> ().line = italian [3];
			sonText2 [1].GetComponent<Auto_Typing> ().line = italian [4];
			sonText2 [2].GetComponent<Auto_Typing> ().line = italian [5];
					
			sonText3 [0].GetComponent<Auto_Typing> ().line = italian [6];
			sonText3 [1].GetComponent<Auto_Typing> ().line = italian [7];
			sonText3 [2].GetComponent<Auto_Typing> ().line = italian [8];
		}else if(Data_Settings.languageSet == 7){
			sonText1 [0].GetComponent<Auto_Typing> ().line = french [0];
			sonText1 [1].GetComponent<Auto_Typing> ().line = french [1];
			sonText1 [2].GetComponent<Auto_Typing> ().line = french [2];
					
			sonText2 [0].GetComponent<Auto_Typing> ().line = french [3];
			sonText2 [1].GetComponent<Auto_Typing> ().line = french [4];
			sonText2 [2].GetComponent<Auto_Typing> ().line = french [5];
					
			sonText3 [0].GetComponent<Auto_Typing> ().line = french [6];
			sonText3 [1].GetComponent<Auto_Typing> ().line = french [7];
			sonText3 [2].GetComponent<Auto_Typing> ().line = french [8];
		}else if(Data_Settings.languageSet == 8){
			sonText1 [0].GetComponent<Auto_Typing> ().line = russian [0];
			sonText1 [1].GetComponent<Auto_Typing> ().line = russian [1];
			sonText1 [2].GetComponent<Auto_Typing> ().line = russian [2];
					
			sonText2 [0].GetComponent<Auto_Typing> ().line = russian [3];
			sonText2 [1].GetComponent<Auto_Typing> ().line = russian [4];
			sonText2 [2].GetComponent<Auto_Typing> ().line = russian [5];
					
			sonText3 [0].GetComponent<Auto_Typing> ().line = russian [6];
			sonText3 [1].GetComponent<Auto_Typing> ().line = russian [7];
			sonText3 [2].GetComponent<Auto_Typing> ().line = russian [8];
		}else if(Data_Settings.languageSet == 9){
			sonText1 [0].GetComponent<Auto_Typing> ().line = chinese [0];
			sonText1 [1].GetComponent<Auto_Typing> ().line = chinese [1];
			sonText1 [2].GetComponent<Auto_Typing> ().line = chinese [2];
					
			sonText2 [0].GetComponent<Auto_Typing> ().line = chinese [3];
			sonText2 [1].GetComponent<Auto_Typing> ().line = chinese [4];
			sonText2 [2].GetComponent<Auto_Typing> ().line = chinese [5];
					
			sonText3 [0].GetComponent<Auto_Typing> ().line = chinese [6];
			sonText3 [1].GetComponent<Auto_Typing> ().line = chinese [7];
			sonText3 [2].GetComponent<Auto_Typing> ().line = chinese [8];
		}else if(Data_Settings.languageSet >= 10){
			// Settings of 10 and above all use the Japanese array; for example, 13 gives
			// sonText2[0] the value japanese[3].
			sonText1 [0].GetComponent<Auto_Typing> ().line = japanese [0];
			sonText1 [1].GetComponent<Auto_Typing> ().line = japanese [1];
			sonText1 [2].GetComponent<Auto_Typing> ().line = japanese [2];
					
			sonText2 [0].GetComponent<Auto_Typing> ().line = japanese [3];
			sonText2 [1].GetComponent<Auto_Typing> ().line = japanese [4];
			sonText2 [2].GetComponent<Auto_Typing> ().line = japanese [5];
					
			sonText3 [0].GetComponent<Auto_Typing> ().line = japanese [6];
			sonText3 [1].GetComponent<Auto_Typing> ().line = japanese [7];
			sonText3 [2].GetComponent<Auto_Typing> ().line = japanese [8];
		}
	}
}
