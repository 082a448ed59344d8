/*
 * Trigger zone that sets its Fatty's canAttack while the Player stays inside and clears it when
 * the Player leaves.
 */
using UnityEngine;

public class Fatty_Area : MonoBehaviour {

    public GameObject fatty;

    void OnTriggerStay2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("Player"))
        {
            fatty.GetComponent<Fatty>().canAttack = true;
        }
    }

    void OnTriggerExit2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("Player"))
        {
            fatty.GetComponent<Fatty>().canAttack = false;
        }
    }
}
