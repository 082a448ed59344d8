/*
 * Coin worth 50 that, on player contact, adds its value to the shared score and sets the
 * Animator's Get flag. SetOff, ScoreShow and GetSFX hide the coin, show the score popup and play
 * the pickup sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Standard_Coin : MonoBehaviour
{
    private int coinValue = 50;
    public AudioClip coinGetSFX;
    public GameObject scoreUp;

    private void Start()
    {
        gameObject.GetComponent<Animator>().SetBool("Get", false);
        scoreUp.SetActive(false);
    }

    void SetOff()
    {
        gameObject.SetActive(false);
    }

    void ScoreShow()
    {
        // Detached first so the popup stays shown once SetOff deactivates the coin.
        scoreUp.transform.parent = null;
        scoreUp.SetActive(true);
    }

    void GetSFX()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(coinGetSFX);
    }

    private void OnTriggerEnter2D(Collider2D obj)
    {
        if(obj.gameObject.CompareTag("Player"))
        {
            gameObject.GetComponent<Animator>().SetBool("Get", true);
            Score_Controller.currentScoreTotal += coinValue;
            Score_Controller.updateScore = true;
        }
    }
}
