/*
 * Places the object at one of four spawn spots when enabled. It then moves the object along its
 * local x axis each frame and deactivates it once no camera sees it.
 */
using UnityEngine;

public class Flying_head_Move : MonoBehaviour {

    public float speed;

    public Transform[] spawnSpots;

    void OnEnable()
    {
        // Integer Random.Range excludes 6, giving 0 to 5. Values 0, 1 and 2 pick spots 0 to 2,
        // while 3, 4 and 5 all pick spot 3, so that spot is chosen half the time. The first two
        // spots get the other rotation, so Translate moves the object the opposite way.
        int spotRand = Random.Range(0, 6);

        if(spotRand <= 0)
        {
            gameObject.transform.position = spawnSpots[0].transform.position;
            gameObject.transform.rotation = new Quaternion(0.0f, 180.0f, 0.0f, 0.0f);
        }

        else if(spotRand == 1)
        {
            gameObject.transform.position = spawnSpots[1].transform.position;
            gameObject.transform.rotation = new Quaternion(0.0f, 180.0f, 0.0f, 0.0f);
        }

        else if (spotRand == 2)
        {
            gameObject.transform.position = spawnSpots[2].transform.position;
            gameObject.transform.rotation = new Quaternion(0.0f, 0.0f, 0.0f, 0.0f);
        }

        else if (spotRand >= 3)
        {
            gameObject.transform.position = spawnSpots[3].transform.position;
            gameObject.transform.rotation = new Quaternion(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    // Update is called once per frame
    void Update () {

        gameObject.transform.Translate(speed * Time.deltaTime, 0, 0);
	}

    void OnBecameInvisible()
    {
        gameObject.SetActive(false);
    }
}
