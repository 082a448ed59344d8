/*
 * Fills the text lines of fourteen tutorial panels, four lines each, from one of eleven string
 * arrays set in the inspector. The array is picked once, when the component starts, by the static
 * value Data_Settings.languageSet. Start runs that value through a single if/else-if chain whose
 * conditions don't overlap, so at most one language array is read per run, and exactly one for a
 * whole-number setting. Element k of tutorialN receives entry 4*(N-1)+k of that array, which
 * covers indices 0 through 55. Each string goes into the line field of the Auto_Typing component
 * on the same GameObject as the listed TextMesh, not into the TextMesh itself.
 */
using UnityEngine;

/// <summary>
/// As a MonoBehaviour, this class has Start called by Unity once per instance, before its first
/// frame while enabled. Because the mapping lives only in Start, a later change to
/// Data_Settings.languageSet does not touch lines already assigned here. All panel references and
/// translated strings come from the public array fields, which the inspector fills. The only
/// outside state involved is the language value that is read and the Auto_Typing.line fields that
/// are written.
/// </summary>
public class Tutorial_Translation : MonoBehaviour {
	/// <summary>
	/// Panel one takes the first four strings of the selected language: element k gets index k.
	/// Start reads elements 0 to 3 of every panel array, so each needs at least four entries. Each
	/// of those entries must be a TextMesh whose GameObject also has an Auto_Typing component;
	/// otherwise the assignment throws, and every later line in the chosen branch is left unset.
	/// </summary>
	public TextMesh[]	tutorial1;
	/// <summary>
	/// Panel two starts at index 4*(2-1) = 4, so tutorial2[3] receives entry 7 of the selected
	/// language.
	/// </summary>
	public TextMesh[]	tutorial2;
	public TextMesh[]	tutorial3;
	/// <summary>
	/// Panel four starts at 4*3 = 12 and takes entries 12 to 15.
	/// </summary>
	public TextMesh[]	tutorial4;
	public TextMesh[]	tutorial5;
	/// <summary>
	/// Panel six takes entries 20 to 23, since 4*(6-1) = 20.
	/// </summary>
	public TextMesh[]	tutorial6;
	public TextMesh[]	tutorial7;
	public TextMesh[]	tutorial8;
	/// <summary>
	/// Panel nine takes entries 32 to 35, which are the first four of the second half of each
	/// language array.
	/// </summary>
	public TextMesh[]	tutorial9;
	/// <summary>
	/// Panel ten takes entries 36 to 39; for example, tutorial10[2] gets 4*9+2 = 38.
	/// </summary>
	public TextMesh[]	tutorial10;
	public TextMesh[]	tutorial11;
	public TextMesh[]	tutorial12;
	public TextMesh[]	tutorial13;
	/// <summary>
	/// Last panel. Its element 3 gets index 4*13+3 = 55, the highest index Start ever reads, so
	/// every language array that can be selected must hold at least 56 strings.
	/// </summary>
	public TextMesh[]	tutorial14;
	/// <summary>
	/// Read when languageSet is zero or below, so this is also the result for any negative setting.
	/// Entries are grouped by panel: 0-3 go to tutorial1, 4-7 to tutorial2, and so on up to 52-55
	/// for tutorial14. Reordering entries moves text between panels.
	/// </summary>
	public string[]		english;
	/// <summary>
	/// Read only when languageSet equals 1, with the same 56-entry layout as english. Only the
	/// branch that is taken indexes its array, so the arrays for unselected languages may be any
	/// length, even empty, without causing an error. Entries past 55 are never read.
	/// </summary>
	public string[]		portuguese;
	/// <summary>
	/// Read only when languageSet equals 2; laid out like english.
	/// </summary>
	public string[]		german;
	/// <summary>
	/// Read only when languageSet equals 3; laid out like english.
	/// </summary>
	public string[]		spanish;
	/// <summary>
	/// Read only when languageSet equals 4; laid out like english.
	/// </summary>
	public string[]		polish;
	/// <summary>
	/// Read only when languageSet equals 5; laid out like english.
	/// </summary>
	public string[]		korean;
	/// <summary>
	/// Read only when languageSet equals 6; laid out like english.
	/// </summary>
	public string[]		italian;
	/// <summary>
	/// Read only when languageSet equals 7; laid out like english.
	/// </summary>
	public string[]		french;
	/// <summary>
	/// Read only when languageSet equals 8; laid out like english.
	/// </summary>
	public string[]		russian;
	/// <summary>
	/// Read only when languageSet equals 9; laid out like english.
	/// </summary>
	public string[]		chinese;
	/// <summary>
	/// Read when languageSet is 10 or more, so any value above the listed range falls through to
	/// these strings. The 56-entry minimum applies here as well.
	/// </summary>
	public string[]		japanese;

	//------------------------------------------------------------//

