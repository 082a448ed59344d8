/*
 * Runs a title menu with two pages: a first page that waits for Submit, then a list of five
 * entries that you move through with the arrow keys, an analog axis and a digital axis. Three
 * fields hold the shared state: optionsScreen picks the page, optionsLine is the highlighted entry
 * from 0 to 4, and optionsSet locks all input once an entry is confirmed. After each input that
 * changes this state, the code calls UpdateScreens and then UpdateOptions, which show the right
 * objects and move the cursor. Confirming an entry starts the Blink coroutine, which flashes that
 * entry for one second and then calls Continue, NewGame, Tutorial or Options, while the last entry
 * quits at once. Before any input, Start uses Data_Settings to adjust the saved stage, print the
 * high score and enable one camera filter.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class Title_Screen : MonoBehaviour
{
	// Screen Options
    public int optionsScreen;
    /// <summary>
    /// The highlighted menu entry. The navigation code keeps it between 0 and 4. Entry n has its
    /// text object at options[n + 1], so 0 maps to options[1] and 4 maps to options[5].
    /// </summary>
    public int optionsLine;
    /// <summary>
    /// Set to true once an entry is confirmed. Every navigation and confirm branch requires it to
    /// be false, so after a choice the menu ignores further input until the scene changes. It is
    /// also what hides the cursor in UpdateScreens.
    /// </summary>
    bool	   optionsSet;

    // Options Start
    public GameObject[] options;
    public GameObject   cursor;

    // Score Translations
    public string[] scoreTranslations;

    // Movement Settings
    private bool buttonPressAnalog;
    /// <summary>
    /// Becomes true once the analog axis has returned to its dead zone. This lets the reset branch
    /// in Update run only once per return to the centre.
    /// </summary>
    private bool buttonHoldAnalog;
    /// <summary>
    /// Works the same way as buttonPressAnalog, but for the "Vertical(D)" axis. Each axis has its
    /// own pair of latches, so one cannot block the other.
    /// </summary>
    private bool buttonPressDigital;
    private bool buttonHoldDigital;

    // Mode Warning
    public GameObject modeWarning;
    /// <summary>
    /// Greyed in Awake when SteamManager reports it is not initialized. Apart from that colour
    /// change, nothing here touches it.
    /// </summary>
    public GameObject version;

    // Global Lighting Filter
    private int filterCamera;
    /// <summary>
    /// filterActive keeps at most one of these three components enabled at a time.
    /// </summary>
    public CameraFilterPack_Color_Chromatic_Aberration filter1;
    public CameraFilterPack_TV_ARCADE                  filter2;
    public CameraFilterPack_TV_Distorted                filter3;

    // SFX
    public AudioClip selectSFX;
    public AudioClip cursorSFX;

    //Leaderboard
    public Steam_Leaderboard_EX leaderboard;

    /// <summary>
    /// Awake runs before Start, so the settings are already loaded when Start and the first Update
    /// read Data_Settings.
    /// </summary>
    void Awake()
    {
        // WaitForSeconds in Blink uses scaled time. If a previous scene left timeScale at 0, the
        // flash would never end and the chosen scene would never load.
        Time.timeScale = 1;
        // Every Data_Settings value read later in this class comes from this load. Reading them
        // before this call would give whatever was in memory beforehand.
        Data_Settings.Load();

        if (!SteamManager.Initialized)
            version.GetComponent<TextMesh>().color = Color.grey;
    }

    /// <summary>
    /// Also writes the high score into options[6], padded by the "0000000" format to seven digits:
    /// 12345 becomes "0012345", and a number longer than seven digits is shown in full. The line
    /// prefix is scoreTranslations[languageSet], with values of 0 or less using index 0 and values
    /// of 10 or more using index 10, so the array needs eleven entries.
    /// </summary>
    void Start()
    {
        // Setting stageSaved to -1 makes the first entry grey below, and because Blink's first
        // branch needs stageSaved >= 1, that entry cannot be chosen. It also sends NewGame
        // straight to its fresh-start branch.
        if (Data_Settings.masterMode == true)
            Data_Settings.stageSaved = -1;

        // Invoke calls UploadScore by name after three seconds, and only when the saved high score
        // is above 300000. Renaming that method on Steam_Leaderboard_EX would make this call do
        // nothing.
        if (Data_Settings.highScoreSaved > 300000)
            leaderboard.Invoke("UploadScore", 3);

        optionsScreen = 0;
        optionsLine   = 0;
        optionsSet    = false;

        // Draws the first page with optionsScreen at 0, so the list and the cursor start hidden.
        // modeWarning is then hidden until Submit decides whether it should be shown.
        UpdateScreens();
        UpdateOptions();
        modeWarning.SetActive(false);

        // filterCamera is copied from settings before filterActive reads it. filterActive reads
        // only this copy.
        AudioListener.volume = Data_Settings.volume;
        filterCamera         = Data_Settings.filter;

        filterActive();

        // Language Settings
        if (Data_Settings.languageSet <= 0)  
            options[6].GetComponent<TextMesh>().text = scoreTranslations[0] + Data_Settings.highScoreSaved.ToString("0000000");

        else if (Data_Settings.languageSet == 1)
            options[6].GetComponent<TextMesh>().text = scoreTranslations[1] + Data_Settings.highScoreSaved.ToString("0000000");

        else if (Data_Settings.languageSet == 2)
            options[6].GetComponent<TextMesh>().text = scoreTranslations[2] + Data_Settings.highScoreSaved.ToString("0000000");

        else if (Data_Settings.languageSet == 3)
            options[6].GetComponent<TextMesh>().text = scoreTranslations[3] + Data_Settings.highScoreSaved.ToString("0000000");

        else if (Data_Settings.languageSet == 4)
            options[6].GetComponent<TextMesh>().text = scoreTranslations[4] + Data_Settings.highScoreSaved.ToString("0000000");

        else if (Data_Settings.languageSet == 5)
            options[6].GetComponent<TextMesh>().text = scoreTranslations[5] + Data_Settings.highScoreSaved.ToString("0000000");

        else if (Data_Settings.languageSet == 6)
            options[6].GetComponent<TextMesh>().text = scoreTranslations[6] + Data_Settings.highScoreSaved.ToString("0000000");

        else if (Data_Settings.languageSet == 7)
            options[6].GetComponent<TextMesh>().text = scoreTranslations[7] + Data_Settings.highScoreSaved.ToString("0000000");

        else if (Data_Settings.languageSet == 8)
            options[6].GetComponent<TextMesh>().text = scoreTranslations[8] + Data_Settings.highScoreSaved.ToString("0000000");

        else if (Data_Settings.languageSet == 9)
            options[6].GetComponent<TextMesh>().text = scoreTranslations[9] + Data_Settings.highScoreSaved.ToString("0000000");

        else if (Data_Settings.languageSet >= 10)
            options[6].GetComponent<TextMesh>().text = scoreTranslations[10] + Data_Settings.highScoreSaved.ToString("0000000");

        // Because this is an else-if chain, each saved value is remapped at most once. For
        // example, 11 becomes 3 and is not remapped again. The change is made in memory only, and
        // nothing here saves it.
        if (Data_Settings.stageSaved == 10)
            Data_Settings.stageSaved = 9;

        else if (Data_Settings.stageSaved == 11)
            Data_Settings.stageSaved = 3;

        else if (Data_Settings.stageSaved == 12)
            Data_Settings.stageSaved = -1;

        else if (Data_Settings.stageSaved == 6)
            Data_Settings.stageSaved = 5;

        // The first entry is white when there is a save and grey when there is none. UpdateOptions
        // only turns it white again from red, so this grey stays put while the cursor moves.
        if (Data_Settings.stageSaved <= 0)
            options[1].GetComponent<TextMesh>().color = Color.grey;
        else if (Data_Settings.stageSaved >= 1)
            options[1].GetComponent<TextMesh>().color = Color.white;
    }

    /// <summary>
    /// Each frame has three independent groups of checks: confirm or quit, arrow keys, and the two
    /// axes. Within each group only one branch runs. Because the groups are not chained to each
    /// other, a key and an axis moving in the same frame can each move optionsLine once.
    /// </summary>
    void Update()
    {
        // The whole confirm group is one else-if chain. The Submit press that opens the menu
        // therefore cannot also choose an entry in the same frame, since optionsScreen only
        // becomes 1 inside this branch.
        if (Input.GetButtonDown("Submit") && optionsScreen <= 0)
        {
            optionsScreen = 1;

            // Kids mode is checked first, so if both flags are set, only the kids mode text is
            // shown.
            if (Data_Settings.kidsMode == true || Data_Settings.masterMode == true)
            {
                if (Data_Settings.kidsMode == true)
                    modeWarning.GetComponent<TextMesh>().text = "• KIDS MODE •";

                else if (Data_Settings.masterMode == true)
                    modeWarning.GetComponent<TextMesh>().text = "• MASTER MODE • (SAVE GAME DISABLED)";

                modeWarning.SetActive(true);
            }

            else if (Data_Settings.kidsMode == false && Data_Settings.masterMode == false)
                modeWarning.SetActive(false);

            // UpdateScreens must run before UpdateOptions, because the cursor is only activated
            // and positioned after the list objects are shown.
            UpdateScreens();
            UpdateOptions();
        }

        else if ((Input.GetButtonDown("Submit")   && optionsScreen >= 1 && optionsLine <= 0 && optionsSet == false && Data_Settings.stageSaved >= 1)
              || (Input.GetButtonDown("Jump")     && optionsScreen >= 1 && optionsLine <= 0 && optionsSet == false && Data_Settings.stageSaved >= 1)
              || (Input.GetButtonDown("(Alt)Jump") && optionsScreen >= 1 && optionsLine <= 0 && optionsSet == false && Data_Settings.stageSaved >= 1))
        {
            // The first entry can only be confirmed when stageSaved is 1 or more. On a grey entry,
            // a confirm press does nothing and the menu stays unlocked.
            optionsSet = true;

            // Stops whatever this AudioSource is playing before the select sound. PlayOneShot on
            // the same source then plays only the select clip.
            GetComponent<AudioSource>().Stop();
            GetComponent<AudioSource>().PlayOneShot(selectSFX);
            UpdateScreens();
            UpdateOptions();
            // Clears any running coroutine first, so only one Blink can drive the flash and the
            // scene change.
            StopAllCoroutines();
            StartCoroutine(Blink());
        }

        else if ((Input.GetButtonDown("Submit")   && optionsScreen >= 1 && optionsLine == 1 && optionsSet == false)
              || (Input.GetButtonDown("Jump")     && optionsScreen >= 1 && optionsLine == 1 && optionsSet == false)
              || (Input.GetButtonDown("(Alt)Jump") && optionsScreen >= 1 && optionsLine == 1 && optionsSet == false))
        {
            optionsSet = true;

            GetComponent<AudioSource>().Stop();
            GetComponent<AudioSource>().PlayOneShot(selectSFX);
            UpdateScreens();
            UpdateOptions();
            StopAllCoroutines();
            StartCoroutine(Blink());
        }

        else if ((Input.GetButtonDown("Submit")   && optionsScreen >= 1 && optionsLine == 2 && optionsSet == false)
              || (Input.GetButtonDown("Jump")     && optionsScreen >= 1 && optionsLine == 2 && optionsSet == false)
              || (Input.GetButtonDown("(Alt)Jump") && optionsScreen >= 1 && optionsLine == 2 && optionsSet == false))
        {
            optionsSet = true;

            GetComponent<AudioSource>().Stop();
            GetComponent<AudioSource>().PlayOneShot(selectSFX);
            UpdateScreens();
            UpdateOptions();
            StopAllCoroutines();
            StartCoroutine(Blink());
        }

        else if ((Input.GetButtonDown("Submit")   && optionsScreen >= 1 && optionsLine == 3 && optionsSet == false)
              || (Input.GetButtonDown("Jump")     && optionsScreen >= 1 && optionsLine == 3 && optionsSet == false)
              || (Input.GetButtonDown("(Alt)Jump") && optionsScreen >= 1 && optionsLine == 3 && optionsSet == false))
        {
            optionsSet = true;

            GetComponent<AudioSource>().Stop();
            GetComponent<AudioSource>().PlayOneShot(selectSFX);
            UpdateScreens();
            UpdateOptions();
            StopAllCoroutines();
            StartCoroutine(Blink());
        }

        else if ((Input.GetButtonDown("Submit")   && optionsScreen >= 1 &optionsLine >= 4 && optionsSet == false)
              || (Input.GetButtonDown("Jump")     && optionsScreen >= 1 &optionsLine >= 4 && optionsSet == false)
              || (Input.GetButtonDown("(Alt)Jump") && optionsScreen >= 1 &optionsLine >= 4 && optionsSet == false))
        {
            // The last entry does not play a sound or blink. It locks the menu, redraws it and
            // quits at once.
            optionsSet = true;
            UpdateScreens();
            UpdateOptions();
            Application.Quit();
        }

        // Keyboard Controls
        if (Input.GetKeyDown(KeyCode.UpArrow) && optionsScreen >= 1 && optionsLine >= 1 && optionsSet == false)
        {
            optionsLine--;
            GetComponent<AudioSource>().PlayOneShot(cursorSFX);
            UpdateScreens();
            UpdateOptions();
        }

        else if (Input.GetKeyDown(KeyCode.DownArrow) && optionsScreen >= 1 && optionsLine <= 3 && optionsSet == false)
        {
            optionsLine++;
            GetComponent<AudioSource>().PlayOneShot(cursorSFX);
            UpdateScreens();
            UpdateOptions();
        }

        // Analogue Controls
        if (Input.GetAxis("Vertical") < -0.1f && buttonPressAnalog == false && optionsScreen >= 1 && optionsLine >= 1 && optionsSet == false)
        {
            // Negative axis values decrement optionsLine and positive values increment it, always
            // within 0 to 4. buttonPressAnalog blocks further steps until the axis comes back
            // inside (-0.1, 0.1), so holding the stick moves the cursor only one entry.
            buttonPressAnalog = true;
            buttonHoldAnalog  = false;
            optionsLine--;
            GetComponent<AudioSource>().PlayOneShot(cursorSFX);
            UpdateScreens();
            UpdateOptions();
        }

        else if (Input.GetAxis("Vertical") > 0.1f && buttonPressAnalog == false && optionsScreen >= 1 && optionsLine <= 3 && optionsSet == false)
        {
            buttonPressAnalog = true;
            buttonHoldAnalog  = false;
            optionsLine++;
            GetComponent<AudioSource>().PlayOneShot(cursorSFX);
            UpdateScreens();
            UpdateOptions();
        }

        else if (Input.GetAxis("Vertical") > -0.1f && Input.GetAxis("Vertical") < 0.1f && buttonHoldAnalog == false)
        {
            // Runs once each time the axis returns to the dead zone, because buttonHoldAnalog is
            // set here and cleared only by a step. It ignores optionsSet, so it still redraws
            // after a choice has been made.
            buttonPressAnalog = false;
            buttonHoldAnalog  = true;
            UpdateScreens();
            UpdateOptions();
        }

        // Digital Controls
        if (Input.GetAxis("Vertical(D)") < -0.1f && buttonPressDigital == false && optionsScreen >= 1 && optionsLine >= 1 && optionsSet == false)
        {
            // Works the same way as the analog block but reads the "Vertical(D)" axis and uses its
            // own latches. Both blocks can run in the same frame.
            buttonPressDigital = true;
            buttonHoldDigital  = false;
            optionsLine--;
            GetComponent<AudioSource>().PlayOneShot(cursorSFX);
            UpdateScreens();
            UpdateOptions();
        }

        else if (Input.GetAxis("Vertical(D)") > 0.1f && buttonPressDigital == false && optionsScreen >= 1 && optionsLine <= 3 && optionsSet == false)
        {
            buttonPressDigital = true;
            buttonHoldDigital  = false;
            optionsLine++;
            GetComponent<AudioSource>().PlayOneShot(cursorSFX);
            UpdateScreens();
            UpdateOptions();
        }

        else if (Input.GetAxis("Vertical(D)") > -0.1f && Input.GetAxis("Vertical(D)") < 0.1f && buttonHoldDigital == false)
        {
            buttonPressDigital = false;
            buttonHoldDigital  = true;
            UpdateScreens();
            UpdateOptions();
        }
    }

    /// <summary>
    /// Clears the per-run counters and extra lives, then goes to the map scene. Unlike NewGame, it
    /// keeps stageSaved and does not call Data_Settings.Save.
    /// </summary>
    void Continue()
    {
        Data_Settings.starCount       = 0;
        Data_Settings.powerUpCount    = 0;
        Score_Controller.currentScoreTotal = 0;
        Data_Settings.extraLive1      = false;
        Data_Settings.extraLive2      = false;
        Data_Settings.extraLive3      = false;

        SceneManager.LoadScene("World_Map");
    }

    /// <summary>
    /// An existing save (stageSaved &gt;= 1) sends the player to a confirmation scene, and nothing
    /// is reset here. Without a save, the code writes a fresh state and saves it before loading.
    /// </summary>
    void NewGame()
    {
        if (Data_Settings.stageSaved >= 1)
        {
            SceneManager.LoadScene("NewGameConfirm_Screen");
        }

        else
        {
            // The new game starts at stage 1 with 1 life. Because it is saved before the map
            // loads, the first entry becomes available the next time this screen starts.
            Data_Settings.playerLivesSaved = 1;
            Data_Settings.stageSaved       = 1;
            Data_Settings.starCount        = 0;
            Data_Settings.powerUpCount     = 0;
            Score_Controller.currentScoreTotal  = 0;
            Data_Settings.extraLive1       = false;
            Data_Settings.extraLive2       = false;
            Data_Settings.extraLive3       = false;
            
            Data_Settings.Save();

            // Unlike the other scene changes in this class, this one loads asynchronously. The
            // title screen stays until the map scene has finished loading.
            SceneManager.LoadSceneAsync("World_Map");
        }
    }

    /// <summary>
    /// Resets the same run counters as Continue but leaves stageSaved and the lives untouched. It
    /// loads the scene "Stage_0_1" directly.
    /// </summary>
    void Tutorial()
    {
        Data_Settings.starCount    = 0;
        Data_Settings.powerUpCount = 0;
        Score_Controller.currentScoreTotal  = 0;
        Data_Settings.extraLive1   = false;
        Data_Settings.extraLive2   = false;
        Data_Settings.extraLive3   = false;

        SceneManager.LoadScene("Stage_0_1");
    }

    /// <summary>
    /// Only changes scene. Settings changed there take effect here the next time Awake reloads
    /// Data_Settings.
    /// </summary>
    void Options()
    {
        SceneManager.LoadScene("Options_Screen");
    }

    /// <summary>
    /// Moves the cursor to the y position of the highlighted entry's text (options[optionsLine +
    /// 1]) and keeps its x and z. It also sets the first entry's colour: red while NEW GAME is
    /// highlighted and a save exists, and white again on any other line.
    /// </summary>
    void UpdateOptions()
    {
        //START
        if (optionsLine <= 0)
        {
            cursor.transform.position = new Vector3(cursor.transform.position.x, options[1].transform.position.y, cursor.transform.position.z);

            // Only red is turned back to white. If there is no save, the grey set in Start stays
            // grey.
            if (options[1].GetComponent<TextMesh>().color == Color.red)
            {
                options[1].GetComponent<TextMesh>().color = Color.white;
            }
        }

        //NEW GAME
        if (optionsLine == 1)
        {
            cursor.transform.position = new Vector3(cursor.transform.position.x, options[2].transform.position.y, cursor.transform.position.z);

            // If there is no save, the first entry stays grey rather than red, because there is
            // nothing for a new game to replace.
            if(Data_Settings.stageSaved >= 1)
            {
                options[1].GetComponent<TextMesh>().color = Color.red;
            }
        }

        //TUTORIAL
        if (optionsLine == 2)
        {
            cursor.transform.position = new Vector3(cursor.transform.position.x, options[3].transform.position.y, cursor.transform.position.z);

            if (options[1].GetComponent<TextMesh>().color == Color.red)
            {
                options[1].GetComponent<TextMesh>().color = Color.white;
            }
        }

        //OPTIONS
        if (optionsLine == 3)
        {
            cursor.transform.position = new Vector3(cursor.transform.position.x, options[4].transform.position.y, cursor.transform.position.z);

            if (options[1].GetComponent<TextMesh>().color == Color.red)
            {
                options[1].GetComponent<TextMesh>().color = Color.white;
            }
        }

        //EXIT
        if (optionsLine >= 4)
        {
            cursor.transform.position = new Vector3(cursor.transform.position.x, options[5].transform.position.y, cursor.transform.position.z);

            if (options[1].GetComponent<TextMesh>().color == Color.red)
            {
                options[1].GetComponent<TextMesh>().color = Color.white;
            }
        }
    }

    /// <summary>
    /// Moves between the two pages by switching visibility only; no objects are created. options[6]
    /// is never touched here, so the high-score text keeps whatever state the scene gave it.
    /// </summary>
    void UpdateScreens()
    {
        if (optionsScreen <= 0)
        {
            options[0].SetActive(true);

            options[1].SetActive(false);
            options[2].SetActive(false);
            options[3].SetActive(false);
            options[4].SetActive(false);
            options[5].SetActive(false);

            cursor.SetActive(false);
        }

        else if (optionsScreen >= 1)
        {
            options[0].SetActive(false);

            options[1].SetActive(true);
            options[2].SetActive(true);
            options[3].SetActive(true);
            options[4].SetActive(true);
            options[5].SetActive(true);

            // After a choice, the cursor is hidden for the whole time Blink runs, so only the
            // flashing entry moves.
            if (!optionsSet)
            {
                cursor.SetActive(true);
            }

            else if (optionsSet)
            {
                cursor.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Reads optionsLine when it starts. Because optionsSet already blocks navigation, that value
    /// cannot change mid-flash. Each branch switches the entry's renderer off and on ten times,
    /// with 0.05 s between switches: 20 waits, which is 1.0 s of scaled time. It always ends with
    /// the text visible, then calls the matching scene method.
    /// </summary>
    IEnumerator Blink()
    {
        if (optionsLine <= 0)
        {
            options[1].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[1].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);

            Continue();
        }

        else if (optionsLine == 1)
        {
            options[2].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[2].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);

            NewGame();
        }

        else if (optionsLine == 2)
        {
            options[3].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[3].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);

            Tutorial();
        }

        else if (optionsLine == 3)
        {
            options[4].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            options[4].GetComponent<MeshRenderer>().enabled = true;
            yield return new WaitForSeconds(0.05f);

            Options();
        }
    }

    /// <summary>
    /// filterCamera values of 0 or less switch off all three filters, 1 enables filter1, 2 enables
    /// filter2, and 3 or more enables filter3. Each branch writes all three flags, so the previous
    /// state never matters.
    /// </summary>
    void filterActive()
    {
        if (filterCamera <= 0)
        {
            filter1.enabled = false;
            filter2.enabled = false;
            filter3.enabled = false;
        }

        else if (filterCamera == 1)
        {
            filter1.enabled = true;
            filter2.enabled = false;
            filter3.enabled = false;
        }

        else if (filterCamera == 2)
        {
            filter1.enabled = false;
            filter2.enabled = true;
            filter3.enabled = false;
        }
        
        else if (filterCamera >= 3)
        {
            filter1.enabled = false;
            filter2.enabled = false;
            filter3.enabled = true;
        }
    }
}
