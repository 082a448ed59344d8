/*
 * Shuttles a platform between spot1 and spot2. While the player overlaps it, the player is
 * parented to the platform so it rides along. Overlap with a G_Check object swaps in the playerOn
 * sprite, and leaving restores playerOff.
 */
using UnityEngine;

public class Moving_Tile : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// False heads for spot2 and true heads for spot1. It flips only on reaching an end, so its
    /// inspector value sets the first direction.
    /// </summary>
    public bool reverse;
    public Transform spot1;
    public Transform spot2;

    public Sprite playerOn;
    public Sprite playerOff;

    void Update()
    {
        if (gameObject.transform.position == spot1.transform.position)
        {
            reverse = false;
        }
        else if (gameObject.transform.position == spot2.transform.position)
        {
            reverse = true;
        }

        if (reverse == false)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spot2.transform.position, speed * Time.smoothDeltaTime);
        }
        else if (reverse == true)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spot1.transform.position, speed * Time.smoothDeltaTime);
        }
    }

    void OnTriggerStay2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("Player"))
        {
            // Parenting makes the player's transform follow the platform's movement;
            // OnTriggerExit2D sets the parent back to null.
            obj.gameObject.transform.parent = gameObject.transform;
        }
        if (obj.gameObject.CompareTag("G_Check"))
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = playerOn;
        }
    }

    void OnTriggerExit2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("Player"))
        {
            obj.gameObject.transform.parent = null;
        }
        if (obj.gameObject.CompareTag("G_Check"))
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = playerOff;
        }
    }
}
