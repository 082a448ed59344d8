/*
 * Moves a hazard around a closed loop of 4, 6 or 8 waypoint transforms at constant speed while
 * active is set. Exactly one of four, six and eigth must be true to pick the loop length; with
 * none or more than one set, Update leaves the saw where it is. Each frame first advances
 * currentSpot if the saw is on the next waypoint, then moves the saw toward the waypoint after
 * currentSpot. As a result, currentSpot names the last waypoint reached.
 */
using UnityEngine;

public class Dungeon_Saw : MonoBehaviour
{
    /// <summary>
    /// Clearing active freezes the saw mid-path; currentSpot is kept, so the saw resumes toward the
    /// same waypoint.
    /// </summary>
    public bool active;
    public float speed;

    public bool four;
    public bool six;
    public bool eigth;

    /// <summary>
    /// Index of the last waypoint reached. The saw heads for spots[currentSpot + 1] and wraps from
    /// the last index back to spots[0]. It starts at 0, which matches the placement in Start.
    /// </summary>
    int currentSpot;

    /// <summary>
    /// Must hold at least as many transforms as the chosen loop length; extra entries are ignored.
    /// </summary>
    public Transform[] spots;

    void Start()
    {
        // Starting on spots[0] with currentSpot 0 makes the first frame aim at spots[1]. The
        // spots[0] test in Update needs currentSpot 3, 5 or 7, so it does not fire here.
        gameObject.transform.position = spots[0].transform.position;
    }

    void Update()
    {
        if (active == true && four == true && six == false && eigth == false)
        {
            // Unity's Vector3 == compares within a tiny tolerance, and MoveTowards lands exactly
            // on its target once the remaining distance fits in one step, so these tests match on
            // arrival. Each test also requires the previous index, so only the next waypoint in
            // order can advance currentSpot.
            if (gameObject.transform.position == spots[0].transform.position && currentSpot == 3)
            {
                currentSpot = 0;
            }
            else if (gameObject.transform.position == spots[1].transform.position && currentSpot == 0)
            {
                currentSpot = 1;
            }
            else if (gameObject.transform.position == spots[2].transform.position && currentSpot == 1)
            {
                currentSpot = 2;
            }
            else if (gameObject.transform.position == spots[3].transform.position && currentSpot == 2)
            {
                currentSpot = 3;
            }

            // The step is speed × deltaTime: with speed 2 and a 0.02-second frame the saw moves
            // 0.04 units, or less if the waypoint is closer. The frame after arrival advances
            // currentSpot and already moves toward the next waypoint.
            if (currentSpot == 0)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[1].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 1)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[2].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 2)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[3].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 3)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[0].transform.position, speed * Time.deltaTime);
            }
        }
        else if (active == true && four == false && six == true && eigth == false)
        {
            // Same pattern as the four-point loop, extended to six: the cycle restarts when the
            // saw reaches spots[0] with currentSpot 5.
            if (gameObject.transform.position == spots[0].transform.position && currentSpot == 5)
            {
                currentSpot = 0;
            }
            else if (gameObject.transform.position == spots[1].transform.position && currentSpot == 0)
            {
                currentSpot = 1;
            }
            else if (gameObject.transform.position == spots[2].transform.position && currentSpot == 1)
            {
                currentSpot = 2;
            }
            else if (gameObject.transform.position == spots[3].transform.position && currentSpot == 2)
            {
                currentSpot = 3;
            }
            else if (gameObject.transform.position == spots[4].transform.position && currentSpot == 3)
            {
                currentSpot = 4;
            }
            else if (gameObject.transform.position == spots[5].transform.position && currentSpot == 4)
            {
                currentSpot = 5;
            }

            // Example: currentSpot 4 means spots[4] was the last stop, so the saw travels to
            // spots[5]. Reaching it sets currentSpot to 5, and the next leg returns to spots[0].
            if (currentSpot == 0)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[1].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 1)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[2].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 2)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[3].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 3)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[4].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 4)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[5].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 5)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[0].transform.position, speed * Time.deltaTime);
            }
        }
        else if (active == true && four == false && six == false && eigth == true)
        {
            // Eight-point version: currentSpot runs from 0 through 7, and reaching spots[0] with
            // currentSpot 7 restarts the cycle.
            if (gameObject.transform.position == spots[0].transform.position && currentSpot == 7)
            {
                currentSpot = 0;
            }
            else if (gameObject.transform.position == spots[1].transform.position && currentSpot == 0)
            {
                currentSpot = 1;
            }
            else if (gameObject.transform.position == spots[2].transform.position && currentSpot == 1)
            {
                currentSpot = 2;
            }
            else if (gameObject.transform.position == spots[3].transform.position && currentSpot == 2)
            {
                currentSpot = 3;
            }
            else if (gameObject.transform.position == spots[4].transform.position && currentSpot == 3)
            {
                currentSpot = 4;
            }
            else if (gameObject.transform.position == spots[5].transform.position && currentSpot == 4)
            {
                currentSpot = 5;
            }
            else if (gameObject.transform.position == spots[6].transform.position && currentSpot == 5)
            {
                currentSpot = 6;
            }
            else if (gameObject.transform.position == spots[7].transform.position && currentSpot == 6)
            {
                currentSpot = 7;
            }

            if (currentSpot == 0)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[1].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 1)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[2].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 2)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[3].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 3)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[4].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 4)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[5].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 5)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[6].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 6)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[7].transform.position, speed * Time.deltaTime);
            }
            else if (currentSpot == 7)
            {
                // This closing leg of the eight-point loop returns the saw to its starting
                // waypoint.
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, spots[0].transform.position, speed * Time.deltaTime);
            }
        }
    }
}
