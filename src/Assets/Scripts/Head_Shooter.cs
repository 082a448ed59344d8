/*
 * Fires a stationary shooter's fireball on a timer while the Player stays in its trigger. Update
 * counts cron up, sets the Shot animation when cron passes shotTimer, and clears it 0.5 seconds
 * later.
 */
using UnityEngine;

public class Head_Shooter : MonoBehaviour {

    bool canShoot;
    public float cron;
    bool shooting;
    public float shotTimer;
    public GameObject fireball;


    // Use this for initialization
    void Start () {
        canShoot = false;
        shooting = false;
        cron = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {
	    // The timer runs only while no fireball is active. For example, with shotTimer 2 the next
	    // shot comes just over 2 seconds after the previous fireball disappears.
	    if(canShoot && !shooting && !fireball.activeInHierarchy)
        {
            cron += Time.deltaTime;

            if(cron > shotTimer)
            {
                shooting = true;
                cron = 0.0f;

                gameObject.GetComponent<Animator>().SetBool("Shot", true);

                Invoke("AnimationOff", 0.5f);
            }
        }
	}

    void FireBallEnable()
    {
        if(!fireball.activeInHierarchy)
        {
            fireball.SetActive(true);
        }
    }

    void AnimationOff()
    {
        gameObject.GetComponent<Animator>().SetBool("Shot", false);

        shooting = false;
    }

    void OnTriggerStay2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("Player"))
        {
            canShoot = true;
        }
    }

    void OnTriggerExit2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("Player"))
        {
            canShoot = false;
            // Leaving resets the count, so a returning player gets the full delay.
            cron = 0.0f;
        }
    }   

}
