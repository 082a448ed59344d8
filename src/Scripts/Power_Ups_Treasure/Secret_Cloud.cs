/*
 * Hides a linked cloud at start and reveals it, with a sound, the first time the player enters
 * this trigger. cloudReveal keeps later entries from replaying it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Secret_Cloud : MonoBehaviour
{
    public GameObject secretCloud;
    private bool cloudReveal;
    public AudioClip secretSFX;

    private void Start()
    {
        secretCloud.SetActive(false);
        cloudReveal = false;
    }

    private void OnTriggerEnter2D(Collider2D obj)
    {
        if(obj.gameObject.CompareTag("Player") && !cloudReveal)
        {
            cloudReveal = true;
            secretCloud.SetActive(true);
            gameObject.GetComponent<AudioSource>().PlayOneShot(secretSFX);
        }
    }
}
