/*
 * Hidden star that a Sonar trigger reveals with a sound and the player collects once. Collecting
 * it raises the shared star count, adds 5000 to the score with a detached popup and unlocks star
 * achievements outside kids mode, then deactivates the star.
 */
using Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Rainbow_Star : MonoBehaviour
{
    private bool starGet;
    public GameObject score5000;
    public AudioClip starSFX;

    private void Start()
    {
        starGet = false;
        score5000.SetActive(false);
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
    }

    private void OnTriggerEnter2D(Collider2D obj)
    {
        // The renderer-enabled check makes the reveal and its sound happen only once.
        if(obj.gameObject.CompareTag("Sonar") && gameObject.GetComponent<SpriteRenderer>().enabled == false)
        {
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<AudioSource>().PlayOneShot(starSFX);
        }

        if(obj.gameObject.CompareTag("Player") && !starGet)
        {
            starGet = true;
            Data_Settings.starCount += 1;
            score5000.SetActive(true);
            // Detached so the popup stays visible after the star deactivates itself below.
            score5000.transform.parent = null;
            Score_Controller.currentScoreTotal += 5000;
            Score_Controller.updateScore = true;

            if (!Data_Settings.kidsMode)
            {
                if (Data_Settings.starCount == 1)
                {
                    SteamUserStats.SetAchievement("RAVVA_ACH_7");
                    SteamUserStats.StoreStats();
                }

                // With >= 10, every pickup from the tenth on sets this again; starCount is a
                // shared static, reset to 0 by the ending cutscene.
                if (Data_Settings.starCount >= 10)
                {
                    SteamUserStats.SetAchievement("RAVVA_ACH_8");
                    SteamUserStats.StoreStats();
                }
            }

            gameObject.SetActive(false);
        }
        
    }
}
