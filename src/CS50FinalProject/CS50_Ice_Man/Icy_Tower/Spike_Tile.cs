/*
 * Handles a spike that blue shots freeze and that can be destroyed only while frozen. While
 * unfrozen it stops other projectiles by invoking their DisableAnimation. While frozen, normal,
 * plus and red shots or a bomb explosion set the Destroyed animator flag. OnEnable and
 * OnBecameInvisible return it to the unfrozen Normal_Spike state.
 */
using UnityEngine;

public class Spike_Tile : MonoBehaviour
{
    public bool freezed;
    public AudioClip frozedSFX;
    public AudioClip deadSFX;

    // Use this for initialization
    void Start()
    {
        freezed = false;
        gameObject.GetComponent<Animator>().SetBool("Freezed", false);
        gameObject.GetComponent<Animator>().SetBool("Destroyed", false);
    }

    void OnEnable()
    {
        freezed = false;
        // Play jumps to Normal_Spike at once; resetting the bools alone only steers later animator
        // transitions.
        gameObject.GetComponent<Animator>().Play("Normal_Spike", -1, 0);
        gameObject.GetComponent<Animator>().SetBool("Freezed", false);
        gameObject.GetComponent<Animator>().SetBool("Destroyed", false);
    }

    /// <summary>
    /// Leaving every camera's view thaws the spike, so it is back in its normal state when seen
    /// again; Unity calls this only when the object has a renderer.
    /// </summary>
    void OnBecameInvisible()
    {
        freezed = false;
        gameObject.GetComponent<Animator>().Play("Normal_Spike", -1, 0);
        gameObject.GetComponent<Animator>().SetBool("Freezed", false);
        gameObject.GetComponent<Animator>().SetBool("Destroyed", false);
    }

    void SetOff()
    {
        gameObject.SetActive(false);
    }

    void FrozedAudioSFX()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(frozedSFX);
    }

    void DeadAudioSFX()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(deadSFX);
    }

    void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("P_Blue") && freezed == false)
        {
            // The spike freezes once; further blue shots match no branch and are ignored.
            freezed = true;
            gameObject.GetComponent<Animator>().SetBool("Freezed", true);
            gameObject.GetComponent<AudioSource>().PlayOneShot(frozedSFX);
        }
        else if (obj.gameObject.CompareTag("P_Normal") && freezed == false)
        {
            obj.GetComponent<Normal_Bullet>().Invoke("DisableAnimation", 0);
        }
        else if (obj.gameObject.CompareTag("P_Normal") && freezed == true)
        {
            gameObject.GetComponent<Animator>().SetBool("Destroyed", true);
            obj.gameObject.SetActive(false);
        }
        else if (obj.gameObject.CompareTag("P_Plus") && freezed == false)
        {
            // Plus shots are handled through Normal_Bullet, so P_Plus objects must carry that
            // component.
            obj.GetComponent<Normal_Bullet>().Invoke("DisableAnimation", 0);
        }
        else if (obj.gameObject.CompareTag("P_Plus") && freezed == true)
        {
            // The shot is consumed and the spike's animator is flagged Destroyed; the spike object
            // is not deactivated here.
            gameObject.GetComponent<Animator>().SetBool("Destroyed", true);
            obj.gameObject.SetActive(false);
        }
        else if (obj.gameObject.CompareTag("P_Red") && freezed == false)
        {
            obj.GetComponent<Red_Bullet>().Invoke("DisableAnimation", 0);
        }
        else if (obj.gameObject.CompareTag("P_Red") && freezed == true)
        {
            gameObject.GetComponent<Animator>().SetBool("Destroyed", true);
            obj.gameObject.SetActive(false);
        }
        else if (obj.gameObject.CompareTag("P_Green") && freezed == false)
        {
            obj.GetComponent<Green_Bomb>().Invoke("DisableAnimation", 0);
        }
        else if (obj.gameObject.CompareTag("P_Green") && freezed == true)
        {
            // Green bombs are treated the same whether the spike is frozen or not. Only an
            // explosion destroys a frozen spike, and an explosion does nothing to an unfrozen one.
            obj.GetComponent<Green_Bomb>().Invoke("DisableAnimation", 0);
        }
        else if (obj.gameObject.CompareTag("G_Bomb_Explosion") && freezed == true)
        {
            gameObject.GetComponent<Animator>().SetBool("Destroyed", true);
        }
    }
}
