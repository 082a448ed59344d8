/*
 * Drives a bat that chases the player, vanishes and reappears, and can be killed only by a Sonar
 * trigger. Update moves it toward the player while it is active. Coming closer than 0.07 units or
 * straying farther than 3 units sets the Vanish animation and schedules VanishEnable 2 seconds
 * later, which turns the bat toward the player and ends the vanish. Player shots and explosions
 * only make it vanish. Game over, game finished or, for batBoss, a defeated Cyclops vanish it for
 * good by setting dead.
 */
using UnityEngine;

public class G_Bat : MonoBehaviour {

    public Transform player;

    /// <summary>
    /// active is switched by ActiveEnable, ActiveDisable and the vanish checks. Both chasing and
    /// hit handling need it true.
    /// </summary>
    public bool active;
    public bool dead;

    public float flyingSpeed;

    public Transform[] spot;

    public AudioClip deadSFX;
    public AudioClip teleportSFX;

    public GameObject scoreUp100;
    GameObject ScoreUp100Parent;

    public bool batBoss;

    // Use this for initialization
    void Start () {

        // Float Random.Range includes both ends, so each bat moves 0.2 to 0.3 units per second.
        flyingSpeed = Random.Range(0.2f, 0.3f);

        dead = false;
	}
	
	// Update is called once per frame
	void Update () {
        // && binds tighter than ||, so each of the three end conditions requires !dead. Setting
        // dead makes this block run only once.
        if(Player_Controller.gameOver && !dead || Player_Controller.gameFinished && !dead || batBoss && Cyclops.cyplopsDefeated && !dead)
        {
            // Cancelling the pending VanishEnable keeps it from clearing Vanish and bringing the
            // bat back.
            CancelInvoke("VanishEnable");

            gameObject.GetComponent<Animator>().SetBool("Vanish", true);
            // Play restarts the Vanish state from its first frame instead of waiting for a
            // transition.
            gameObject.GetComponent<Animator>().Play("Vanish", -1, 0.0f);

            active = false;
            dead = true;
        }


        if (active && !dead)
        {
            // MoveTowards never overshoots the player's position.
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, player.transform.position, flyingSpeed * Time.smoothDeltaTime);
        }

        // Clearing active at once stops both distance checks from rescheduling VanishEnable on
        // later frames.
        if (Vector2.Distance(gameObject.transform.position, player.transform.position) < 0.07f && active && !dead)
        {
            gameObject.GetComponent<Animator>().SetBool("Vanish", true);
            active = false;
            CancelInvoke("VanishEnable");
            Invoke("VanishEnable", 2.0f);
        }

