/*
 * Picks one language's cutscene strings when the scene starts and hands each string to the typing
 * component on the matching text object. Start reads the static Data_Settings.languageSet in a
 * chain of tests: 0 or below takes English, 1 to 9 each take one specific language, and 10 or
 * above takes Japanese, so any int value selects exactly one block. Inside that block, slot i of
 * the text array receives entry i of the chosen string array, for i from 0 to 29. The mapping is
 * purely positional, so the order of text and of every language array has to line up sentence for
 * sentence.
 */
using Random = UnityEngine.Random;
using SceneManagement = UnityEngine.SceneManagement;
using UnityEngine;


/// <summary>
/// All its data comes from the public serialized arrays below, filled in the Unity Inspector; the
/// class keeps no other state and does no work after Start has run.
/// </summary>
public class Intro_Cutscene_Translation : MonoBehaviour
{
    /// <summary>
    /// Needs at least 30 elements, and each one must sit on a GameObject that also carries an
    /// Auto_Typing component. GetComponent returns null when that component is missing, so setting
    /// line on it throws a NullReferenceException and ends Start early, with the earlier slots
    /// already assigned. Elements past index 29 are never touched.
    /// </summary>
    public TextMesh[] text;
    /// <summary>
    /// Chosen when languageSet is 0 or any negative value, so it also covers every value below the
    /// known range. Only indices 0 to 29 are read, so it needs at least 30 entries, and any extra
    /// entries are ignored.
    /// </summary>
    public string[] textEnglish;
    /// <summary>
    /// Chosen only when languageSet is exactly 1. Only the array of the chosen language is indexed,
    /// so this one may be shorter than 30 entries without error as long as Portuguese is never
    /// selected.
    /// </summary>
    public string[] textPortugues;
    /// <summary>
    /// Chosen only when languageSet is exactly 2; it needs 30 entries, ordered to match text.
    /// </summary>
    public string[] textGerman;
    /// <summary>
    /// Chosen only when languageSet is exactly 3; it needs 30 entries, ordered to match text.
    /// </summary>
    public string[] textSpanish;
    /// <summary>
    /// Chosen only when languageSet is exactly 4; it needs 30 entries, ordered to match text.
    /// </summary>
    public string[] textPolish;
    /// <summary>
    /// Chosen only when languageSet is exactly 5; it needs 30 entries, ordered to match text.
    /// </summary>
    public string[] textKorean;
    /// <summary>
    /// Chosen only when languageSet is exactly 6; it needs 30 entries, ordered to match text.
    /// </summary>
    public string[] textItalian;
    /// <summary>
    /// Chosen only when languageSet is exactly 7; it needs 30 entries, ordered to match text.
    /// </summary>
    public string[] textFrench;
    /// <summary>
    /// Chosen only when languageSet is exactly 8; it needs 30 entries, ordered to match text.
    /// </summary>
    public string[] textRussian;
    /// <summary>
    /// Chosen only when languageSet is exactly 9, which is the last exact match before the
    /// open-ended Japanese case.
    /// </summary>
    public string[] textChinese;
    /// <summary>
    /// Chosen when languageSet is 10 or higher, so it covers every value above the known range,
    /// just as English covers every value below it.
    /// </summary>
    public string[] textJapanese;

