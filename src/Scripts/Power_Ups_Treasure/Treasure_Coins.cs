/*
 * Treasure block that can start invisible and is revealed by a Sonar trigger with a sound and a
 * short blink. Once visible, any of several projectile or bomb-explosion tags opens it a single
 * time, setting the Animator's Hit flag and playing an explosion sound. TreasureOpened and
 * TreasureOpened2 spawn the coin prefab at its position, two and then three coins, and the second
 * also deactivates the treasure. The found and opened flags keep the reveal and the opening from
 * happening twice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Treasure_Coins : MonoBehaviour
{
    /// <summary>
    /// Set in the Inspector; true makes the treasure start invisible until a Sonar trigger finds
    /// it.
    /// </summary>
    [SerializeField]
    private bool hidden;
    /// <summary>
    /// Set when any hit tag opens the treasure, so later hits are ignored.
    /// </summary>
    private bool opened;
    /// <summary>
    /// Starts true for visible treasure, so Sonar never re-reveals it.
    /// </summary>
    private bool found;
    public GameObject coin;
    public AudioClip explosionSFX;
    public AudioClip findSFX;

    private void Start()
    {
        if (hidden)
        {
            opened = false;
            found = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // The collider stays enabled while hidden, so the Sonar trigger can still reach the
            // treasure.
            gameObject.GetComponent<BoxCollider2D>().enabled = true;
        }
        else
        {
            opened = false;
            found = true;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    private void InitialBlink()
    {
        // Stops any blink already running so two coroutines never toggle the renderer at once.
        StopAllCoroutines();
        StartCoroutine(Blink());
    }

    private void TreasureOpened()
    {
        // The parent argument is an assignment, so each call also clears this object's own parent
        // and passes null, leaving the coins at the scene root.
        Instantiate(coin, gameObject.transform.position, gameObject.transform.rotation, transform.parent = null);
        Instantiate(coin, gameObject.transform.position, gameObject.transform.rotation, transform.parent = null);
    }

    private void TreasureOpened2()
    {
        Instantiate(coin, gameObject.transform.position, gameObject.transform.rotation, transform.parent = null);
        Instantiate(coin, gameObject.transform.position, gameObject.transform.rotation, transform.parent = null);
        Instantiate(coin, gameObject.transform.position, gameObject.transform.rotation, transform.parent = null);
        // Deactivating the treasure after the last coins also stops any coroutine still running on
        // it.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Ten toggles 0.03 s apart, about 0.3 s in total, ending with the renderer enabled so the
    /// revealed treasure stays visible and can be hit.
    /// </summary>
    IEnumerator Blink()
    {
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.03f);
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.03f);
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.03f);
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.03f);
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.03f);
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.03f);
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.03f);
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.03f);
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.03f);
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.03f);
    }

    private void OnTriggerEnter2D(Collider2D obj)
    {
        // Needs the sprite hidden and found false; treasure that began visible already has found
        // true and ignores Sonar.
        if (obj.gameObject.CompareTag("Sonar") && gameObject.GetComponent<SpriteRenderer>().enabled == false && !found)
        {
            found = true;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<BoxCollider2D>().enabled = true;
            gameObject.GetComponent<AudioSource>().PlayOneShot(findSFX);
            InitialBlink();
        }

        // Every tag in this chain has the same effect; the renderer check means a hidden treasure,
        // or one in an off frame of the blink, ignores the hit.
        if (obj.gameObject.CompareTag("P_Normal") && gameObject.GetComponent<SpriteRenderer>().enabled == true && !opened)
        {
            opened = true;
            gameObject.GetComponent<Animator>().SetBool("Hit", true);
            gameObject.GetComponent<AudioSource>().PlayOneShot(explosionSFX);
        }
        else if (obj.gameObject.CompareTag("P_Plus") && gameObject.GetComponent<SpriteRenderer>().enabled == true && !opened)
        {
            opened = true;
            gameObject.GetComponent<Animator>().SetBool("Hit", true);
            gameObject.GetComponent<AudioSource>().PlayOneShot(explosionSFX);
        }
        else if (obj.gameObject.CompareTag("P_Blue") && gameObject.GetComponent<SpriteRenderer>().enabled == true && !opened)
        {
            opened = true;
            gameObject.GetComponent<Animator>().SetBool("Hit", true);
            gameObject.GetComponent<AudioSource>().PlayOneShot(explosionSFX);
        }
        else if (obj.gameObject.CompareTag("P_Red") && gameObject.GetComponent<SpriteRenderer>().enabled == true && !opened)
        {
            opened = true;
            gameObject.GetComponent<Animator>().SetBool("Hit", true);
            gameObject.GetComponent<AudioSource>().PlayOneShot(explosionSFX);
        }
        else if (obj.gameObject.CompareTag("P_Green") && gameObject.GetComponent<SpriteRenderer>().enabled == true && !opened)
        {
            opened = true;
            gameObject.GetComponent<Animator>().SetBool("Hit", true);
            gameObject.GetComponent<AudioSource>().PlayOneShot(explosionSFX);
        }
        else if (obj.gameObject.CompareTag("G_Bomb_Explosion") && gameObject.GetComponent<SpriteRenderer>().enabled == true && !opened)
        {
            opened = true;
            gameObject.GetComponent<Animator>().SetBool("Hit", true);
            gameObject.GetComponent<AudioSource>().PlayOneShot(explosionSFX);
        }
    }
}
