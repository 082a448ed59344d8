/*
 * Switches the linked Chaser into fear mode when a bomb explosion enters, unless it is already
 * raging.
 */
using UnityEngine;

public class Fear_Status : MonoBehaviour
{
    public Chaser chaserScript;
    void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("G_Bomb_Explosion") && !chaserScript.rageMode)
        {
            chaserScript.Invoke("FearModeActive", 0f);
        }
    }
}
