/*
 * Drops the stone while the player stays in this trigger: dust plays at once and the stone is
 * activated 2.3 seconds later.
 */
using UnityEngine;

public class Massive_Stone_Controller : MonoBehaviour
{
    public GameObject massiveStone;
    public GameObject dustStone;

    private bool invoking;

    void OnTriggerStay2D(Collider2D obj)
    {
        // OnTriggerStay2D fires every physics step, so invoking stops extra Invokes from queuing
        // during the wait.
        if(obj.gameObject.CompareTag("Player") && !massiveStone.activeInHierarchy && !invoking)
        {
            invoking = true;

            dustStone.GetComponent<Animator>().Play("Dust", -1, 0);

            Invoke("InvokeMassiveStone", 2.3f);
        }
    }
    void InvokeMassiveStone()
    {
        massiveStone.SetActive(true);

        invoking = false;
    }
}
