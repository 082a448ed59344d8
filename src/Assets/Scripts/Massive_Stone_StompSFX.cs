/*
 * Plays the stomp clip once per activation, on first contact with a Foreground object. OnEnable
 * clears the flag so that each drop sounds.
 */
using UnityEngine;

public class Massive_Stone_StompSFX : MonoBehaviour
{
    public AudioClip stoneStompSFX;

    private bool playingSFX;

    void OnEnable()
    {
        playingSFX = false;
    }
    void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("Foreground") && !playingSFX)
        {
            playingSFX = true;
            gameObject.GetComponent<AudioSource>().PlayOneShot(stoneStompSFX);
        }
    }
}
