/*
 * Straight-moving projectile that starts hidden and resets to shotSpot whenever enabled. It
 * travels along its local right axis until it touches Foreground, then stops and plays its blocked
 * animation.
 */
using UnityEngine;

public class Fireball : MonoBehaviour {

    public Transform shotSpot;
    public float speed;
    bool blocked;

    void Start()
    {
        if(gameObject.activeInHierarchy)
        {
            gameObject.SetActive(false);
        }
    }
	
    void OnEnable()
    {
        gameObject.transform.position = shotSpot.transform.position;
        gameObject.transform.rotation = shotSpot.transform.rotation;

        gameObject.GetComponent<Animator>().SetBool("Blocked", false);

        blocked = false;
    }
	// FixedUpdate is called once per physics step
	void FixedUpdate () {
        if(!blocked)
        {
            // Translate works in local space, so the direction comes from the rotation copied from
            // shotSpot. Inside FixedUpdate, Time.deltaTime returns the fixed step.
            gameObject.transform.Translate(Vector3.right * speed * Time.deltaTime);
        }
	}

    void SetOff()
    {
        gameObject.SetActive(false);
    }

    void OnBecameInvisible()
    {
        SetOff();
    }

    void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("Foreground"))
        {
            gameObject.GetComponent<Animator>().SetBool("Blocked", true);

            blocked = true;
        }
    }
}
