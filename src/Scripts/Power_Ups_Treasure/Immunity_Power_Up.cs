/*
 * Spawned pickup that pops upward when enabled and becomes collectable half a second later. On
 * contact with a live player, it switches off the player's damage, starts the player's immunity
 * routine, then hides itself.
 */
using UnityEngine;

public class Immunity_Power_Up : MonoBehaviour
{
    public GameObject player;
    private bool canGet;

    private void OnEnable()
    {
        canGet = false;
        player = GameObject.FindGameObjectWithTag("Player");
        gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1), ForceMode2D.Impulse);
        Invoke("EnableToGet", 0.5f);
    }

    private void EnableToGet()
    {
        canGet = true;
    }

    private void SetOff()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Stay rather than Enter, so a player already overlapping when the half-second delay ends
    /// still collects it.
    /// </summary>
    private void OnTriggerStay2D(Collider2D obj)
    {
        if(obj.gameObject.CompareTag("Player") && !Player_Controller.playerDead && canGet)
        {
            player.GetComponent<Player_Controller>().canReceiveDamage = false;
            player.GetComponent<Player_Controller>().Invoke("PlayerImmunity", 0);
            gameObject.SetActive(false);
        }
    }
}
