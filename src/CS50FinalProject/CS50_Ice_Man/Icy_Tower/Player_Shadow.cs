/*
 * Leaves a brief afterimage of the player. On enable it copies the player's sprite, position and
 * rotation and detaches so it stays put; after delay seconds it hides itself and re-attaches under
 * the player.
 */
using UnityEngine;

public class Player_Shadow : MonoBehaviour
{
    public GameObject player;
    public float delay;

    void OnEnable()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = player.GetComponent<SpriteRenderer>().sprite;
        gameObject.transform.position = player.transform.position;
        gameObject.transform.rotation = player.transform.rotation;
        gameObject.transform.parent = null;
        Invoke("SetOff", delay);
    }

    void SetOff()
    {
        gameObject.SetActive(false);
        gameObject.transform.parent = player.transform;
    }
}
