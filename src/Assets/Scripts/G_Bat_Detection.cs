/*
 * Keeps the giant bat hidden until the Player first enters this trigger, then activates it.
 * spawned stops any second activation.
 */
using UnityEngine;

public class G_Bat_Detection : MonoBehaviour {

    public GameObject giantBat;

    bool spawned;

	// Use this for initialization
	void Start () {
        giantBat.SetActive(false);

        spawned = false;
	}
	
	void OnTriggerEnter2D (Collider2D obj) {
	    if(obj.gameObject.CompareTag("Player") && !giantBat.activeInHierarchy && !spawned)
        {
            giantBat.SetActive(true);
            spawned = true;
        }
	}
}
