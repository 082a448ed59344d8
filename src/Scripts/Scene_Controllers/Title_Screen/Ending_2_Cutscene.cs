/*
 * Ending cutscene controller. Start hides the score, writes the final score as seven-digit text
 * colored by game mode, and resets and saves progress. It also hides the seven text objects,
 * applies the saved camera filter and unlocks a completion achievement outside kids mode. The
 * other parameterless methods show or hide single texts, play intro or credits music, show the
 * score with its score achievements, and load Title_Screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Steamworks;

public class Ending_2_Cutscene : MonoBehaviour
{
    public GameObject[] text;
    public AudioClip intro;
    public AudioClip credits;
    public GameObject fade;
    public GameObject highscore;
    /// <summary>
    /// Copy of Data_Settings.filter taken in Start and read by filterActive.
    /// </summary>
    private int filterCamera;
    public CameraFilterPack_Color_Chromatic_Aberration filter1;
    public CameraFilterPack_TV_ARCADE filter2;
    public CameraFilterPack_TV_Distorted filter3;

    void Awake()
    {
        // Time.timeScale is global and outlasts scene loads, so resetting it to 1 keeps this
        // scene's timing at normal speed.
        Time.timeScale = 1;
    }

    void Start()
    {
        HideScores();

        // The "0000000" format pads to at least seven digits, so 4250 shows as SCORE: 0004250.
        highscore.GetComponent<TextMesh>().text = "SCORE: " + Score_Controller.currentScoreTotal.ToString("0000000");

        // Gray for kids mode, white for normal, red for master; with kids and master both set, no
        // branch matches and the existing color is kept.
        if(Data_Settings.kidsMode && !Data_Settings.masterMode)
        {
            highscore.GetComponent<TextMesh>().color = Color.gray;
        }
        else if(!Data_Settings.kidsMode && !Data_Settings.masterMode)
        {
            highscore.GetComponent<TextMesh>().color = Color.white;
        }
        else if (!Data_Settings.kidsMode && Data_Settings.masterMode)
        {
            highscore.GetComponent<TextMesh>().color = Color.red;
        }

        // Resets saved progress to a fresh run and writes it; starCount returning to 0 also
        // restarts the count the star pickups check for their achievements.
        Data_Settings.playerLivesSaved = 1;
        Data_Settings.stageSaved = -1;
        Data_Settings.starCount = 0;
        Data_Settings.powerUpCount = 0;
        Data_Settings.Save();

        fade.SetActive(false);

        // Unmuted so the intro and credits clips can be heard.
        if (gameObject.GetComponent<AudioSource>().mute == true)
        {
            gameObject.GetComponent<AudioSource>().mute = false;
        }

        // The array needs at least seven entries, since indexes 0 to 6 are used directly here and
        // in the TextN methods.
        text[0].SetActive(false);
        text[1].SetActive(false);
        text[2].SetActive(false);
        text[3].SetActive(false);
        text[4].SetActive(false);
        text[5].SetActive(false);
        text[6].SetActive(false);

        text[0].GetComponent<MeshRenderer>().sortingLayerName = "Default";
        text[0].GetComponent<MeshRenderer>().sortingOrder = 0;

        //filter
        filterCamera = Data_Settings.filter;
        filterActive();

        if(!Data_Settings.kidsMode)
        {
            SteamUserStats.SetAchievement("RAVVA_ACH_5");
            SteamUserStats.StoreStats();
        }
        
    }

    void LoadScene()
    {
        SceneManager.LoadScene("Title_Screen");
    }

    void IntroMusic()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(intro);
    }

    void Text0On()
    {
        text[0].SetActive(true);
    }

    void Text0Off()
    {
        text[0].SetActive(false);
    }

    void Text1On()
    {
        text[1].SetActive(true);
    }

    void Text1Off()
    {
        text[1].SetActive(false);
    }

    void Text2On()
    {
        text[2].SetActive(true);
    }

    void Text2Off()
    {
        text[2].SetActive(false);
    }

    void Text3On()
    {
        text[3].SetActive(true);
    }

    void Text3Off()
    {
        text[3].SetActive(false);
    }

    void Text4On()
    {
        text[4].SetActive(true);
    }

    void Text4Off()
    {
        text[4].SetActive(false);
    }

    void Text5On()
    {
        text[5].SetActive(true);
    }

    void Text5Off()
    {
        text[5].SetActive(false);
    }

    void Text6On()
    {
        text[6].SetActive(true);
    }

    void Text6Off()
    {
        text[6].SetActive(false);
    }

    void ShowScores()
    {
        highscore.SetActive(true);

        if (!Data_Settings.kidsMode)
        {
            // The first check is strictly above 300000, so exactly 300000 does not count, while
            // the second uses >= 500000; a score of 600000 unlocks both.
            if (Score_Controller.currentScoreTotal > 300000)
            {
                SteamUserStats.SetAchievement("RAVVA_ACH_10");
                SteamUserStats.StoreStats();
            }

            if (Score_Controller.currentScoreTotal >= 500000)
            {
                SteamUserStats.SetAchievement("RAVVA_ACH_11");
                SteamUserStats.StoreStats();
            }
        }
    }
    void HideScores()
    {
        highscore.SetActive(false);
    }

    void CreditsSong()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(credits);
    }

    /// <summary>
    /// Enables at most one filter: 0 or below disables all, and 1, 2 and 3 select filter1, filter2
    /// and filter3. Any value above 3 also selects filter3, so a stored 5 enables only filter3.
    /// </summary>
    void filterActive()
    {
        if (filterCamera <= 0)
        {
            this.filter1.enabled = false;
            this.filter2.enabled = false;
            this.filter3.enabled = false;
        }
        else if (filterCamera == 1)
        {
            this.filter1.enabled = true;
            this.filter2.enabled = false;
            this.filter3.enabled = false;
        }
        else if (filterCamera == 2)
        {
            this.filter1.enabled = false;
            this.filter2.enabled = true;
            this.filter3.enabled = false;
        }
        else if (filterCamera >= 3)
        {
            this.filter1.enabled = false;
            this.filter2.enabled = false;
            this.filter3.enabled = true;
        }
    }
}
