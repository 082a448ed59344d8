/*
 * Runs a hidden breakable tile that any player shot except the green bomb, a bomb explosion, or
 * another broken secret tile shatters in one hit, optionally revealing a treasure object. Breaking
 * disables colliders 0 and 1, retags the tile "Secret" and plays Break. ExplosionCollider later
 * enables collider 2 and shows the treasure. The active flag blocks every further reaction once
 * the tile is broken, and OnEnable restores the intact state whenever the tile is re-enabled. A
 * sonar contact only makes an intact tile blink.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Breakable_Tile_Secret : MonoBehaviour
{
    public GameObject treasure;
    /// <summary>
    /// Needs at least three entries: 0 and 1 stay on while the tile is intact, and 2 stays off
    /// until ExplosionCollider turns it on.
    /// </summary>
    public Collider2D[] colliders;

    bool active;

    public AudioClip tileExplosionSFX;

    void Start()
    {
        colliders[0].enabled = true;
        colliders[1].enabled = true;
        colliders[2].enabled = false;

        active = false;

        // Breaking sets the tag to Secret so other secret tiles react to this one.
        gameObject.transform.tag = "Untagged";

        if (treasure != null)
        {
            treasure.SetActive(false);
        }
    }

    void OnEnable()
    {
        colliders[0].enabled = true;
        colliders[1].enabled = true;
        colliders[2].enabled = false;

        active = false;

        if (treasure != null)
        {
            treasure.SetActive(false);
        }
    }

    void OnTriggerEnter2D(Collider2D obj)
    {
        // Normal, Plus, Blue and Red shots are consumed (deactivated) and break the tile in the
        // same way.
        if (obj.gameObject.CompareTag("P_Normal") && active == false)
        {
            obj.gameObject.SetActive(false);
            colliders[0].enabled = false;
            colliders[1].enabled = false;
            active = true;
            gameObject.transform.tag = "Secret";
            gameObject.GetComponent<Animator>().Play("Break", -1, 0);
        }
        else if (obj.gameObject.CompareTag("P_Plus") && active == false)
        {
            obj.gameObject.SetActive(false);
            colliders[0].enabled = false;
            colliders[1].enabled = false;
            active = true;
            gameObject.transform.tag = "Secret";
            gameObject.GetComponent<Animator>().Play("Break", -1, 0);
        }
        else if (obj.gameObject.CompareTag("P_Blue") && active == false)
        {
            obj.gameObject.SetActive(false);
            colliders[0].enabled = false;
            colliders[1].enabled = false;
            active = true;
            gameObject.transform.tag = "Secret";
            gameObject.GetComponent<Animator>().Play("Break", -1, 0);
        }
        else if (obj.gameObject.CompareTag("P_Red") && active == false)
        {
            obj.gameObject.SetActive(false);
            colliders[0].enabled = false;
            colliders[1].enabled = false;
            active = true;
            gameObject.transform.tag = "Secret";
            gameObject.GetComponent<Animator>().Play("Break", -1, 0);
        }
        else if (obj.gameObject.CompareTag("P_Green") && active == false)
        {
            // A green bomb does not break the tile: its DisableAnimation is invoked with no delay
            // and the tile stays intact.
            obj.gameObject.GetComponent<Green_Bomb>().Invoke("DisableAnimation", 0);
        }
        else if (obj.gameObject.CompareTag("G_Bomb_Explosion") && active == false)
        {
            // Explosions and broken secret tiles break this tile without being deactivated, so a
            // break can pass on to any intact secret tile whose trigger they reach.
            colliders[0].enabled = false;
            colliders[1].enabled = false;
            active = true;
            gameObject.transform.tag = "Secret";
            gameObject.GetComponent<Animator>().Play("Break", -1, 0);
        }
        else if (obj.gameObject.CompareTag("Secret") && active == false)
        {
            colliders[0].enabled = false;
            colliders[1].enabled = false;
            active = true;
            gameObject.transform.tag = "Secret";
            gameObject.GetComponent<Animator>().Play("Break", -1, 0);
        }
        else if (obj.gameObject.CompareTag("Sonar") && active == false)
        {
            // Stopping first makes repeated sonar contacts restart a single blink instead of
            // running several blinks at once.
            StopAllCoroutines();
            StartCoroutine(Blink());
        }
    }

    void ExplosionCollider()
    {
        colliders[2].enabled = true;

        // A null treasure means the tile hides nothing; the activeInHierarchy check skips
        // activating a treasure that is already active.
        if (treasure != null && treasure.activeInHierarchy == false)
        {
            treasure.SetActive(true);
        }
    }

    void TileExplosionAudioSFX()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(tileExplosionSFX);
    }

    /// <summary>
    /// Turns the sprite renderer off and on five times in 0.03-second steps, about 0.3 seconds in
    /// all, and ends visible.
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

    void SetOff()
    {
        gameObject.SetActive(false);
    }
}
