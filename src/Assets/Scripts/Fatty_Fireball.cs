/*
 * Launches the Fatty's fireball as a physics projectile each time it is enabled. It returns the
 * fireball to the Fatty after 3 seconds, or at once when it goes off screen.
 */
using UnityEngine;

public class Fatty_Fireball : MonoBehaviour {

    public GameObject player;
    public GameObject fatty;
    public Transform fireballSpot;

    public float fireballForce;

    public AudioClip fireballSFX;

    private void OnEnable()
    {
        // Unparenting keeps the flight independent of the Fatty's movement; SetOff reattaches it.
        gameObject.transform.parent = null;
        gameObject.transform.position = fireballSpot.transform.position;
        gameObject.transform.rotation = fireballSpot.transform.rotation;

        gameObject.GetComponent<AudioSource>().PlayOneShot(fireballSFX);

        // The horizontal impulse equals the distance from (player x, 0) to the spawn point. For
        // example, player x 3 and a spot at (1, 0) give 2, so farther players get stronger throws.
        fireballForce = Vector2.Distance(new Vector3(player.transform.position.x, 0, 0), gameObject.transform.position);

        if(!fatty.GetComponent<Fatty>().inverse)
        {
            gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(fireballForce, 2.0f), ForceMode2D.Impulse);
        }
        else if(fatty.GetComponent<Fatty>().inverse)
        {
            gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-fireballForce, 2.0f), ForceMode2D.Impulse);
        }

        CancelInvoke("SetOff");
        Invoke("SetOff", 3.0f);
    }

    void SetOff()
    {
        gameObject.SetActive(false);

        gameObject.transform.parent = fatty.transform;
    }

    void OnBecameInvisible()
    {
        CancelInvoke("SetOff");
        Invoke("SetOff", 0.0f);
    }
}