	void	Start ()
	{
		// The two ends of the chain are open ranges: 0 or below selects English, and 10 or above
		// selects Japanese. An out-of-range setting therefore still fills the panels instead of
		// leaving them untouched. Values 1 through 9 each match one equality test. Because no two
		// conditions overlap, the order of the tests does not change which branch runs.
		if(Data_Settings.languageSet <= 0)
		{
			// Each assignment calls GetComponent again on the TextMesh's GameObject. If that
			// object has no Auto_Typing, GetComponent returns null, setting line throws a
			// NullReferenceException, and Start stops at that point. Lines already assigned stay
			// set; the remaining ones are never reached. This first line reads english[0].
			tutorial1[0].GetComponent<Auto_Typing>().line = english[0];
			tutorial1[1].GetComponent<Auto_Typing>().line = english[1];
			tutorial1[2].GetComponent<Auto_Typing>().line = english[2];
			tutorial1[3].GetComponent<Auto_Typing>().line = english[3];
			
			// From here on, each block advances the source index by four. Panel two begins at
			// english[4].
			tutorial2[0].GetComponent<Auto_Typing>().line = english[4];
			tutorial2[1].GetComponent<Auto_Typing>().line = english[5];
			tutorial2[2].GetComponent<Auto_Typing>().line = english[6];
			tutorial2[3].GetComponent<Auto_Typing>().line = english[7];

			tutorial3[0].GetComponent<Auto_Typing>().line = english[8];
			tutorial3[1].GetComponent<Auto_Typing>().line = english[9];
			tutorial3[2].GetComponent<Auto_Typing>().line = english[10];
			tutorial3[3].GetComponent<Auto_Typing>().line = english[11];

			// Panel four begins at english[12]. If the english array had only 14 entries, the
			// assignment on the next line (index 13) would work and the one after it would throw
			// IndexOutOfRangeException.
			tutorial4[0].GetComponent<Auto_Typing>().line = english[12];
			tutorial4[1].GetComponent<Auto_Typing>().line = english[13];
			tutorial4[2].GetComponent<Auto_Typing>().line = english[14];
			tutorial4[3].GetComponent<Auto_Typing>().line = english[15];

			tutorial5[0].GetComponent<Auto_Typing>().line = english[16];
			tutorial5[1].GetComponent<Auto_Typing>().line = english[17];
			tutorial5[2].GetComponent<Auto_Typing>().line = english[18];
			tutorial5[3].GetComponent<Auto_Typing>().line = english[19];

			tutorial6[0].GetComponent<Auto_Typing>().line = english[20];
			tutorial6[1].GetComponent<Auto_Typing>().line = english[21];
			tutorial6[2].GetComponent<Auto_Typing>().line = english[22];
			tutorial6[3].GetComponent<Auto_Typing>().line = english[23];

			tutorial7[0].GetComponent<Auto_Typing>().line = english[24];
			tutorial7[1].GetComponent<Auto_Typing>().line = english[25];
			tutorial7[2].GetComponent<Auto_Typing>().line = english[26];
			tutorial7[3].GetComponent<Auto_Typing>().line = english[27];

			tutorial8[0].GetComponent<Auto_Typing>().line = english[28];
			tutorial8[1].GetComponent<Auto_Typing>().line = english[29];
			tutorial8[2].GetComponent<Auto_Typing>().line = english[30];
			tutorial8[3].GetComponent<Auto_Typing>().line = english[31];

			// Panel nine begins at english[32]; its last line, tutorial9[3], reads english[35].
			tutorial9[0].GetComponent<Auto_Typing>().line = english[32];
			tutorial9[1].GetComponent<Auto_Typing>().line = english[33];
			tutorial9[2].GetComponent<Auto_Typing>().line = english[34];
			tutorial9[3].GetComponent<Auto_Typing>().line = english[35];

			tutorial10[0].GetComponent<Auto_Typing>().line = english[36];
			tutorial10[1].GetComponent<Auto_Typing>().line = english[37];
			tutorial10[2].GetComponent<Auto_Typing>().line = english[38];
			tutorial10[3].GetComponent<Auto_Typing>().line = english[39];

			tutorial11[0].GetComponent<Auto_Typing>().line = english[40];
			tutorial11[1].GetComponent<Auto_Typing>().line = english[41];
			tutorial11[2].GetComponent<Auto_Typing>().line = english[42];
			tutorial11[3].GetComponent<Auto_Typing>().line = english[43];

			tutorial12[0].GetComponent<Auto_Typing>().line = english[44];
			tutorial12[1].GetComponent<Auto_Typing>().line = english[45];
			tutorial12[2].GetComponent<Auto_Typing>().line = english[46];
			tutorial12[3].GetComponent<Auto_Typing>().line = english[47];

			tutorial13[0].GetComponent<Auto_Typing>().line = english[48];
			tutorial13[1].GetComponent<Auto_Typing>().line = english[49];
			tutorial13[2].GetComponent<Auto_Typing>().line = english[50];
			tutorial13[3].GetComponent<Auto_Typing>().line = english[51];

			// The final English block reads entries 52 to 55. Index 55 is the reason english must
			// hold at least 56 strings.
			tutorial14[0].GetComponent<Auto_Typing>().line = english[52];
			tutorial14[1].GetComponent<Auto_Typing>().line = english[53];
			tutorial14[2].GetComponent<Auto_Typing>().line = english[54];
			tutorial14[3].GetComponent<Auto_Typing>().line = english[55];
		}
		else if(Data_Settings.languageSet == 1)
        {
			// This branch runs when languageSet is exactly 1. The mapping matches the English
			// block line for line; only the source array changes to portuguese. If that array is
			// shorter than 56 entries, the first missing index throws IndexOutOfRangeException,
			// leaving earlier panels filled and later ones unchanged.
			tutorial1[0].GetComponent<Auto_Typing>().line = portuguese[0];
			tutorial1[1].GetComponent<Auto_Typing>().line = portuguese[1];
			tutorial1[2].GetComponent<Auto_Typing>().line = portuguese[2];
			tutorial1[3].GetComponent<Auto_Typing>().line = portuguese[3];
			
			tutorial2[0].GetComponent<Auto_Typing>().line = portuguese[4];
			tutorial2[1].GetComponent<Auto_Typing>().line = portuguese[5];
			tutorial2[2].GetComponent<Auto_Typing>().line = portuguese[6];
			tutorial2[3].GetComponent<Auto_Typing>().line = portuguese[7];

			tutorial3[0].GetComponent<Auto_Typing>().line = portuguese[8];
			tutorial3[1].GetComponent<Auto_Typing>().line = portuguese[9];
			tutorial3[2].GetComponent<Auto_Typing>().line = portuguese[10];
			tutorial3[3].GetComponent<Auto_Typing>().line = portuguese[11];

			// Panel four again starts at entry 12 of the selected array, here portuguese[12].
			tutorial4[0].GetComponent<Auto_Typing>().line = portuguese[12];
			tutorial4[1].GetComponent<Auto_Typing>().line = portuguese[13];
			tutorial4[2].GetComponent<Auto_Typing>().line = portuguese[14];
			tutorial4[3].GetComponent<Auto_Typing>().line = portuguese[15];

			tutorial5[0].GetComponent<Auto_Typing>().line = portuguese[16];
			tutorial5[1].GetComponent<Auto_Typing>().line = portuguese[17];
			tutorial5[2].GetComponent<Auto_Typing>().line = portuguese[18];
			tutorial5[3].GetComponent<Auto_Typing>().line = portuguese[19];

			tutorial6[0].GetComponent<Auto_Typing>().line = portuguese[20];
			tutorial6[1].GetComponent<Auto_Typing>().line = portuguese[21];
			tutorial6[2].GetComponent<Auto_Typing>().line = portuguese[22];
			tutorial6[3].GetComponent<Auto_Typing>().line = portuguese[23];

			tutorial7[0].GetComponent<Auto_Typing>().line = portuguese[24];
			tutorial7[1].GetComponent<Auto_Typing>().line = portuguese[25];
			tutorial7[2].GetComponent<Auto_Typing>().line = portuguese[26];
			tutorial7[3].GetComponent<Auto_Typing>().line = portuguese[27];

			tutorial8[0].GetComponent<Auto_Typing>().line = portuguese[28];
			tutorial8[1].GetComponent<Auto_Typing>().line = portuguese[29];
			tutorial8[2].GetComponent<Auto_Typing>().line = portuguese[30];
			tutorial8[3].GetComponent<Auto_Typing>().line = portuguese[31];

			// Worked example: tutorial9[1] gets 4*(9-1)+1 = 33, which matches the next line.
			tutorial9[0].GetComponent<Auto_Typing>().line = portuguese[32];
			tutorial9[1].GetComponent<Auto_Typing>().line = portuguese[33];
			tutorial9[2].GetComponent<Auto_Typing>().line = portuguese[34];
			tutorial9[3].GetComponent<Auto_Typing>().line = portuguese[35];

			tutorial10[0].GetComponent<Auto_Typing>().line = portuguese[36];
			tutorial10[1].GetComponent<Auto_Typing>().line = portuguese[37];
			tutorial10[2].GetComponent<Auto_Typing>().line = portuguese[38];
			tutorial10[3].GetComponent<Auto_Typing>().line = portuguese[39];

			tutorial11[0].GetComponent<Auto_Typing>().line = portuguese[40];
			tutorial11[1].GetComponent<Auto_Typing>().line = portuguese[41];
			tutorial11[2].GetComponent<Auto_Typing>().line = portuguese[42];
			tutorial11[3].GetComponent<Auto_Typing>().line = portuguese[43];

			tutorial12[0].GetComponent<Auto_Typing>().line = portuguese[44];
			tutorial12[1].GetComponent<Auto_Typing>().line = portuguese[45];
			tutorial12[2].GetComponent<Auto_Typing>().line = portuguese[46];
			tutorial12[3].GetComponent<Auto_Typing>().line = portuguese[47];

			tutorial13[0].GetComponent<Auto_Typing>().line = portuguese[48];
			tutorial13[1].GetComponent<Auto_Typing>().line = portuguese[49];
			tutorial13[2].GetComponent<Auto_Typing>().line = portuguese[50];
			tutorial13[3].GetComponent<Auto_Typing>().line = portuguese[51];

			// The last Portuguese block reads portuguese[52] through portuguese[55].
			tutorial14[0].GetComponent<Auto_Typing>().line = portuguese[52];
			tutorial14[1].GetComponent<Auto_Typing>().line = portuguese[53];
			tutorial14[2].GetComponent<Auto_Typing>().line = portuguese[54];
			tutorial14[3].GetComponent<Auto_Typing>().line = portuguese[55];
        }
		else if(Data_Settings.languageSet == 2)
        {
			// This branch runs when languageSet is exactly 2 and fills every panel from german
			// with the same index layout. No other language array is read on this path.
			tutorial1[0].GetComponent<Auto_Typing>().line = german[0];
			tutorial1[1].GetComponent<Auto_Typing>().line = german[1];
			tutorial1[2].GetComponent<Auto_Typing>().line = german[2];
			tutorial1[3].GetComponent<Auto_Typing>().line = german[3];
			
			tutorial2[0].GetComponent<Auto_Typing>().line = german[4];
			tutorial2[1].GetComponent<Auto_Typing>().line = german[5];
			tutorial2[2].GetComponent<Auto_Typing>().line = german[6];
			tutorial2[3].GetComponent<Auto_Typing>().line = german[7];

			tutorial3[0].GetComponent<Auto_Typing>().line = german[8];
			tutorial3[1].GetComponent<Auto_Typing>().line = german[9];
			tutorial3[2].GetComponent<Auto_Typing>().line = german[10];
			tutorial3[3].GetComponent<Auto_Typing>().line = german[11];

			tutorial4[0].GetComponent<Auto_Typing>().line = german[12];
			tutorial4[1].GetComponent<Auto_Typing>().line = german[13];
			tutorial4[2].GetComponent<Auto_Typing>().line = german[14];
			tutorial4[3].GetComponent<Auto_Typing>().line = german[15];

			tutorial5[0].GetComponent<Auto_Typing>().line = german[16];
			tutorial5[1].GetComponent<Auto_Typing>().line = german[17];
			tutorial5[2].GetComponent<Auto_Typing>().line = german[18];
			tutorial5[3].GetComponent<Auto_Typing>().line = german[19];

			// Panel six takes german[20] to german[23], since 4*5 = 20.
			tutorial6[0].GetComponent<Auto_Typing>().line = german[20];
			tutorial6[1].GetComponent<Auto_Typing>().line = german[21];
			tutorial6[2].GetComponent<Auto_Typing>().line = german[22];
			tutorial6[3].GetComponent<Auto_Typing>().line = german[23];

			tutorial7[0].GetComponent<Auto_Typing>().line = german[24];
			tutorial7[1].GetComponent<Auto_Typing>().line = german[25];
			tutorial7[2].GetComponent<Auto_Typing>().line = german[26];
			tutorial7[3].GetComponent<Auto_Typing>().line = german[27];

			tutorial8[0].GetComponent<Auto_Typing>().line = german[28];
			tutorial8[1].GetComponent<Auto_Typing>().line = german[29];
			tutorial8[2].GetComponent<Auto_Typing>().line = german[30];
			tutorial8[3].GetComponent<Auto_Typing>().line = german[31];
			
			tutorial9[0].GetComponent<Auto_Typing>().line = german[32];
			tutorial9[1].GetComponent<Auto_Typing>().line = german[33];
			tutorial9[2].GetComponent<Auto_Typing>().line = german[34];
			tutorial9[3].GetComponent<Auto_Typing>().line = german[35];

			tutorial10[0].GetComponent<Auto_Typing>().line = german[36];
			tutorial10[1].GetComponent<Auto_Typing>().line = german[37];
			tutorial10[2].GetComponent<Auto_Typing>().line = german[38];
			tutorial10[3].GetComponent<Auto_Typing>().line = german[39];

			// Panel eleven starts at 4*10 = 40 and takes german[40] to german[43].
			tutorial11[0].GetComponent<Auto_Typing>().line = german[40];
			tutorial11[1].GetComponent<Auto_Typing>().line = german[41];
			tutorial11[2].GetComponent<Auto_Typing>().line = german[42];
			tutorial11[3].GetComponent<Auto_Typing>().line = german[43];

			tutorial12[0].GetComponent<Auto_Typing>().line = german[44];
			tutorial12[1].GetComponent<Auto_Typing>().line = german[45];
			tutorial12[2].GetComponent<Auto_Typing>().line = german[46];
			tutorial12[3].GetComponent<Auto_Typing>().line = german[47];

			tutorial13[0].GetComponent<Auto_Typing>().line = german[48];
			tutorial13[1].GetComponent<Auto_Typing>().line = german[49];
			tutorial13[2].GetComponent<Auto_Typing>().line = german[50];
			tutorial13[3].GetComponent<Auto_Typing>().line = german[51];

			// The final German block reads german[52] to german[55].
			tutorial14[0].GetComponent<Auto_Typing>().line = german[52];
			tutorial14[1].GetComponent<Auto_Typing>().line = german[53];
			tutorial14[2].GetComponent<Auto_Typing>().line = german[54];
			tutorial14[3].GetComponent<Auto_Typing>().line = german[55];
        }
		else if(Data_Settings.languageSet == 3)
        {
			// This branch runs when languageSet is exactly 3 and fills every panel from spanish
			// with the same index layout.
			tutorial1[0].GetComponent<Auto_Typing>().line = spanish[0];
			tutorial1[1].GetComponent<Auto_Typing>().line = spanish[1];
			tutorial1[2].GetComponent<Auto_Typing>().line = spanish[2];
			tutorial1[3].GetComponent<Auto_Typing>().line = spanish[3];
			
			tutorial2[0].GetComponent<Auto_Typing>().line = spanish[4];
			tutorial2[1].GetComponent<Auto_Typing>().line = spanish[5];
			tutorial2[2].GetComponent<Auto_Typing>().line = spanish[6];
			tutorial2[3].GetComponent<Auto_Typing>().line = spanish[7];

			tutorial3[0].GetComponent<Auto_Typing>().line = spanish[8];
			tutorial3[1].GetComponent<Auto_Typing>().line = spanish[9];
			tutorial3[2].GetComponent<Auto_Typing>().line = spanish[10];
			tutorial3[3].GetComponent<Auto_Typing>().line = spanish[11];

			tutorial4[0].GetComponent<Auto_Typing>().line = spanish[12];
			tutorial4[1].GetComponent<Auto_Typing>().line = spanish[13];
			tutorial4[2].GetComponent<Auto_Typing>().line = spanish[14];
			tutorial4[3].GetComponent<Auto_Typing>().line = spanish[15];

			tutorial5[0].GetComponent<Auto_Typing>().line = spanish[16];
			tutorial5[1].GetComponent<Auto_Typing>().line = spanish[17];
			tutorial5[2].GetComponent<Auto_Typing>().line = spanish[18];
			tutorial5[3].GetComponent<Auto_Typing>().line = spanish[19];

			// Worked example: tutorial6[1] gets 4*5+1 = 21, which matches the next line.
			tutorial6[0].GetComponent<Auto_Typing>().line = spanish[20];
			tutorial6[1].GetComponent<Auto_Typing>().line = spanish[21];
			tutorial6[2].GetComponent<Auto_Typing>().line = spanish[22];
			tutorial6[3].GetComponent<Auto_Typing>().line = spanish[23];

			tutorial7[0].GetComponent<Auto_Typing>().line = spanish[24];
			tutorial7[1].GetComponent<Auto_Typing>().line = spanish[25];
			tutorial7[2].GetComponent<Auto_Typing>().line = spanish[26];
			tutorial7[3].GetComponent<Auto_Typing>().line = spanish[27];

			tutorial8[0].GetComponent<Auto_Typing>().line = spanish[28];
			tutorial8[1].GetComponent<Auto_Typing>().line = spanish[29];
			tutorial8[2].GetComponent<Auto_Typing>().line = spanish[30];
			tutorial8[3].GetComponent<Auto_Typing>().line = spanish[31];

			tutorial9[0].GetComponent<Auto_Typing>().line = spanish[32];
			tutorial9[1].GetComponent<Auto_Typing>().line = spanish[33];
			tutorial9[2].GetComponent<Auto_Typing>().line = spanish[34];
			tutorial9[3].GetComponent<Auto_Typing>().line = spanish[35];

			tutorial10[0].GetComponent<Auto_Typing>().line = spanish[36];
			tutorial10[1].GetComponent<Auto_Typing>().line = spanish[37];
			tutorial10[2].GetComponent<Auto_Typing>().line = spanish[38];
			tutorial10[3].GetComponent<Auto_Typing>().line = spanish[39];

			tutorial11[0].GetComponent<Auto_Typing>().line = spanish[40];
			tutorial11[1].GetComponent<Auto_Typing>().line = spanish[41];
			tutorial11[2].GetComponent<Auto_Typing>().line = spanish[42];
			tutorial11[3].GetComponent<Auto_Typing>().line = spanish[43];

			// Panel twelve starts at 4*11 = 44 and takes spanish[44] to spanish[47].
			tutorial12[0].GetComponent<Auto_Typing>().line = spanish[44];
			tutorial12[1].GetComponent<Auto_Typing>().line = spanish[45];
			tutorial12[2].GetComponent<Auto_Typing>().line = spanish[46];
			tutorial12[3].GetComponent<Auto_Typing>().line = spanish[47];

			tutorial13[0].GetComponent<Auto_Typing>().line = spanish[48];
			tutorial13[1].GetComponent<Auto_Typing>().line = spanish[49];
			tutorial13[2].GetComponent<Auto_Typing>().line = spanish[50];
			tutorial13[3].GetComponent<Auto_Typing>().line = spanish[51];

			// The final Spanish block reads spanish[52] to spanish[55].
			tutorial14[0].GetComponent<Auto_Typing>().line = spanish[52];
			tutorial14[1].GetComponent<Auto_Typing>().line = spanish[53];
			tutorial14[2].GetComponent<Auto_Typing>().line = spanish[54];
			tutorial14[3].GetComponent<Auto_Typing>().line = spanish[55];
        }
		else if(Data_Settings.languageSet == 4)
        {
			// This branch runs when languageSet is exactly 4 and fills every panel from polish
			// with the same index layout.
			tutorial1[0].GetComponent<Auto_Typing>().line = polish[0];
			tutorial1[1].GetComponent<Auto_Typing>().line = polish[1];
			tutorial1[2].GetComponent<Auto_Typing>().line = polish[2];
			tutorial1[3].GetComponent<Auto_Typing>().line = polish[3];
			
			tutorial2[0].GetComponent<Auto_Typing>().line = polish[4];
			tutorial2[1].GetComponent<Auto_Typing>().line = polish[5];
			tutorial2[2].GetComponent<Auto_Typing>().line = polish[6];
			tutorial2[3].GetComponent<Auto_Typing>().line = polish[7];

			tutorial3[0].GetComponent<Auto_Typing>().line = polish[8];
			tutorial3[1].GetComponent<Auto_Typing>().line = polish[9];
			tutorial3[2].GetComponent<Auto_Typing>().line = polish[10];
			tutorial3[3].GetComponent<Auto_Typing>().line = polish[11];

			tutorial4[0].GetComponent<Auto_Typing>().line = polish[12];
			tutorial4[1].GetComponent<Auto_Typing>().line = polish[13];
			tutorial4[2].GetComponent<Auto_Typing>().line = polish[14];
			tutorial4[3].GetComponent<Auto_Typing>().line = polish[15];

			// Panel five begins at 4*4 = 16 and takes polish[16] to polish[19].
			tutorial5[0].GetComponent<Auto_Typing>().line = polish[16];
			tutorial5[1].GetComponent<Auto_Typing>().line = polish[17];
			tutorial5[2].GetComponent<Auto_Typing>().line = polish[18];
			tutorial5[3].GetComponent<Auto_Typing>().line = polish[19];

			tutorial6[0].GetComponent<Auto_Typing>().line = polish[20];
			tutorial6[1].GetComponent<Auto_Typing>().line = polish[21];
			tutorial6[2].GetComponent<Auto_Typing>().line = polish[22];
			tutorial6[3].GetComponent<Auto_Typing>().line = polish[23];

			tutorial7[0].GetComponent<Auto_Typing>().line = polish[24];
			tutorial7[1].GetComponent<Auto_Typing>().line = polish[25];
			tutorial7[2].GetComponent<Auto_Typing>().line = polish[26];
			tutorial7[3].GetComponent<Auto_Typing>().line = polish[27];

			tutorial8[0].GetComponent<Auto_Typing>().line = polish[28];
			tutorial8[1].GetComponent<Auto_Typing>().line = polish[29];
			tutorial8[2].GetComponent<Auto_Typing>().line = polish[30];
			tutorial8[3].GetComponent<Auto_Typing>().line = polish[31];
			
			tutorial9[0].GetComponent<Auto_Typing>().line = polish[32];
			tutorial9[1].GetComponent<Auto_Typing>().line = polish[33];
			tutorial9[2].GetComponent<Auto_Typing>().line = polish[34];
			tutorial9[3].GetComponent<Auto_Typing>().line = polish[35];

			// Worked example: tutorial10[3] gets 4*9+3 = 39, which is the last line of this block.
			tutorial10[0].GetComponent<Auto_Typing>().line = polish[36];
			tutorial10[1].GetComponent<Auto_Typing>().line = polish[37];
			tutorial10[2].GetComponent<Auto_Typing>().line = polish[38];
			tutorial10[3].GetComponent<Auto_Typing>().line = polish[39];

			tutorial11[0].GetComponent<Auto_Typing>().line = polish[40];
			tutorial11[1].GetComponent<Auto_Typing>().line = polish[41];
			tutorial11[2].GetComponent<Auto_Typing>().line = polish[42];
			tutorial11[3].GetComponent<Auto_Typing>().line = polish[43];

			tutorial12[0].GetComponent<Auto_Typing>().line = polish[44];
			tutorial12[1].GetComponent<Auto_Typing>().line = polish[45];
			tutorial12[2].GetComponent<Auto_Typing>().line = polish[46];
			tutorial12[3].GetComponent<Auto_Typing>().line = polish[47];

			tutorial13[0].GetComponent<Auto_Typing>().line = polish[48];
			tutorial13[1].GetComponent<Auto_Typing>().line = polish[49];
			tutorial13[2].GetComponent<Auto_Typing>().line = polish[50];
			tutorial13[3].GetComponent<Auto_Typing>().line = polish[51];

			// The final Polish block reads polish[52] to polish[55].
			tutorial14[0].GetComponent<Auto_Typing>().line = polish[52];
			tutorial14[1].GetComponent<Auto_Typing>().line = polish[53];
			tutorial14[2].GetComponent<Auto_Typing>().line = polish[54];
			tutorial14[3].GetComponent<Auto_Typing>().line = polish[55];
        }
		else if(Data_Settings.languageSet == 5)
        {
			// This branch runs when languageSet is exactly 5 and fills every panel from korean
			// with the same index layout.
			tutorial1[0].GetComponent<Auto_Typing>().line = korean[0];
			tutorial1[1].GetComponent<Auto_Typing>().line = korean[1];
			tutorial1[2].GetComponent<Auto_Typing>().line = korean[2];
			tutorial1[3].GetComponent<Auto_Typing>().line = korean[3];
			
			tutorial2[0].GetComponent<Auto_Typing>().line = korean[4];
			tutorial2[1].GetComponent<Auto_Typing>().line = korean[5];
			tutorial2[2].GetComponent<Auto_Typing>().line = korean[6];
			tutorial2[3].GetComponent<Auto_Typing>().line = korean[7];

			tutorial3[0].GetComponent<Auto_Typing>().line = korean[8];
			tutorial3[1].GetComponent<Auto_Typing>().line = korean[9];
			tutorial3[2].GetComponent<Auto_Typing>().line = korean[10];
			tutorial3[3].GetComponent<Auto_Typing>().line = korean[11];

			tutorial4[0].GetComponent<Auto_Typing>().line = korean[12];
			tutorial4[1].GetComponent<Auto_Typing>().line = korean[13];
			tutorial4[2].GetComponent<Auto_Typing>().line = korean[14];
			tutorial4[3].GetComponent<Auto_Typing>().line = korean[15];

			tutorial5[0].GetComponent<Auto_Typing>().line = korean[16];
			tutorial5[1].GetComponent<Auto_Typing>().line = korean[17];
			tutorial5[2].GetComponent<Auto_Typing>().line = korean[18];
			tutorial5[3].GetComponent<Auto_Typing>().line = korean[19];

			tutorial6[0].GetComponent<Auto_Typing>().line = korean[20];
			tutorial6[1].GetComponent<Auto_Typing>().line = korean[21];
			tutorial6[2].GetComponent<Auto_Typing>().line = korean[22];
			tutorial6[3].GetComponent<Auto_Typing>().line = korean[23];

			// Panel seven begins at 4*6 = 24 and takes korean[24] to korean[27].
			tutorial7[0].GetComponent<Auto_Typing>().line = korean[24];
			tutorial7[1].GetComponent<Auto_Typing>().line = korean[25];
			tutorial7[2].GetComponent<Auto_Typing>().line = korean[26];
			tutorial7[3].GetComponent<Auto_Typing>().line = korean[27];

			tutorial8[0].GetComponent<Auto_Typing>().line = korean[28];
			tutorial8[1].GetComponent<Auto_Typing>().line = korean[29];
			tutorial8[2].GetComponent<Auto_Typing>().line = korean[30];
			tutorial8[3].GetComponent<Auto_Typing>().line = korean[31];
			
			tutorial9[0].GetComponent<Auto_Typing>().line = korean[32];
			tutorial9[1].GetComponent<Auto_Typing>().line = korean[33];
			tutorial9[2].GetComponent<Auto_Typing>().line = korean[34];
			tutorial9[3].GetComponent<Auto_Typing>().line = korean[35];

			tutorial10[0].GetComponent<Auto_Typing>().line = korean[36];
			tutorial10[1].GetComponent<Auto_Typing>().line = korean[37];
			tutorial10[2].GetComponent<Auto_Typing>().line = korean[38];
			tutorial10[3].GetComponent<Auto_Typing>().line = korean[39];

			tutorial11[0].GetComponent<Auto_Typing>().line = korean[40];
			tutorial11[1].GetComponent<Auto_Typing>().line = korean[41];
			tutorial11[2].GetComponent<Auto_Typing>().line = korean[42];
			tutorial11[3].GetComponent<Auto_Typing>().line = korean[43];

			tutorial12[0].GetComponent<Auto_Typing>().line = korean[44];
			tutorial12[1].GetComponent<Auto_Typing>().line = korean[45];
			tutorial12[2].GetComponent<Auto_Typing>().line = korean[46];
			tutorial12[3].GetComponent<Auto_Typing>().line = korean[47];

			// Panel thirteen begins at 4*12 = 48 and takes korean[48] to korean[51].
			tutorial13[0].GetComponent<Auto_Typing>().line = korean[48];
			tutorial13[1].GetComponent<Auto_Typing>().line = korean[49];
			tutorial13[2].GetComponent<Auto_Typing>().line = korean[50];
			tutorial13[3].GetComponent<Auto_Typing>().line = korean[51];

			// The final Korean block reads korean[52] to korean[55].
			tutorial14[0].GetComponent<Auto_Typing>().line = korean[52];
			tutorial14[1].GetComponent<Auto_Typing>().line = korean[53];
			tutorial14[2].GetComponent<Auto_Typing>().line = korean[54];
			tutorial14[3].GetComponent<Auto_Typing>().line = korean[55];
        }
		else if(Data_Settings.languageSet == 6)
        {
			// This branch runs when languageSet is exactly 6 and fills every panel from italian
			// with the same index layout.
			tutorial1[0].GetComponent<Auto_Typing>().line = italian[0];
			tutorial1[1].GetComponent<Auto_Typing>().line = italian[1];
			tutorial1[2].GetComponent<Auto_Typing>().line = italian[2];
			tutorial1[3].GetComponent<Auto_Typing>().line = italian[3];
			
			tutorial2[0].GetComponent<Auto_Typing>().line = italian[4];
			tutorial2[1].GetComponent<Auto_Typing>().line = italian[5];
			tutorial2[2].GetComponent<Auto_Typing>().line = italian[6];
			tutorial2[3].GetComponent<Auto_Typing>().line = italian[7];

			tutorial3[0].GetComponent<Auto_Typing>().line = italian[8];
			tutorial3[1].GetComponent<Auto_Typing>().line = italian[9];
			tutorial3[2].GetComponent<Auto_Typing>().line = italian[10];
			tutorial3[3].GetComponent<Auto_Typing>().line = italian[11];

			tutorial4[0].GetComponent<Auto_Typing>().line = italian[12];
			tutorial4[1].GetComponent<Auto_Typing>().line = italian[13];
			tutorial4[2].GetComponent<Auto_Typing>().line = italian[14];
			tutorial4[3].GetComponent<Auto_Typing>().line = italian[15];

			tutorial5[0].GetComponent<Auto_Typing>().line = italian[16];
			tutorial5[1].GetComponent<Auto_Typing>().line = italian[17];
			tutorial5[2].GetComponent<Auto_Typing>().line = italian[18];
			tutorial5[3].GetComponent<Auto_Typing>().line = italian[19];

			tutorial6[0].GetComponent<Auto_Typing>().line = italian[20];
			tutorial6[1].GetComponent<Auto_Typing>().line = italian[21];
			tutorial6[2].GetComponent<Auto_Typing>().line = italian[22];
			tutorial6[3].GetComponent<Auto_Typing>().line = italian[23];

			tutorial7[0].GetComponent<Auto_Typing>().line = italian[24];
			tutorial7[1].GetComponent<Auto_Typing>().line = italian[25];
			tutorial7[2].GetComponent<Auto_Typing>().line = italian[26];
			tutorial7[3].GetComponent<Auto_Typing>().line = italian[27];

			// Panel eight begins at 4*7 = 28 and takes italian[28] to italian[31].
			tutorial8[0].GetComponent<Auto_Typing>().line = italian[28];
			tutorial8[1].GetComponent<Auto_Typing>().line = italian[29];
			tutorial8[2].GetComponent<Auto_Typing>().line = italian[30];
			tutorial8[3].GetComponent<Auto_Typing>().line = italian[31];
			
			tutorial9[0].GetComponent<Auto_Typing>().line = italian[32];
			tutorial9[1].GetComponent<Auto_Typing>().line = italian[33];
			tutorial9[2].GetComponent<Auto_Typing>().line = italian[34];
			tutorial9[3].GetComponent<Auto_Typing>().line = italian[35];

			tutorial10[0].GetComponent<Auto_Typing>().line = italian[36];
			tutorial10[1].GetComponent<Auto_Typing>().line = italian[37];
			tutorial10[2].GetComponent<Auto_Typing>().line = italian[38];
			tutorial10[3].GetComponent<Auto_Typing>().line = italian[39];

			tutorial11[0].GetComponent<Auto_Typing>().line = italian[40];
			tutorial11[1].GetComponent<Auto_Typing>().line = italian[41];
			tutorial11[2].GetComponent<Auto_Typing>().line = italian[42];
			tutorial11[3].GetComponent<Auto_Typing>().line = italian[43];

			// Worked example: tutorial12[2] gets 4*11+2 = 46.
			tutorial12[0].GetComponent<Auto_Typing>().line = italian[44];
			tutorial12[1].GetComponent<Auto_Typing>().line = italian[45];
			tutorial12[2].GetComponent<Auto_Typing>().line = italian[46];
			tutorial12[3].GetComponent<Auto_Typing>().line = italian[47];

			tutorial13[0].GetComponent<Auto_Typing>().line = italian[48];
			tutorial13[1].GetComponent<Auto_Typing>().line = italian[49];
			tutorial13[2].GetComponent<Auto_Typing>().line = italian[50];
			tutorial13[3].GetComponent<Auto_Typing>().line = italian[51];

			// The final Italian block reads italian[52] to italian[55].
			tutorial14[0].GetComponent<Auto_Typing>().line = italian[52];
			tutorial14[1].GetComponent<Auto_Typing>().line = italian[53];
			tutorial14[2].GetComponent<Auto_Typing>().line = italian[54];
			tutorial14[3].GetComponent<Auto_Typing>().line = italian[55];
        }
		else if(Data_Settings.languageSet == 7)
        {
			// This branch runs when languageSet is exactly 7 and fills every panel from french
			// with the same index layout.
			tutorial1[0].GetComponent<Auto_Typing>().line = french[0];
			tutorial1[1].GetComponent<Auto_Typing>().line = french[1];
			tutorial1[2].GetComponent<Auto_Typing>().line = french[2];
			tutorial1[3].GetComponent<Auto_Typing>().line = french[3];
			
			tutorial2[0].GetComponent<Auto_Typing>().line = french[4];
			tutorial2[1].GetComponent<Auto_Typing>().line = french[5];
			tutorial2[2].GetComponent<Auto_Typing>().line = french[6];
			tutorial2[3].GetComponent<Auto_Typing>().line = french[7];

			tutorial3[0].GetComponent<Auto_Typing>().line = french[8];
			tutorial3[1].GetComponent<Auto_Typing>().line = french[9];
			tutorial3[2].GetComponent<Auto_Typing>().line = french[10];
			tutorial3[3].GetComponent<Auto_Typing>().line = french[11];

			tutorial4[0].GetComponent<Auto_Typing>().line = french[12];
			tutorial4[1].GetComponent<Auto_Typing>().line = french[13];
			tutorial4[2].GetComponent<Auto_Typing>().line = french[14];
			tutorial4[3].GetComponent<Auto_Typing>().line = french[15];

			// Panel five begins at french[16], four entries after panel four's start at 12.
			tutorial5[0].GetComponent<Auto_Typing>().line = french[16];
			tutorial5[1].GetComponent<Auto_Typing>().line = french[17];
			tutorial5[2].GetComponent<Auto_Typing>().line = french[18];
			tutorial5[3].GetComponent<Auto_Typing>().line = french[19];

			tutorial6[0].GetComponent<Auto_Typing>().line = french[20];
			tutorial6[1].GetComponent<Auto_Typing>().line = french[21];
			tutorial6[2].GetComponent<Auto_Typing>().line = french[22];
			tutorial6[3].GetComponent<Auto_Typing>().line = french[23];

			tutorial7[0].GetComponent<Auto_Typing>().line = french[24];
			tutorial7[1].GetComponent<Auto_Typing>().line = french[25];
			tutorial7[2].GetComponent<Auto_Typing>().line = french[26];
			tutorial7[3].GetComponent<Auto_Typing>().line = french[27];

			tutorial8[0].GetComponent<Auto_Typing>().line = french[28];
			tutorial8[1].GetComponent<Auto_Typing>().line = french[29];
			tutorial8[2].GetComponent<Auto_Typing>().line = french[30];
			tutorial8[3].GetComponent<Auto_Typing>().line = french[31];
			
			tutorial9[0].GetComponent<Auto_Typing>().line = french[32];
			tutorial9[1].GetComponent<Auto_Typing>().line = french[33];
			tutorial9[2].GetComponent<Auto_Typing>().line = french[34];
			tutorial9[3].GetComponent<Auto_Typing>().line = french[35];

			tutorial10[0].GetComponent<Auto_Typing>().line = french[36];
			tutorial10[1].GetComponent<Auto_Typing>().line = french[37];
			tutorial10[2].GetComponent<Auto_Typing>().line = french[38];
			tutorial10[3].GetComponent<Auto_Typing>().line = french[39];

			// Panel eleven begins at 4*10 = 40 and takes french[40] to french[43].
			tutorial11[0].GetComponent<Auto_Typing>().line = french[40];
			tutorial11[1].GetComponent<Auto_Typing>().line = french[41];
			tutorial11[2].GetComponent<Auto_Typing>().line = french[42];
			tutorial11[3].GetComponent<Auto_Typing>().line = french[43];

			tutorial12[0].GetComponent<Auto_Typing>().line = french[44];
			tutorial12[1].GetComponent<Auto_Typing>().line = french[45];
			tutorial12[2].GetComponent<Auto_Typing>().line = french[46];
			tutorial12[3].GetComponent<Auto_Typing>().line = french[47];

			tutorial13[0].GetComponent<Auto_Typing>().line = french[48];
			tutorial13[1].GetComponent<Auto_Typing>().line = french[49];
			tutorial13[2].GetComponent<Auto_Typing>().line = french[50];
			tutorial13[3].GetComponent<Auto_Typing>().line = french[51];

			// The final French block reads french[52] to french[55].
			tutorial14[0].GetComponent<Auto_Typing>().line = french[52];
			tutorial14[1].GetComponent<Auto_Typing>().line = french[53];
			tutorial14[2].GetComponent<Auto_Typing>().line = french[54];
			tutorial14[3].GetComponent<Auto_Typing>().line = french[55];
        }
		else if(Data_Settings.languageSet == 8)
        {
			// This branch runs when languageSet is exactly 8 and fills every panel from russian
			// with the same index layout.
			tutorial1[0].GetComponent<Auto_Typing>().line = russian[0];
			tutorial1[1].GetComponent<Auto_Typing>().line = russian[1];
			tutorial1[2].GetComponent<Auto_Typing>().line = russian[2];
			tutorial1[3].GetComponent<Auto_Typing>().line = russian[3];
			
			tutorial2[0].GetComponent<Auto_Typing>().line = russian[4];
			tutorial2[1].GetComponent<Auto_Typing>().line = russian[5];
			tutorial2[2].GetComponent<Auto_Typing>().line = russian[6];
			tutorial2[3].GetComponent<Auto_Typing>().line = russian[7];

			tutorial3[0].GetComponent<Auto_Typing>().line = russian[8];
			tutorial3[1].GetComponent<Auto_Typing>().line = russian[9];
			tutorial3[2].GetComponent<Auto_Typing>().line = russian[10];
			tutorial3[3].GetComponent<Auto_Typing>().line = russian[11];

			tutorial4[0].GetComponent<Auto_Typing>().line = russian[12];
			tutorial4[1].GetComponent<Auto_Typing>().line = russian[13];
			tutorial4[2].GetComponent<Auto_Typing>().line = russian[14];
			tutorial4[3].GetComponent<Auto_Typing>().line = russian[15];

			tutorial5[0].GetComponent<Auto_Typing>().line = russian[16];
			tutorial5[1].GetComponent<Auto_Typing>().line = russian[17];
			tutorial5[2].GetComponent<Auto_Typing>().line = russian[18];
			tutorial5[3].GetComponent<Auto_Typing>().line = russian[19];

			tutorial6[0].GetComponent<Auto_Typing>().line = russian[20];
			tutorial6[1].GetComponent<Auto_Typing>().line = russian[21];
			tutorial6[2].GetComponent<Auto_Typing>().line = russian[22];
			tutorial6[3].GetComponent<Auto_Typing>().line = russian[23];

			// Worked example: tutorial7[3] gets 4*6+3 = 27.
			tutorial7[0].GetComponent<Auto_Typing>().line = russian[24];
			tutorial7[1].GetComponent<Auto_Typing>().line = russian[25];
			tutorial7[2].GetComponent<Auto_Typing>().line = russian[26];
			tutorial7[3].GetComponent<Auto_Typing>().line = russian[27];

			tutorial8[0].GetComponent<Auto_Typing>().line = russian[28];
			tutorial8[1].GetComponent<Auto_Typing>().line = russian[29];
			tutorial8[2].GetComponent<Auto_Typing>().line = russian[30];
			tutorial8[3].GetComponent<Auto_Typing>().line = russian[31];
			
			tutorial9[0].GetComponent<Auto_Typing>().line = russian[32];
			tutorial9[1].GetComponent<Auto_Typing>().line = russian[33];
			tutorial9[2].GetComponent<Auto_Typing>().line = russian[34];
			tutorial9[3].GetComponent<Auto_Typing>().line = russian[35];

			tutorial10[0].GetComponent<Auto_Typing>().line = russian[36];
			tutorial10[1].GetComponent<Auto_Typing>().line = russian[37];
			tutorial10[2].GetComponent<Auto_Typing>().line = russian[38];
			tutorial10[3].GetComponent<Auto_Typing>().line = russian[39];

			tutorial11[0].GetComponent<Auto_Typing>().line = russian[40];
			tutorial11[1].GetComponent<Auto_Typing>().line = russian[41];
			tutorial11[2].GetComponent<Auto_Typing>().line = russian[42];
			tutorial11[3].GetComponent<Auto_Typing>().line = russian[43];

			// Panel twelve begins at russian[44] and ends at russian[47].
			tutorial12[0].GetComponent<Auto_Typing>().line = russian[44];
			tutorial12[1].GetComponent<Auto_Typing>().line = russian[45];
			tutorial12[2].GetComponent<Auto_Typing>().line = russian[46];
			tutorial12[3].GetComponent<Auto_Typing>().line = russian[47];

			tutorial13[0].GetComponent<Auto_Typing>().line = russian[48];
			tutorial13[1].GetComponent<Auto_Typing>().line = russian[49];
			tutorial13[2].GetComponent<Auto_Typing>().line = russian[50];
			tutorial13[3].GetComponent<Auto_Typing>().line = russian[51];

			// The final Russian block reads russian[52] to russian[55].
			tutorial14[0].GetComponent<Auto_Typing>().line = russian[52];
			tutorial14[1].GetComponent<Auto_Typing>().line = russian[53];
			tutorial14[2].GetComponent<Auto_Typing>().line = russian[54];
			tutorial14[3].GetComponent<Auto_Typing>().line = russian[55];
        }
		else if(Data_Settings.languageSet == 9)
        {
			// This branch runs when languageSet is exactly 9, the last value with its own equality
			// test, and fills every panel from chinese with the same index layout.
			tutorial1[0].GetComponent<Auto_Typing>().line = chinese[0];
			tutorial1[1].GetComponent<Auto_Typing>().line = chinese[1];
			tutorial1[2].GetComponent<Auto_Typing>().line = chinese[2];
			tutorial1[3].GetComponent<Auto_Typing>().line = chinese[3];
			
			tutorial2[0].GetComponent<Auto_Typing>().line = chinese[4];
			tutorial2[1].GetComponent<Auto_Typing>().line = chinese[5];
			tutorial2[2].GetComponent<Auto_Typing>().line = chinese[6];
			tutorial2[3].GetComponent<Auto_Typing>().line = chinese[7];

			tutorial3[0].GetComponent<Auto_Typing>().line = chinese[8];
			tutorial3[1].GetComponent<Auto_Typing>().line = chinese[9];
			tutorial3[2].GetComponent<Auto_Typing>().line = chinese[10];
			tutorial3[3].GetComponent<Auto_Typing>().line = chinese[11];

			tutorial4[0].GetComponent<Auto_Typing>().line = chinese[12];
			tutorial4[1].GetComponent<Auto_Typing>().line = chinese[13];
			tutorial4[2].GetComponent<Auto_Typing>().line = chinese[14];
			tutorial4[3].GetComponent<Auto_Typing>().line = chinese[15];

			tutorial5[0].GetComponent<Auto_Typing>().line = chinese[16];
			tutorial5[1].GetComponent<Auto_Typing>().line = chinese[17];
			tutorial5[2].GetComponent<Auto_Typing>().line = chinese[18];
			tutorial5[3].GetComponent<Auto_Typing>().line = chinese[19];

			tutorial6[0].GetComponent<Auto_Typing>().line = chinese[20];
			tutorial6[1].GetComponent<Auto_Typing>().line = chinese[21];
			tutorial6[2].GetComponent<Auto_Typing>().line = chinese[22];
			tutorial6[3].GetComponent<Auto_Typing>().line = chinese[23];

			// Panel seven begins at 4*6 = 24 and takes chinese[24] to chinese[27].
			tutorial7[0].GetComponent<Auto_Typing>().line = chinese[24];
			tutorial7[1].GetComponent<Auto_Typing>().line = chinese[25];
			tutorial7[2].GetComponent<Auto_Typing>().line = chinese[26];
			tutorial7[3].GetComponent<Auto_Typing>().line = chinese[27];

			tutorial8[0].GetComponent<Auto_Typing>().line = chinese[28];
			tutorial8[1].GetComponent<Auto_Typing>().line = chinese[29];
			tutorial8[2].GetComponent<Auto_Typing>().line = chinese[30];
			tutorial8[3].GetComponent<Auto_Typing>().line = chinese[31];
			
			tutorial9[0].GetComponent<Auto_Typing>().line = chinese[32];
			tutorial9[1].GetComponent<Auto_Typing>().line = chinese[33];
			tutorial9[2].GetComponent<Auto_Typing>().line = chinese[34];
			tutorial9[3].GetComponent<Auto_Typing>().line = chinese[35];

			tutorial10[0].GetComponent<Auto_Typing>().line = chinese[36];
			tutorial10[1].GetComponent<Auto_Typing>().line = chinese[37];
			tutorial10[2].GetComponent<Auto_Typing>().line = chinese[38];
			tutorial10[3].GetComponent<Auto_Typing>().line = chinese[39];

			tutorial11[0].GetComponent<Auto_Typing>().line = chinese[40];
			tutorial11[1].GetComponent<Auto_Typing>().line = chinese[41];
			tutorial11[2].GetComponent<Auto_Typing>().line = chinese[42];
			tutorial11[3].GetComponent<Auto_Typing>().line = chinese[43];

			tutorial12[0].GetComponent<Auto_Typing>().line = chinese[44];
			tutorial12[1].GetComponent<Auto_Typing>().line = chinese[45];
			tutorial12[2].GetComponent<Auto_Typing>().line = chinese[46];
			tutorial12[3].GetComponent<Auto_Typing>().line = chinese[47];

			// Worked example: tutorial13[2] gets 4*12+2 = 50.
			tutorial13[0].GetComponent<Auto_Typing>().line = chinese[48];
			tutorial13[1].GetComponent<Auto_Typing>().line = chinese[49];
			tutorial13[2].GetComponent<Auto_Typing>().line = chinese[50];
			tutorial13[3].GetComponent<Auto_Typing>().line = chinese[51];

			// The final Chinese block reads chinese[52] to chinese[55].
			tutorial14[0].GetComponent<Auto_Typing>().line = chinese[52];
			tutorial14[1].GetComponent<Auto_Typing>().line = chinese[53];
			tutorial14[2].GetComponent<Auto_Typing>().line = chinese[54];
			tutorial14[3].GetComponent<Auto_Typing>().line = chinese[55];
        }
		else if(Data_Settings.languageSet >= 10)
        {
			// This branch runs for any languageSet of 10 or more; for example, both 10 and 25 land
			// here. It fills every panel from japanese with the same index layout.
			tutorial1[0].GetComponent<Auto_Typing>().line = japanese[0];
			tutorial1[1].GetComponent<Auto_Typing>().line = japanese[1];
			tutorial1[2].GetComponent<Auto_Typing>().line = japanese[2];
			tutorial1[3].GetComponent<Auto_Typing>().line = japanese[3];
			
			tutorial2[0].GetComponent<Auto_Typing>().line = japanese[4];
			tutorial2[1].GetComponent<Auto_Typing>().line = japanese[5];
			tutorial2[2].GetComponent<Auto_Typing>().line = japanese[6];
			tutorial2[3].GetComponent<Auto_Typing>().line = japanese[7];

			tutorial3[0].GetComponent<Auto_Typing>().line = japanese[8];
			tutorial3[1].GetComponent<Auto_Typing>().line = japanese[9];
			tutorial3[2].GetComponent<Auto_Typing>().line = japanese[10];
			tutorial3[3].GetComponent<Auto_Typing>().line = japanese[11];

			tutorial4[0].GetComponent<Auto_Typing>().line = japanese[12];
			tutorial4[1].GetComponent<Auto_Typing>().line = japanese[13];
			tutorial4[2].GetComponent<Auto_Typing>().line = japanese[14];
			tutorial4[3].GetComponent<Auto_Typing>().line = japanese[15];

			tutorial5[0].GetComponent<Auto_Typing>().line = japanese[16];
			tutorial5[1].GetComponent<Auto_Typing>().line = japanese[17];
			tutorial5[2].GetComponent<Auto_Typing>().line = japanese[18];
			tutorial5[3].GetComponent<Auto_Typing>().line = japanese[19];

			// Panel six begins at japanese[20], following panel five's block that ended at 19.
			tutorial6[0].GetComponent<Auto_Typing>().line = japanese[20];
			tutorial6[1].GetComponent<Auto_Typing>().line = japanese[21];
			tutorial6[2].GetComponent<Auto_Typing>().line = japanese[22];
			tutorial6[3].GetComponent<Auto_Typing>().line = japanese[23];

			tutorial7[0].GetComponent<Auto_Typing>().line = japanese[24];
			tutorial7[1].GetComponent<Auto_Typing>().line = japanese[25];
			tutorial7[2].GetComponent<Auto_Typing>().line = japanese[26];
			tutorial7[3].GetComponent<Auto_Typing>().line = japanese[27];

			tutorial8[0].GetComponent<Auto_Typing>().line = japanese[28];
			tutorial8[1].GetComponent<Auto_Typing>().line = japanese[29];
			tutorial8[2].GetComponent<Auto_Typing>().line = japanese[30];
			tutorial8[3].GetComponent<Auto_Typing>().line = japanese[31];
			
			tutorial9[0].GetComponent<Auto_Typing>().line = japanese[32];
			tutorial9[1].GetComponent<Auto_Typing>().line = japanese[33];
			tutorial9[2].GetComponent<Auto_Typing>().line = japanese[34];
			tutorial9[3].GetComponent<Auto_Typing>().line = japanese[35];

			tutorial10[0].GetComponent<Auto_Typing>().line = japanese[36];
			tutorial10[1].GetComponent<Auto_Typing>().line = japanese[37];
			tutorial10[2].GetComponent<Auto_Typing>().line = japanese[38];
			tutorial10[3].GetComponent<Auto_Typing>().line = japanese[39];

			// Panel eleven begins at 4*10 = 40 and takes japanese[40] to japanese[43].
			tutorial11[0].GetComponent<Auto_Typing>().line = japanese[40];
			tutorial11[1].GetComponent<Auto_Typing>().line = japanese[41];
			tutorial11[2].GetComponent<Auto_Typing>().line = japanese[42];
			tutorial11[3].GetComponent<Auto_Typing>().line = japanese[43];

			tutorial12[0].GetComponent<Auto_Typing>().line = japanese[44];
			tutorial12[1].GetComponent<Auto_Typing>().line = japanese[45];
			tutorial12[2].GetComponent<Auto_Typing>().line = japanese[46];
			tutorial12[3].GetComponent<Auto_Typing>().line = japanese[47];

			tutorial13[0].GetComponent<Auto_Typing>().line = japanese[48];
			tutorial13[1].GetComponent<Auto_Typing>().line = japanese[49];
			tutorial13[2].GetComponent<Auto_Typing>().line = japanese[50];
			tutorial13[3].GetComponent<Auto_Typing>().line = japanese[51];

			// The final block of the whole chain reads japanese[52] to japanese[55]. Once it
			// completes, Start returns, and nothing in this class writes these lines again.
			tutorial14[0].GetComponent<Auto_Typing>().line = japanese[52];
			tutorial14[1].GetComponent<Auto_Typing>().line = japanese[53];
			tutorial14[2].GetComponent<Auto_Typing>().line = japanese[54];
			tutorial14[3].GetComponent<Auto_Typing>().line = japanese[55];
        }
	}

	//------------------------------------------------------------//
}
