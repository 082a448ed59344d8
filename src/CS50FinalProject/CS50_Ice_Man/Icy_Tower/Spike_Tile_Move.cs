/*
 * Moves a spike between spot1 and spot2, starting at spot1, and pauses waitDelay seconds at each
 * end before turning back.
 */
using UnityEngine;

public class Spike_Tile_Move : MonoBehaviour
{
    public float speed;
    public float waitDelay;
    public bool reverse;
    bool waiting;
    public Transform spot1;
    public Transform spot2;

    void Start()
    {
        gameObject.transform.position = spot1.transform.position;
        waiting = false;
    }

    void Update()
    {
        // waiting stops this from rescheduling every frame while the spike is parked at an end,
        // and CancelInvoke drops any pending WaitToMove so only one is queued.
        if (gameObject.transform.position == spot1.transform.position && reverse == true && waiting == false)
        {
            waiting = true;
            CancelInvoke("WaitToMove");
            Invoke("WaitToMove", waitDelay);
        }
        else if (gameObject.transform.position == spot2.transform.position && reverse == false && waiting == false)
        {
            waiting = true;
            CancelInvoke("WaitToMove");
            Invoke("WaitToMove", waitDelay);
        }

        if (reverse == false && waiting == false)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spot2.transform.position, speed * Time.smoothDeltaTime);
        }
        else if (reverse == true && waiting == false)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spot1.transform.position, speed * Time.smoothDeltaTime);
        }
    }

    void WaitToMove()
    {
        // Resumes movement and sets direction by position. Example: with reverse false the spike
        // reaches spot2, waits, then heads back to spot1. If reverse starts true, the spike waits
        // once at spot1 and then sets reverse to false.
        waiting = false;

        if (gameObject.transform.position == spot1.transform.position)
        {
            reverse = false;
        }
        else if (gameObject.transform.position == spot2.transform.position)
        {
            reverse = true;
        }
    }
}
