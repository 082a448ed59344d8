/*
 * Runs a ranged enemy with 12 health. Player projectile and bomb-explosion triggers take away its
 * health, it fires one shared fireball object on an attack cycle, and it dies once. Fatty_Area
 * toggles canAttack, and Update then starts the "Atk" animation while the fireball object is
 * inactive. The animation event FireballSpawn activates that fireball. Each hit flashes the sprite
 * red and blocks further hits until MonsterDamageReturn runs 0.03 seconds later. On death the
 * score grows by 400 and the physics body turns kinematic.
 */
using UnityEngine;

public class Fatty : MonoBehaviour {

    public GameObject player;
    public int health;

    public bool monsterDamaged;
    public bool isDead;

    public GameObject fireBall;
    public GameObject attackArea;
    public GameObject attackBox;
    public bool attacking;
    public bool canAttack;

    public bool inverse;

    public AudioClip enemyHitSFX;
    public AudioClip enemyDeadSFX;

    public GameObject scoreUp400;
    /// <summary>
    /// Cached parent for spawned score popups, looked up lazily by ScoreUp.
    /// </summary>
    GameObject ScoreUp400Parent;

	// Use this for initialization
	void Start () {
        health = 12;

        isDead = false;

        monsterDamaged = false;

        attacking = false;
        canAttack = false;

        attackArea.SetActive(true);
        attackBox.SetActive(true);

        fireBall.SetActive(false);

        gameObject.GetComponent<Animator>().SetBool("Dead", false);

        gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
    }
	
	// Update is called once per frame
	void Update () {

		// Runs once per death because isDead is set first. Starting from 12 health, twelve normal
		// hits, six plus hits or three explosions reach zero. Health can drop below zero, hence
		// <=.
		if(health <= 0 && !isDead)
        {
            isDead = true;

            monsterDamaged = false;

            attacking = false;
            canAttack = false;

            attackArea.SetActive(false);
            attackBox.SetActive(false);

            // Drops any pending attack reset so nothing is scheduled after death.
            CancelInvoke("CanAttackAgain");

            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyDeadSFX);

            // A kinematic body no longer reacts to forces while the death animation plays.
            gameObject.GetComponent<Rigidbody2D>().isKinematic = true;

            gameObject.GetComponent<Animator>().SetBool("Dead", true);

            // updateScore tells Score_Controller that its total changed.
            Score_Controller.currentScoreTotal += 400;
            Score_Controller.updateScore = true;
        }

        // The fireball check keeps only one shot in flight. attacking stays true until
        // CanAttackAgain runs, so attacks start at least 3 seconds apart.
        if(canAttack && !attacking && !fireBall.activeInHierarchy && !isDead && !Player_Controller.playerDead)
        {
            attacking = true;

            gameObject.GetComponent<Animator>().SetTrigger("Atk");

            CancelInvoke("CanAttackAgain");
            Invoke("CanAttackAgain", 3.0f);
        }
	}

    void ScoreUp()
    {
        // Requires a scene object named Treasures. The popup spawns as its child at this enemy's
        // position.
        if(ScoreUp400Parent==null)
        {
            ScoreUp400Parent = GameObject.Find("Treasures");
        }

        Instantiate(scoreUp400, gameObject.transform.position, scoreUp400.transform.rotation, ScoreUp400Parent.transform);
    }

    void CanAttackAgain()
    {
        attacking = false;
    }

    void FireballSpawn() //Referenced with ANIMATION!
    {
        fireBall.SetActive(true);
    }

    void SetOff()   //Referenced with ANIMATION!
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Faces the sprite toward the player and records the side in inverse, which Fatty_Fireball
    /// reads to pick the launch direction. Equal x positions, or death, leave both unchanged.
    /// </summary>
    void SpriteRotation()
    {
        if(player.transform.position.x < gameObject.transform.position.x && !isDead)
        {
            gameObject.transform.rotation = new Quaternion(0.0f, 180.0f, 0.0f, 0.0f);
            inverse = true;
        }
        else if(player.transform.position.x > gameObject.transform.position.x && !isDead)
        {
            gameObject.transform.rotation = new Quaternion(0.0f, 0.0f, 0.0f, 0.0f);
            inverse = false;
        }
    }

    void OnTriggerEnter2D(Collider2D obj)
    {
        // monsterDamaged gates hits, so a projectile overlapping for several frames counts only
        // once within the 0.03 second flash window.
        if (obj.gameObject.CompareTag("P_Normal") && !monsterDamaged && !isDead)
        {
            obj.gameObject.SetActive(false);

            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);

            gameObject.GetComponent<SpriteRenderer>().color = Color.red;

            monsterDamaged = true;
            health -= 1;

            // Restarting rather than stacking the timer keeps a single MonsterDamageReturn
            // pending.
            CancelInvoke("MonsterDamageReturn");
            Invoke("MonsterDamageReturn", 0.03f);
        }

        if (obj.gameObject.CompareTag("P_Plus") && !monsterDamaged && !isDead)
        {
            obj.gameObject.SetActive(false);

            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);

            gameObject.GetComponent<SpriteRenderer>().color = Color.red;

            monsterDamaged = true;
            health -= 2;

            CancelInvoke("MonsterDamageReturn");
            Invoke("MonsterDamageReturn", 0.03f);
        }

        // Blue, red and green shots deal no damage here. They are only told to play their disable
        // animation.
        if (obj.gameObject.CompareTag("P_Blue") && !isDead)
        {
            obj.gameObject.GetComponent<Blue_Bullet>().Invoke("DisableAnimation", 0.0f);
        }

        if (obj.gameObject.CompareTag("P_Red") && !isDead)
        {
            obj.gameObject.GetComponent<Red_Bullet>().Invoke("DisableAnimation", 0.0f);
        }

        if (obj.gameObject.CompareTag("P_Green") && !isDead)
        {
            obj.gameObject.GetComponent<Green_Bomb>().Invoke("DisableAnimation", 0.0f);
        }

        //Explosion

        if (obj.gameObject.CompareTag("G_Bomb_Explosion") && !monsterDamaged && !isDead)
        {
            gameObject.GetComponent<SpriteRenderer>().color = Color.red;

            monsterDamaged = true;
            health -= 4;

            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);

            CancelInvoke("MonsterDamageReturn");
            Invoke("MonsterDamageReturn", 0.03f);
        }
    }

    void MonsterDamageReturn()
    {
        gameObject.GetComponent<SpriteRenderer>().color = Color.white;

        monsterDamaged = false;
    }
}