    /// <summary>
    /// Unity calls Start once, before the first frame update of this enabled component. The
    /// language tests are separate ifs rather than else-ifs, but their conditions never overlap, so
    /// one block runs. For example, with languageSet 3 the tests 3 &lt;= 0, 3 == 1 and 3 == 2 fail,
    /// 3 == 3 passes and the Spanish block runs, and all later tests fail. Auto_Typing only picks
    /// up these values if it reads line after this Start, and Unity does not order Start calls
    /// across components unless script execution order is set.
    /// </summary>
    void Start()
    {
        //English
        if (Data_Settings.languageSet <= 0)
        {
            // GetComponent looks up the Auto_Typing on the same GameObject as text[0], and the
            // string is written into its line field. The lookup is repeated for every slot in
            // every block, so there are 30 lookups per run.
            text[0].GetComponent<Auto_Typing>().line = textEnglish[0];
            text[1].GetComponent<Auto_Typing>().line = textEnglish[1];
            text[2].GetComponent<Auto_Typing>().line = textEnglish[2];
            text[3].GetComponent<Auto_Typing>().line = textEnglish[3];
            text[4].GetComponent<Auto_Typing>().line = textEnglish[4];
            text[5].GetComponent<Auto_Typing>().line = textEnglish[5];
            text[6].GetComponent<Auto_Typing>().line = textEnglish[6];
            text[7].GetComponent<Auto_Typing>().line = textEnglish[7];
            text[8].GetComponent<Auto_Typing>().line = textEnglish[8];
            text[9].GetComponent<Auto_Typing>().line = textEnglish[9];
            text[10].GetComponent<Auto_Typing>().line = textEnglish[10];
            text[11].GetComponent<Auto_Typing>().line = textEnglish[11];
            text[12].GetComponent<Auto_Typing>().line = textEnglish[12];
            text[13].GetComponent<Auto_Typing>().line = textEnglish[13];
            // Slot 14 of the English array goes to slot 14 of text; the index is the only link
            // between a string and the object that shows it.
            text[14].GetComponent<Auto_Typing>().line = textEnglish[14];
            text[15].GetComponent<Auto_Typing>().line = textEnglish[15];
            text[16].GetComponent<Auto_Typing>().line = textEnglish[16];
            text[17].GetComponent<Auto_Typing>().line = textEnglish[17];
            text[18].GetComponent<Auto_Typing>().line = textEnglish[18];
            text[19].GetComponent<Auto_Typing>().line = textEnglish[19];
            text[20].GetComponent<Auto_Typing>().line = textEnglish[20];
            text[21].GetComponent<Auto_Typing>().line = textEnglish[21];
            text[22].GetComponent<Auto_Typing>().line = textEnglish[22];
            text[23].GetComponent<Auto_Typing>().line = textEnglish[23];
            text[24].GetComponent<Auto_Typing>().line = textEnglish[24];
            text[25].GetComponent<Auto_Typing>().line = textEnglish[25];
            text[26].GetComponent<Auto_Typing>().line = textEnglish[26];
            text[27].GetComponent<Auto_Typing>().line = textEnglish[27];
            text[28].GetComponent<Auto_Typing>().line = textEnglish[28];
            // Index 29 is the highest one read, which is why each language array needs 30 entries.
            // If textEnglish had only 29, this line would throw IndexOutOfRangeException after
            // slots 0 to 28 were already set, and slot 29 would keep its earlier value.
            text[29].GetComponent<Auto_Typing>().line = textEnglish[29];
        }

        //Portugues
        if (Data_Settings.languageSet == 1)
        {
            // Reached only for a value of exactly 1, which fails the English test because 1 <= 0
            // is false.
            text[0].GetComponent<Auto_Typing>().line = textPortugues[0];
            text[1].GetComponent<Auto_Typing>().line = textPortugues[1];
            text[2].GetComponent<Auto_Typing>().line = textPortugues[2];
            text[3].GetComponent<Auto_Typing>().line = textPortugues[3];
            text[4].GetComponent<Auto_Typing>().line = textPortugues[4];
            text[5].GetComponent<Auto_Typing>().line = textPortugues[5];
            text[6].GetComponent<Auto_Typing>().line = textPortugues[6];
            text[7].GetComponent<Auto_Typing>().line = textPortugues[7];
            text[8].GetComponent<Auto_Typing>().line = textPortugues[8];
            text[9].GetComponent<Auto_Typing>().line = textPortugues[9];
            text[10].GetComponent<Auto_Typing>().line = textPortugues[10];
            text[11].GetComponent<Auto_Typing>().line = textPortugues[11];
            text[12].GetComponent<Auto_Typing>().line = textPortugues[12];
            text[13].GetComponent<Auto_Typing>().line = textPortugues[13];
            text[14].GetComponent<Auto_Typing>().line = textPortugues[14];
            text[15].GetComponent<Auto_Typing>().line = textPortugues[15];
            text[16].GetComponent<Auto_Typing>().line = textPortugues[16];
            text[17].GetComponent<Auto_Typing>().line = textPortugues[17];
            text[18].GetComponent<Auto_Typing>().line = textPortugues[18];
            text[19].GetComponent<Auto_Typing>().line = textPortugues[19];
            text[20].GetComponent<Auto_Typing>().line = textPortugues[20];
            text[21].GetComponent<Auto_Typing>().line = textPortugues[21];
            text[22].GetComponent<Auto_Typing>().line = textPortugues[22];
            text[23].GetComponent<Auto_Typing>().line = textPortugues[23];
            text[24].GetComponent<Auto_Typing>().line = textPortugues[24];
            text[25].GetComponent<Auto_Typing>().line = textPortugues[25];
            text[26].GetComponent<Auto_Typing>().line = textPortugues[26];
            text[27].GetComponent<Auto_Typing>().line = textPortugues[27];
            text[28].GetComponent<Auto_Typing>().line = textPortugues[28];
            // For languageSet 1, the remaining tests for 2 through 10 and above are still checked
            // after this line, but all of them are false, so nothing overwrites these strings.
            text[29].GetComponent<Auto_Typing>().line = textPortugues[29];
        }

        //German
        if (Data_Settings.languageSet == 2)
        {
            // The same 30 text objects are filled for every language; choosing German only changes
            // which string array feeds them.
            text[0].GetComponent<Auto_Typing>().line = textGerman[0];
            text[1].GetComponent<Auto_Typing>().line = textGerman[1];
            text[2].GetComponent<Auto_Typing>().line = textGerman[2];
            text[3].GetComponent<Auto_Typing>().line = textGerman[3];
            text[4].GetComponent<Auto_Typing>().line = textGerman[4];
            text[5].GetComponent<Auto_Typing>().line = textGerman[5];
            text[6].GetComponent<Auto_Typing>().line = textGerman[6];
            text[7].GetComponent<Auto_Typing>().line = textGerman[7];
            text[8].GetComponent<Auto_Typing>().line = textGerman[8];
            text[9].GetComponent<Auto_Typing>().line = textGerman[9];
            text[10].GetComponent<Auto_Typing>().line = textGerman[10];
            text[11].GetComponent<Auto_Typing>().line = textGerman[11];
            text[12].GetComponent<Auto_Typing>().line = textGerman[12];
            text[13].GetComponent<Auto_Typing>().line = textGerman[13];
            text[14].GetComponent<Auto_Typing>().line = textGerman[14];
            text[15].GetComponent<Auto_Typing>().line = textGerman[15];
            text[16].GetComponent<Auto_Typing>().line = textGerman[16];
            text[17].GetComponent<Auto_Typing>().line = textGerman[17];
            text[18].GetComponent<Auto_Typing>().line = textGerman[18];
            text[19].GetComponent<Auto_Typing>().line = textGerman[19];
            text[20].GetComponent<Auto_Typing>().line = textGerman[20];
            text[21].GetComponent<Auto_Typing>().line = textGerman[21];
            text[22].GetComponent<Auto_Typing>().line = textGerman[22];
            text[23].GetComponent<Auto_Typing>().line = textGerman[23];
            text[24].GetComponent<Auto_Typing>().line = textGerman[24];
            text[25].GetComponent<Auto_Typing>().line = textGerman[25];
            text[26].GetComponent<Auto_Typing>().line = textGerman[26];
            text[27].GetComponent<Auto_Typing>().line = textGerman[27];
            text[28].GetComponent<Auto_Typing>().line = textGerman[28];
            // Slot 29 ends the German block; a German array with fewer than 30 entries would stop
            // Start at its first missing index.
            text[29].GetComponent<Auto_Typing>().line = textGerman[29];
        }

        //Spanish 
        if (Data_Settings.languageSet == 3)
        {
            // With languageSet 3 the block starts here, and, for example, text[5] below receives
            // textSpanish[5].
            text[0].GetComponent<Auto_Typing>().line = textSpanish[0];
            text[1].GetComponent<Auto_Typing>().line = textSpanish[1];
            text[2].GetComponent<Auto_Typing>().line = textSpanish[2];
            text[3].GetComponent<Auto_Typing>().line = textSpanish[3];
            text[4].GetComponent<Auto_Typing>().line = textSpanish[4];
            text[5].GetComponent<Auto_Typing>().line = textSpanish[5];
            text[6].GetComponent<Auto_Typing>().line = textSpanish[6];
            text[7].GetComponent<Auto_Typing>().line = textSpanish[7];
            text[8].GetComponent<Auto_Typing>().line = textSpanish[8];
            text[9].GetComponent<Auto_Typing>().line = textSpanish[9];
            text[10].GetComponent<Auto_Typing>().line = textSpanish[10];
            text[11].GetComponent<Auto_Typing>().line = textSpanish[11];
            text[12].GetComponent<Auto_Typing>().line = textSpanish[12];
            text[13].GetComponent<Auto_Typing>().line = textSpanish[13];
            text[14].GetComponent<Auto_Typing>().line = textSpanish[14];
            text[15].GetComponent<Auto_Typing>().line = textSpanish[15];
            text[16].GetComponent<Auto_Typing>().line = textSpanish[16];
            text[17].GetComponent<Auto_Typing>().line = textSpanish[17];
            text[18].GetComponent<Auto_Typing>().line = textSpanish[18];
            text[19].GetComponent<Auto_Typing>().line = textSpanish[19];
            text[20].GetComponent<Auto_Typing>().line = textSpanish[20];
            text[21].GetComponent<Auto_Typing>().line = textSpanish[21];
            text[22].GetComponent<Auto_Typing>().line = textSpanish[22];
            text[23].GetComponent<Auto_Typing>().line = textSpanish[23];
            text[24].GetComponent<Auto_Typing>().line = textSpanish[24];
            text[25].GetComponent<Auto_Typing>().line = textSpanish[25];
            text[26].GetComponent<Auto_Typing>().line = textSpanish[26];
            text[27].GetComponent<Auto_Typing>().line = textSpanish[27];
            text[28].GetComponent<Auto_Typing>().line = textSpanish[28];
            // Last Spanish slot; after it no further condition matches a value of 3.
            text[29].GetComponent<Auto_Typing>().line = textSpanish[29];
        }

        //Polish
        if (Data_Settings.languageSet == 4)
        {
            // Each assignment overwrites whatever line value the Auto_Typing had from the scene.
            // Slots not reached because Start aborted keep that earlier value.
            text[0].GetComponent<Auto_Typing>().line = textPolish[0];
            text[1].GetComponent<Auto_Typing>().line = textPolish[1];
            text[2].GetComponent<Auto_Typing>().line = textPolish[2];
            text[3].GetComponent<Auto_Typing>().line = textPolish[3];
            text[4].GetComponent<Auto_Typing>().line = textPolish[4];
            text[5].GetComponent<Auto_Typing>().line = textPolish[5];
            text[6].GetComponent<Auto_Typing>().line = textPolish[6];
            text[7].GetComponent<Auto_Typing>().line = textPolish[7];
            text[8].GetComponent<Auto_Typing>().line = textPolish[8];
            text[9].GetComponent<Auto_Typing>().line = textPolish[9];
            text[10].GetComponent<Auto_Typing>().line = textPolish[10];
            text[11].GetComponent<Auto_Typing>().line = textPolish[11];
            text[12].GetComponent<Auto_Typing>().line = textPolish[12];
            text[13].GetComponent<Auto_Typing>().line = textPolish[13];
            text[14].GetComponent<Auto_Typing>().line = textPolish[14];
            text[15].GetComponent<Auto_Typing>().line = textPolish[15];
            text[16].GetComponent<Auto_Typing>().line = textPolish[16];
            text[17].GetComponent<Auto_Typing>().line = textPolish[17];
            text[18].GetComponent<Auto_Typing>().line = textPolish[18];
            text[19].GetComponent<Auto_Typing>().line = textPolish[19];
            text[20].GetComponent<Auto_Typing>().line = textPolish[20];
            text[21].GetComponent<Auto_Typing>().line = textPolish[21];
            text[22].GetComponent<Auto_Typing>().line = textPolish[22];
            text[23].GetComponent<Auto_Typing>().line = textPolish[23];
            text[24].GetComponent<Auto_Typing>().line = textPolish[24];
            text[25].GetComponent<Auto_Typing>().line = textPolish[25];
            text[26].GetComponent<Auto_Typing>().line = textPolish[26];
            text[27].GetComponent<Auto_Typing>().line = textPolish[27];
            text[28].GetComponent<Auto_Typing>().line = textPolish[28];
            // Closes the Polish block for languageSet 4; all 30 slots have now been written from
            // textPolish.
            text[29].GetComponent<Auto_Typing>().line = textPolish[29];
        }

        //Korean
        if (Data_Settings.languageSet == 5)
        {
            // Index i here must be the same sentence as index i in every other language array.
            // Inserting a sentence into one array but not the others shifts every later slot for
            // that language only.
            text[0].GetComponent<Auto_Typing>().line = textKorean[0];
            text[1].GetComponent<Auto_Typing>().line = textKorean[1];
            text[2].GetComponent<Auto_Typing>().line = textKorean[2];
            text[3].GetComponent<Auto_Typing>().line = textKorean[3];
            text[4].GetComponent<Auto_Typing>().line = textKorean[4];
            text[5].GetComponent<Auto_Typing>().line = textKorean[5];
            text[6].GetComponent<Auto_Typing>().line = textKorean[6];
            text[7].GetComponent<Auto_Typing>().line = textKorean[7];
            text[8].GetComponent<Auto_Typing>().line = textKorean[8];
            text[9].GetComponent<Auto_Typing>().line = textKorean[9];
            text[10].GetComponent<Auto_Typing>().line = textKorean[10];
            text[11].GetComponent<Auto_Typing>().line = textKorean[11];
            text[12].GetComponent<Auto_Typing>().line = textKorean[12];
            text[13].GetComponent<Auto_Typing>().line = textKorean[13];
            text[14].GetComponent<Auto_Typing>().line = textKorean[14];
            text[15].GetComponent<Auto_Typing>().line = textKorean[15];
            text[16].GetComponent<Auto_Typing>().line = textKorean[16];
            text[17].GetComponent<Auto_Typing>().line = textKorean[17];
            text[18].GetComponent<Auto_Typing>().line = textKorean[18];
            text[19].GetComponent<Auto_Typing>().line = textKorean[19];
            text[20].GetComponent<Auto_Typing>().line = textKorean[20];
            text[21].GetComponent<Auto_Typing>().line = textKorean[21];
            text[22].GetComponent<Auto_Typing>().line = textKorean[22];
            text[23].GetComponent<Auto_Typing>().line = textKorean[23];
            text[24].GetComponent<Auto_Typing>().line = textKorean[24];
            text[25].GetComponent<Auto_Typing>().line = textKorean[25];
            text[26].GetComponent<Auto_Typing>().line = textKorean[26];
            text[27].GetComponent<Auto_Typing>().line = textKorean[27];
            text[28].GetComponent<Auto_Typing>().line = textKorean[28];
            // Final Korean slot, reached only when all 30 earlier lookups and reads succeeded.
            text[29].GetComponent<Auto_Typing>().line = textKorean[29];
        }

        //Italian
        if (Data_Settings.languageSet == 6)
        {
            // Runs only for languageSet exactly 6; the component lookup and the index pattern are
            // the same as in every other block.
            text[0].GetComponent<Auto_Typing>().line = textItalian[0];
            text[1].GetComponent<Auto_Typing>().line = textItalian[1];
            text[2].GetComponent<Auto_Typing>().line = textItalian[2];
            text[3].GetComponent<Auto_Typing>().line = textItalian[3];
            text[4].GetComponent<Auto_Typing>().line = textItalian[4];
            text[5].GetComponent<Auto_Typing>().line = textItalian[5];
            text[6].GetComponent<Auto_Typing>().line = textItalian[6];
            text[7].GetComponent<Auto_Typing>().line = textItalian[7];
            text[8].GetComponent<Auto_Typing>().line = textItalian[8];
            text[9].GetComponent<Auto_Typing>().line = textItalian[9];
            text[10].GetComponent<Auto_Typing>().line = textItalian[10];
            text[11].GetComponent<Auto_Typing>().line = textItalian[11];
            text[12].GetComponent<Auto_Typing>().line = textItalian[12];
            text[13].GetComponent<Auto_Typing>().line = textItalian[13];
            text[14].GetComponent<Auto_Typing>().line = textItalian[14];
            text[15].GetComponent<Auto_Typing>().line = textItalian[15];
            text[16].GetComponent<Auto_Typing>().line = textItalian[16];
            text[17].GetComponent<Auto_Typing>().line = textItalian[17];
            text[18].GetComponent<Auto_Typing>().line = textItalian[18];
            text[19].GetComponent<Auto_Typing>().line = textItalian[19];
            text[20].GetComponent<Auto_Typing>().line = textItalian[20];
            text[21].GetComponent<Auto_Typing>().line = textItalian[21];
            text[22].GetComponent<Auto_Typing>().line = textItalian[22];
            text[23].GetComponent<Auto_Typing>().line = textItalian[23];
            text[24].GetComponent<Auto_Typing>().line = textItalian[24];
            text[25].GetComponent<Auto_Typing>().line = textItalian[25];
            text[26].GetComponent<Auto_Typing>().line = textItalian[26];
            text[27].GetComponent<Auto_Typing>().line = textItalian[27];
            text[28].GetComponent<Auto_Typing>().line = textItalian[28];
            // Last Italian slot; text entries past index 29, if any, are left unchanged.
            text[29].GetComponent<Auto_Typing>().line = textItalian[29];
        }

        //French
        if (Data_Settings.languageSet == 7)
        {
            // Runs only for languageSet exactly 7.
            text[0].GetComponent<Auto_Typing>().line = textFrench[0];
            text[1].GetComponent<Auto_Typing>().line = textFrench[1];
            text[2].GetComponent<Auto_Typing>().line = textFrench[2];
            text[3].GetComponent<Auto_Typing>().line = textFrench[3];
            text[4].GetComponent<Auto_Typing>().line = textFrench[4];
            text[5].GetComponent<Auto_Typing>().line = textFrench[5];
            text[6].GetComponent<Auto_Typing>().line = textFrench[6];
            text[7].GetComponent<Auto_Typing>().line = textFrench[7];
            text[8].GetComponent<Auto_Typing>().line = textFrench[8];
            text[9].GetComponent<Auto_Typing>().line = textFrench[9];
            text[10].GetComponent<Auto_Typing>().line = textFrench[10];
            text[11].GetComponent<Auto_Typing>().line = textFrench[11];
            text[12].GetComponent<Auto_Typing>().line = textFrench[12];
            text[13].GetComponent<Auto_Typing>().line = textFrench[13];
            text[14].GetComponent<Auto_Typing>().line = textFrench[14];
            text[15].GetComponent<Auto_Typing>().line = textFrench[15];
            text[16].GetComponent<Auto_Typing>().line = textFrench[16];
            text[17].GetComponent<Auto_Typing>().line = textFrench[17];
            text[18].GetComponent<Auto_Typing>().line = textFrench[18];
            text[19].GetComponent<Auto_Typing>().line = textFrench[19];
            text[20].GetComponent<Auto_Typing>().line = textFrench[20];
            text[21].GetComponent<Auto_Typing>().line = textFrench[21];
            text[22].GetComponent<Auto_Typing>().line = textFrench[22];
            text[23].GetComponent<Auto_Typing>().line = textFrench[23];
            text[24].GetComponent<Auto_Typing>().line = textFrench[24];
            text[25].GetComponent<Auto_Typing>().line = textFrench[25];
            text[26].GetComponent<Auto_Typing>().line = textFrench[26];
            text[27].GetComponent<Auto_Typing>().line = textFrench[27];
            text[28].GetComponent<Auto_Typing>().line = textFrench[28];
            // Final French assignment; nothing later in Start touches text for a value of 7.
            text[29].GetComponent<Auto_Typing>().line = textFrench[29];
        }

        //Russian
        if (Data_Settings.languageSet == 8)
        {
            // Runs only for languageSet exactly 8.
            text[0].GetComponent<Auto_Typing>().line = textRussian[0];
            text[1].GetComponent<Auto_Typing>().line = textRussian[1];
            text[2].GetComponent<Auto_Typing>().line = textRussian[2];
            text[3].GetComponent<Auto_Typing>().line = textRussian[3];
            text[4].GetComponent<Auto_Typing>().line = textRussian[4];
            text[5].GetComponent<Auto_Typing>().line = textRussian[5];
            text[6].GetComponent<Auto_Typing>().line = textRussian[6];
            text[7].GetComponent<Auto_Typing>().line = textRussian[7];
            text[8].GetComponent<Auto_Typing>().line = textRussian[8];
            text[9].GetComponent<Auto_Typing>().line = textRussian[9];
            text[10].GetComponent<Auto_Typing>().line = textRussian[10];
            text[11].GetComponent<Auto_Typing>().line = textRussian[11];
            text[12].GetComponent<Auto_Typing>().line = textRussian[12];
            text[13].GetComponent<Auto_Typing>().line = textRussian[13];
            text[14].GetComponent<Auto_Typing>().line = textRussian[14];
            text[15].GetComponent<Auto_Typing>().line = textRussian[15];
            text[16].GetComponent<Auto_Typing>().line = textRussian[16];
            text[17].GetComponent<Auto_Typing>().line = textRussian[17];
            text[18].GetComponent<Auto_Typing>().line = textRussian[18];
            text[19].GetComponent<Auto_Typing>().line = textRussian[19];
            text[20].GetComponent<Auto_Typing>().line = textRussian[20];
            text[21].GetComponent<Auto_Typing>().line = textRussian[21];
            text[22].GetComponent<Auto_Typing>().line = textRussian[22];
            text[23].GetComponent<Auto_Typing>().line = textRussian[23];
            text[24].GetComponent<Auto_Typing>().line = textRussian[24];
            text[25].GetComponent<Auto_Typing>().line = textRussian[25];
            text[26].GetComponent<Auto_Typing>().line = textRussian[26];
            text[27].GetComponent<Auto_Typing>().line = textRussian[27];
            text[28].GetComponent<Auto_Typing>().line = textRussian[28];
            // Last Russian slot; the Chinese and Japanese tests that follow are false for 8.
            text[29].GetComponent<Auto_Typing>().line = textRussian[29];
        }

        //Chinese
        if (Data_Settings.languageSet == 9)
        {
            // Runs only for languageSet exactly 9; a value of 10 falls through to the Japanese
            // block instead.
            text[0].GetComponent<Auto_Typing>().line = textChinese[0];
            text[1].GetComponent<Auto_Typing>().line = textChinese[1];
            text[2].GetComponent<Auto_Typing>().line = textChinese[2];
            text[3].GetComponent<Auto_Typing>().line = textChinese[3];
            text[4].GetComponent<Auto_Typing>().line = textChinese[4];
            text[5].GetComponent<Auto_Typing>().line = textChinese[5];
            text[6].GetComponent<Auto_Typing>().line = textChinese[6];
            text[7].GetComponent<Auto_Typing>().line = textChinese[7];
            text[8].GetComponent<Auto_Typing>().line = textChinese[8];
            text[9].GetComponent<Auto_Typing>().line = textChinese[9];
            text[10].GetComponent<Auto_Typing>().line = textChinese[10];
            text[11].GetComponent<Auto_Typing>().line = textChinese[11];
            text[12].GetComponent<Auto_Typing>().line = textChinese[12];
            text[13].GetComponent<Auto_Typing>().line = textChinese[13];
            text[14].GetComponent<Auto_Typing>().line = textChinese[14];
            text[15].GetComponent<Auto_Typing>().line = textChinese[15];
            text[16].GetComponent<Auto_Typing>().line = textChinese[16];
            text[17].GetComponent<Auto_Typing>().line = textChinese[17];
            text[18].GetComponent<Auto_Typing>().line = textChinese[18];
            text[19].GetComponent<Auto_Typing>().line = textChinese[19];
            text[20].GetComponent<Auto_Typing>().line = textChinese[20];
            text[21].GetComponent<Auto_Typing>().line = textChinese[21];
            text[22].GetComponent<Auto_Typing>().line = textChinese[22];
            text[23].GetComponent<Auto_Typing>().line = textChinese[23];
            text[24].GetComponent<Auto_Typing>().line = textChinese[24];
            text[25].GetComponent<Auto_Typing>().line = textChinese[25];
            text[26].GetComponent<Auto_Typing>().line = textChinese[26];
            text[27].GetComponent<Auto_Typing>().line = textChinese[27];
            text[28].GetComponent<Auto_Typing>().line = textChinese[28];
            // Last Chinese slot; only the final Japanese test remains, and it is false for 9.
            text[29].GetComponent<Auto_Typing>().line = textChinese[29];
        }

        //Japanese
        if (Data_Settings.languageSet >= 10)
        {
            // The >= 10 test catches every larger value, so a setting of 15, for example, also
            // produces Japanese text.
            text[0].GetComponent<Auto_Typing>().line = textJapanese[0];
            text[1].GetComponent<Auto_Typing>().line = textJapanese[1];
            text[2].GetComponent<Auto_Typing>().line = textJapanese[2];
            text[3].GetComponent<Auto_Typing>().line = textJapanese[3];
            text[4].GetComponent<Auto_Typing>().line = textJapanese[4];
            text[5].GetComponent<Auto_Typing>().line = textJapanese[5];
            text[6].GetComponent<Auto_Typing>().line = textJapanese[6];
            text[7].GetComponent<Auto_Typing>().line = textJapanese[7];
            text[8].GetComponent<Auto_Typing>().line = textJapanese[8];
            text[9].GetComponent<Auto_Typing>().line = textJapanese[9];
            text[10].GetComponent<Auto_Typing>().line = textJapanese[10];
            text[11].GetComponent<Auto_Typing>().line = textJapanese[11];
            text[12].GetComponent<Auto_Typing>().line = textJapanese[12];
            text[13].GetComponent<Auto_Typing>().line = textJapanese[13];
            text[14].GetComponent<Auto_Typing>().line = textJapanese[14];
            text[15].GetComponent<Auto_Typing>().line = textJapanese[15];
            text[16].GetComponent<Auto_Typing>().line = textJapanese[16];
            text[17].GetComponent<Auto_Typing>().line = textJapanese[17];
            text[18].GetComponent<Auto_Typing>().line = textJapanese[18];
            text[19].GetComponent<Auto_Typing>().line = textJapanese[19];
            text[20].GetComponent<Auto_Typing>().line = textJapanese[20];
            text[21].GetComponent<Auto_Typing>().line = textJapanese[21];
            text[22].GetComponent<Auto_Typing>().line = textJapanese[22];
            text[23].GetComponent<Auto_Typing>().line = textJapanese[23];
            text[24].GetComponent<Auto_Typing>().line = textJapanese[24];
            text[25].GetComponent<Auto_Typing>().line = textJapanese[25];
            text[26].GetComponent<Auto_Typing>().line = textJapanese[26];
            text[27].GetComponent<Auto_Typing>().line = textJapanese[27];
            text[28].GetComponent<Auto_Typing>().line = textJapanese[28];
            // After this slot Start returns. Nothing in the class reacts to later changes of
            // languageSet, so a language switch made after this point does not change these lines
            // unless Start runs again on a new instance of the component.
            text[29].GetComponent<Auto_Typing>().line = textJapanese[29];
        }
    }
}
