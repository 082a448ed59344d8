/*
 * Gives a block two hits of resistance: a normal shot cracks it and a second one breaks it, while
 * a plus shot breaks it at once. Bomb explosions damage only blocks whose defaultBlock is false.
 * Breaking turns off both colliders and moves the animator to its break state, and Start restores
 * the intact state.
 */
using UnityEngine;

public class Breakable_Tile : MonoBehaviour
{
    public bool defaultBlock;
    public BoxCollider2D[] colliders;

    int resistence;
    bool canHit;

    public AudioClip tileExplosionSFX;

    void Start()
    {
        resistence = 2;
        canHit = true;
        colliders[0].enabled = true;
        colliders[1].enabled = true;

        gameObject.GetComponent<Animator>().SetBool("Crack", false);
        gameObject.GetComponent<Animator>().SetBool("Break", false);
    }

    void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("P_Normal") && canHit && defaultBlock == true)
        {
            resistence--;
            // canHit drops for 0.05 seconds so several hits in the same instant count once.
            // Example: the first hit leaves resistence at 1 and a crack, and a second hit after
            // the pause brings it to 0 and breaks the block.
            canHit = false;
            obj.gameObject.SetActive(false);
            gameObject.GetComponent<Animator>().SetBool("Crack", true);

            Invoke("CanBeHit", 0.05f);

            if (resistence <= 0)
            {
                colliders[0].enabled = false;
                colliders[1].enabled = false;
                gameObject.GetComponent<Animator>().SetBool("Break", true);
            }
        }
        else if (obj.gameObject.CompareTag("P_Plus") && canHit && defaultBlock == true)
        {
            // This branch leaves canHit alone and jumps straight to the Break state with Play
            // instead of going through the animator bools.
            resistence = 0;
            obj.gameObject.SetActive(false);
            colliders[0].enabled = false;
            colliders[1].enabled = false;
            gameObject.GetComponent<Animator>().Play("Break", -1, 0);
        }
        else if (obj.gameObject.CompareTag("G_Bomb_Explosion") && canHit && defaultBlock == false)
        {
            // Unlike player shots, the explosion object is not deactivated, so one blast can reach
            // other blocks as well.
            resistence--;
            canHit = false;
            gameObject.GetComponent<Animator>().SetBool("Crack", true);

            Invoke("CanBeHit", 0.05f);

            if (resistence <= 0)
            {
                colliders[0].enabled = false;
                colliders[1].enabled = false;
                gameObject.GetComponent<Animator>().SetBool("Break", true);
            }
        }
    }

    void CanBeHit()
    {
        canHit = true;
    }

    void TileExplosionAudioSFX()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(tileExplosionSFX);
    }

    void SetOff()
    {
        gameObject.SetActive(false);
    }
}