        else if (Vector2.Distance(gameObject.transform.position, player.transform.position) > 3.0f && active && !dead)
        {
            gameObject.GetComponent<Animator>().SetBool("Vanish", true);
            active = false;
            CancelInvoke("VanishEnable");
            Invoke("VanishEnable", 2.0f);
        }
	}

    void ScoreUp()
    {
        if (ScoreUp100Parent == null)
        {
            ScoreUp100Parent = GameObject.Find("Treasures");
        }

        Instantiate(scoreUp100, gameObject.transform.position, scoreUp100.transform.rotation, ScoreUp100Parent.transform);
    }

    void VanishEnable()
    {
        // Equal x positions keep the current rotation.
        if(player.transform.position.x > gameObject.transform.position.x)
        {
            gameObject.transform.rotation = new Quaternion(0f, 0.0f, 0.0f, 0.0f);
        }
        else if(player.transform.position.x < gameObject.transform.position.x)
        {
            gameObject.transform.rotation = new Quaternion(0f, 180.0f, 0.0f, 0.0f);
        }

        // The Animator call is skipped if the bat was deactivated before this delayed call ran.
        if (gameObject.activeInHierarchy)
        {
            gameObject.GetComponent<Animator>().SetBool("Vanish", false);
        }
    }

    void ActiveEnable()
    {
        if(!active)
        {
            active = true;
        }
    }

    void ActiveDisable()
    {
        if (active)
        {
            active = false;
        }
    }

    void ChangeSides()
    {
        if (player.transform.position.x > gameObject.transform.position.x)
        {
            gameObject.transform.rotation = new Quaternion(0f, 0.0f, 0.0f, 0.0f);
        }
        else if (player.transform.position.x < gameObject.transform.position.x)
        {
            gameObject.transform.rotation = new Quaternion(0f, 180.0f, 0.0f, 0.0f);
        }
    }

    void MoveBat()
    {
        // Integer range 0 to 4 picks each of the five spots with equal chance, so spot needs five
        // entries.
        int randSpot = Random.Range(0, 5);

        if (randSpot <= 0)
        {
            gameObject.transform.position = spot[0].transform.position;
        }

        else if (randSpot == 1)
        {
            gameObject.transform.position = spot[1].transform.position;
        }

        else if (randSpot == 2)
        {
            gameObject.transform.position = spot[2].transform.position;
        }

        else if (randSpot == 3)
        {
            gameObject.transform.position = spot[3].transform.position;
        }

        else if (randSpot >= 4)
        {
            gameObject.transform.position = spot[4].transform.position;
        }
    }

    void SetOff()
    {
        gameObject.SetActive(false);
    }

    void SetOffIfPlayerDies()
    {
        if(Player_Controller.gameOver)
        {
            gameObject.SetActive(false);
        }
    }

    void OnTriggerEnter2D(Collider2D obj)
    {
        // A vanished or dead bat ignores all hits.
        if (!dead && active)
        {
            // Regular shots and explosions only force a vanish and a return after 2 seconds;
            // active stays true here.
            if (obj.gameObject.CompareTag("P_Normal"))
            {
                gameObject.GetComponent<Animator>().SetBool("Vanish", true);

                gameObject.GetComponent<AudioSource>().PlayOneShot(teleportSFX);

                CancelInvoke("VanishEnable");
                Invoke("VanishEnable", 2.0f);
            }

            if (obj.gameObject.CompareTag("P_Plus"))
            {
                gameObject.GetComponent<Animator>().SetBool("Vanish", true);

                gameObject.GetComponent<AudioSource>().PlayOneShot(teleportSFX);

                CancelInvoke("VanishEnable");
                Invoke("VanishEnable", 2.0f);
            }

            if (obj.gameObject.CompareTag("P_Blue"))
            {
                gameObject.GetComponent<Animator>().SetBool("Vanish", true);

                gameObject.GetComponent<AudioSource>().PlayOneShot(teleportSFX);

                CancelInvoke("VanishEnable");
                Invoke("VanishEnable", 2.0f);
            }

            if (obj.gameObject.CompareTag("P_Red"))
            {
                gameObject.GetComponent<Animator>().SetBool("Vanish", true);

                gameObject.GetComponent<AudioSource>().PlayOneShot(teleportSFX);

                CancelInvoke("VanishEnable");
                Invoke("VanishEnable", 2.0f);
            }

            if (obj.gameObject.CompareTag("P_Green"))
            {
                gameObject.GetComponent<Animator>().SetBool("Vanish", true);

                gameObject.GetComponent<AudioSource>().PlayOneShot(teleportSFX);

                CancelInvoke("VanishEnable");
                Invoke("VanishEnable", 2.0f);
            }

            if (obj.gameObject.CompareTag("G_Bomb_Explosion"))
            {
                gameObject.GetComponent<Animator>().SetBool("Vanish", true);

                gameObject.GetComponent<AudioSource>().PlayOneShot(teleportSFX);

                CancelInvoke("VanishEnable");
                Invoke("VanishEnable", 2.0f);
            }

            // Sonar is the only kill. It plays Dead, ends the chase and adds 100 points once,
            // since dead blocks every later trigger.
            if (obj.gameObject.CompareTag("Sonar"))
            {
                gameObject.GetComponent<Animator>().SetBool("Dead", true);

                gameObject.GetComponent<AudioSource>().PlayOneShot(deadSFX);

                active = false;
                dead = true;

                Score_Controller.currentScoreTotal += 100;
                Score_Controller.updateScore = true;
            }
        }
        
    }
}
