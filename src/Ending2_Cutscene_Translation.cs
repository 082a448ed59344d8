/*
 * Chooses one of eleven parallel string arrays based on the global language setting, then copies
 * that array's first twenty-one entries, one per target, into the line field of the Auto_Typing
 * component on each of twenty-one TextMesh objects. Everything happens once, in Start, so the
 * choice reflects Data_Settings.languageSet when the component starts, and it is not revisited if
 * the setting changes later. The arrays are matched by position: entry i of whichever language
 * array is chosen goes to text[i]. Every array must therefore list the same lines in the same
 * order and hold at least twenty-one items.
 */
using UnityEngine;

/// <summary>
/// The component keeps no runtime state beyond its public arrays, which Unity serializes so they
/// can be filled in the Inspector. Start indexes them directly, so each array it reads must be
/// assigned and long enough for the indices it uses.
/// </summary>
public class Ending2_Cutscene_Translation : MonoBehaviour
{
    /// <summary>
    /// These are the targets for the translated lines. Start reads indices 0 to 20, so the array
    /// needs at least twenty-one elements, and any elements beyond index 20 are left untouched.
    /// Each element must carry an Auto_Typing component on the same GameObject, because
    /// GetComponent returns null when none is found and the field assignment that follows would
    /// then throw a NullReferenceException.
    /// </summary>
    public TextMesh[] text;

    /// <summary>
    /// There is one array per language, indexed in parallel with text: index 7 of every array
    /// supplies the line for text[7]. Start reads only the array that matches the current setting,
    /// and only its indices 0 to 20. If the selected array is shorter, an IndexOutOfRangeException
    /// is thrown partway through, leaving the earlier targets already assigned and the later ones
    /// with their previous values.
    /// </summary>
    public string[] textEnglish;
    public string[] textPortugues;
    public string[] textGerman;
    public string[] textSpanish;
    public string[] textPolish;
    public string[] textKorean;
    public string[] textItalian;
    public string[] textFrench;
    public string[] textRussian;
    public string[] textChinese;
    /// <summary>
    /// This array is also the fallback for high values: any languageSet of 10 or more selects it,
    /// as the last branch of Start shows.
    /// </summary>
    public string[] textJapanese;

    /// <summary>
    /// Unity calls Start once, before the component's first frame update. It uses eleven
    /// independent if tests rather than an else-if chain, but the ranges they cover (0 or below,
    /// each of 1 through 9, 10 or above) never overlap, so exactly one block runs for any integer.
    /// Any other script that reads Auto_Typing.line before this Start has run sees whatever value
    /// the field held beforehand.
    /// </summary>
    private void Start()
    {
        // Zero and every negative value land here, so English is the result for an unset or
        // out-of-range low setting. For example, languageSet = -1 selects textEnglish just as 0
        // does.
        if (Data_Settings.languageSet <= 0)
        {
            // Each statement calls GetComponent afresh for its TextMesh and writes only
            // Auto_Typing.line. This class never assigns TextMesh.text itself.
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
            text[14].GetComponent<Auto_Typing>().line = textEnglish[14];
            text[15].GetComponent<Auto_Typing>().line = textEnglish[15];
            text[16].GetComponent<Auto_Typing>().line = textEnglish[16];
            text[17].GetComponent<Auto_Typing>().line = textEnglish[17];
            text[18].GetComponent<Auto_Typing>().line = textEnglish[18];
            text[19].GetComponent<Auto_Typing>().line = textEnglish[19];
            // Adding a twenty-second line means extending this block and all ten others, plus
            // every language array, because each block repeats the same fixed index range by hand.
            text[20].GetComponent<Auto_Typing>().line = textEnglish[20];
        }
        // The exact-match branches start here: a setting of 1 selects textPortugues, and the same
        // one-value-per-language pattern continues up to 9.
        if (Data_Settings.languageSet == 1)
        {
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
        }
        // A languageSet of 2 reads textGerman, and the assignments mirror the English block index
        // for index.
        if (Data_Settings.languageSet == 2)
        {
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
        }
        // For languageSet = 3, text[0] receives textSpanish[0], text[5] receives textSpanish[5],
        // and so on through 20. No other block runs, because every other condition excludes 3.
        if (Data_Settings.languageSet == 3)
        {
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
        }
        // A value of 4 maps to textPolish. Arrays for languages that are not chosen may be empty
        // or unassigned with no effect, because only the selected branch dereferences its array.
        if (Data_Settings.languageSet == 4)
        {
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
        }
        // A value of 5 maps to textKorean, using the same index-for-index copy into the
        // Auto_Typing components.
        if (Data_Settings.languageSet == 5)
        {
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
        }
        // A value of 6 maps to textItalian, again writing text[0] through text[20] in order.
        if (Data_Settings.languageSet == 6)
        {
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
        }
        // A value of 7 maps to textFrench. A failure at any index stops the copy at that point, as
        // in every other block.
        if (Data_Settings.languageSet == 7)
        {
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
        }
        // A value of 8 maps to textRussian.
        if (Data_Settings.languageSet == 8)
        {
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
        }
        // A value of 9 is the last exact match and selects textChinese.
        if (Data_Settings.languageSet == 9)
        {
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
        }
        // This is the open-ended upper range: 10 selects textJapanese, and so does any larger
        // value such as 15. An out-of-range high setting therefore yields Japanese rather than
        // English.
        if (Data_Settings.languageSet >= 10)
        {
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
            // After this final assignment Start returns. The lines are set only once, and nothing
            // in this class reapplies them if the language changes while the scene is running.
            text[20].GetComponent<Auto_Typing>().line = textJapanese[20];
        }
    }
}
