/*
 * Fills eleven TextMesh labels with strings from the language array chosen by
 * Data_Settings.languageSet, once, when the component starts. Branch selection works as in the
 * cutscene translator: 0 or less picks english, 1 through 9 pick the matching array, and 10 or
 * more picks japanese. Each array is read at indices 0 through 10 in a fixed slot order, and the
 * stage label is built by appending currentStage to the string at index 9.
 */
using UnityEngine;

public class HUD_Translation : MonoBehaviour
{
    /// <summary>
    /// This is the suffix appended to slot 9 for the stage label, and it is not translated. A null
    /// value concatenates as an empty string, so the label then shows only the translated prefix.
    /// </summary>
    public string currentStage;

    /// <summary>
    /// Unlike the cutscene translator, this class assigns these labels' text directly, so the
    /// TextMesh shows the new text as soon as Start has run.
    /// </summary>
    public TextMesh stage;
    public TextMesh stageComplete;
    public TextMesh timer;
    public TextMesh score;
    public TextMesh resume;
    public TextMesh backToTitle;
    public TextMesh controls;
    public TextMesh exit;
    public TextMesh areYouSure;
    public TextMesh yesOption;
    public TextMesh noOption;

    /// <summary>
    /// All eleven arrays share this slot order: 0 timer, 1 score, 2 resume, 3 backToTitle, 4
    /// controls, 5 exit, 6 areYouSure, 7 yesOption, 8 noOption, 9 stage prefix, 10 stageComplete.
    /// The selected array needs at least eleven entries, while arrays that are not selected are
    /// never read.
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
    /// Labels are set one after another. If the selected array is too short or a TextMesh reference
    /// is unassigned, the exception stops Start midway, and the remaining labels keep their scene
    /// values.
    /// </summary>
    private void Start()
    {
        if (Data_Settings.languageSet <= 0)
        {
            timer.text = english[0];
            score.text = english[1];
            resume.text = english[2];
            backToTitle.text = english[3];
            controls.text = english[4];
            exit.text = english[5];
            areYouSure.text = english[6];
            yesOption.text = english[7];
            noOption.text = english[8];
            // Example: with english[9] = "Stage " and currentStage = "2", the label reads "Stage
            // 2". Any space between the two parts must be part of the translated prefix, because
            // none is inserted here.
            stage.text = english[9] + currentStage;
            stageComplete.text = english[10];
        }
        if (Data_Settings.languageSet == 1)
        {
            timer.text = portuguese[0];
            score.text = portuguese[1];
            resume.text = portuguese[2];
            backToTitle.text = portuguese[3];
            controls.text = portuguese[4];
            exit.text = portuguese[5];
            areYouSure.text = portuguese[6];
            yesOption.text = portuguese[7];
            noOption.text = portuguese[8];
            stage.text = portuguese[9] + currentStage;
            stageComplete.text = portuguese[10];
        }
        if (Data_Settings.languageSet == 2)
        {
            timer.text = german[0];
            score.text = german[1];
            resume.text = german[2];
            backToTitle.text = german[3];
            controls.text = german[4];
            exit.text = german[5];
            areYouSure.text = german[6];
            yesOption.text = german[7];
            noOption.text = german[8];
            stage.text = german[9] + currentStage;
            stageComplete.text = german[10];
        }
        if (Data_Settings.languageSet == 3)
        {
            timer.text = spanish[0];
            score.text = spanish[1];
            resume.text = spanish[2];
            backToTitle.text = spanish[3];
            controls.text = spanish[4];
            exit.text = spanish[5];
            areYouSure.text = spanish[6];
            yesOption.text = spanish[7];
            noOption.text = spanish[8];
            stage.text = spanish[9] + currentStage;
            stageComplete.text = spanish[10];
        }
        if (Data_Settings.languageSet == 4)
        {
            timer.text = polish[0];
            score.text = polish[1];
            resume.text = polish[2];
            backToTitle.text = polish[3];
            controls.text = polish[4];
            exit.text = polish[5];
            areYouSure.text = polish[6];
            yesOption.text = polish[7];
            noOption.text = polish[8];
            stage.text = polish[9] + currentStage;
            stageComplete.text = polish[10];
        }
        if (Data_Settings.languageSet == 5)
        {
            timer.text = korean[0];
            score.text = korean[1];
            resume.text = korean[2];
            backToTitle.text = korean[3];
            controls.text = korean[4];
            exit.text = korean[5];
            areYouSure.text = korean[6];
            yesOption.text = korean[7];
            noOption.text = korean[8];
            stage.text = korean[9] + currentStage;
            stageComplete.text = korean[10];
        }
        if (Data_Settings.languageSet == 6)
        {
            timer.text = italian[0];
            score.text = italian[1];
            resume.text = italian[2];
            backToTitle.text = italian[3];
            controls.text = italian[4];
            exit.text = italian[5];
            areYouSure.text = italian[6];
            yesOption.text = italian[7];
            noOption.text = italian[8];
            stage.text = italian[9] + currentStage;
            stageComplete.text = italian[10];
        }
        if (Data_Settings.languageSet == 7)
        {
            timer.text = french[0];
            score.text = french[1];
            resume.text = french[2];
            backToTitle.text = french[3];
            controls.text = french[4];
            exit.text = french[5];
            areYouSure.text = french[6];
            yesOption.text = french[7];
            noOption.text = french[8];
            stage.text = french[9] + currentStage;
            stageComplete.text = french[10];
        }
        if (Data_Settings.languageSet == 8)
        {
            timer.text = russian[0];
            score.text = russian[1];
            resume.text = russian[2];
            backToTitle.text = russian[3];
            controls.text = russian[4];
            exit.text = russian[5];
            areYouSure.text = russian[6];
            yesOption.text = russian[7];
            noOption.text = russian[8];
            stage.text = russian[9] + currentStage;
            stageComplete.text = russian[10];
        }
        if (Data_Settings.languageSet == 9)
        {
            timer.text = chinese[0];
            score.text = chinese[1];
            resume.text = chinese[2];
            backToTitle.text = chinese[3];
            controls.text = chinese[4];
            exit.text = chinese[5];
            areYouSure.text = chinese[6];
            yesOption.text = chinese[7];
            noOption.text = chinese[8];
            stage.text = chinese[9] + currentStage;
            stageComplete.text = chinese[10];
        }
        // Values of 10 or more fall through to Japanese, matching the cutscene class, so no
        // setting leaves the labels unassigned.
        if (Data_Settings.languageSet >= 10)
        {
            timer.text = japanese[0];
            score.text = japanese[1];
            resume.text = japanese[2];
            backToTitle.text = japanese[3];
            controls.text = japanese[4];
            exit.text = japanese[5];
            areYouSure.text = japanese[6];
            yesOption.text = japanese[7];
            noOption.text = japanese[8];
            stage.text = japanese[9] + currentStage;
            stageComplete.text = japanese[10];
        }
    }
}
