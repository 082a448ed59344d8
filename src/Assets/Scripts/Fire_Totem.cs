/*
 * Makes a totem that absorbs player shots and can be frozen by a blue shot. Freezing switches off
 * its damage box until FireUp lights it again.
 */
using UnityEngine;

public class Fire_Totem : MonoBehaviour
{
    private bool freezed;

    public GameObject damageBox;

    public AudioClip frozenSFX;

    void Start()
    {
        freezed = false;

        damageBox.SetActive(true);
    }
    void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("P_Normal"))
        {
            obj.gameObject.GetComponent<Normal_Bullet>().Invoke("DisableAnimation", 0);
        }
        else if (obj.gameObject.CompareTag("P_Plus"))
        {
            obj.gameObject.GetComponent<Normal_Bullet>().Invoke("DisableAnimation", 0);
        }
        else if (obj.gameObject.CompareTag("P_Blue"))
        {
            // Only the first blue shot freezes the totem, and that shot is deactivated outright.
            // Later blue shots, like every other tag, get their DisableAnimation scheduled with no
            // delay.
            if (!freezed)
            {
                obj.gameObject.SetActive(false);
                gameObject.GetComponent<Animator>().SetTrigger("Frozen");
                freezed = true;

                damageBox.SetActive(false);

                gameObject.GetComponent<AudioSource>().PlayOneShot(frozenSFX);
            }
            else
            {
                obj.gameObject.GetComponent<Blue_Bullet>().Invoke("DisableAnimation", 0);
            }
        }
        else if (obj.gameObject.CompareTag("P_Red"))
        {
            obj.gameObject.GetComponent<Red_Bullet>().Invoke("DisableAnimation", 0);
        }
        else if (obj.gameObject.CompareTag("P_Green"))
        {
            obj.gameObject.GetComponent<Green_Bomb>().Invoke("DisableAnimation", 0);
        }
    }
    /// <summary>
    /// An unfrozen totem is left untouched. Otherwise the damage box is restored and its own audio
    /// source plays.
    /// </summary>
    void FireUp()
    {
        if (freezed)
        {
            freezed = false;

            damageBox.SetActive(true);
            damageBox.GetComponent<AudioSource>().Play();
        }
    }
}
