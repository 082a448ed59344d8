/*
 * An enemy that ignores everything until eventObject.eventStarted. After that, it attacks a player
 * within 0.6 units at most once every three seconds and turns to face them. Shots damage it by
 * type, and a shot matching its redType, blueType or greenType flag hits harder. At health 0 or
 * less it disables both hitboxes and plays its death animation; the hitbox methods switch the
 * colliders on and off.
 */
using UnityEngine;

public class Monster_Plant : MonoBehaviour
{
	public Transform player;
	public Thorns_UE eventObject;

	public int health;
	public bool redType,greenType,blueType;

	public Collider2D bodyBox;
	public Collider2D attackBox;

	public bool monsterDamaged,canAttack,attacking,monsterDead;

	public AudioClip enemyHitSFX,enemyCritSFX,enemyDeadSFX;

	public float test;

	// Use this for initialization
	void Start () 
	{
		monsterDead = false;
		monsterDamaged = false;
		// Here attacking true means ready to attack; it is cleared when an attack starts and
		// restored by CanAttackAgain three seconds later.
		attacking = true;

		bodyBox.enabled = false;
		attackBox.enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// monsterDead makes the death sound and animation start only once.
		if (health <= 0 && monsterDead == false)
		{
			monsterDead = true;
			bodyBox.enabled = false;
			attackBox.enabled = false;
			// Cancelling stops a pending cooldown from re-arming an attack after death.
			CancelInvoke("CanAttackAgain");

			gameObject.GetComponent<AudioSource>().PlayOneShot(enemyDeadSFX);
			gameObject.GetComponent<Animator>().SetBool("Dead",true);
		}

		// Example: with the event started and the cooldown over, a player at 0.5 units triggers
		// "Atk"; a player at 0.7 units does not.
		if (canAttack == true && Player_Controller.playerDead == false && Vector2.Distance(player.transform.position,gameObject.transform.position) <= 0.6f && attacking == true && monsterDead == false && eventObject.eventStarted == true)
		{
			attacking = false;
			gameObject.GetComponent<Animator>().SetTrigger("Atk");
			CancelInvoke("CanAttackAgain");
			Invoke("CanAttackAgain",3f);
		}
	}

	void CanAttackAgain()
	{
		attacking = true;
	}

	void AttackHitBoxOn()
	{
		attackBox.enabled = true;
	}

	void AttackHitBoxOff()
	{
		attackBox.enabled = false;
	}

	void BodyHitBoxOn()
	{
		bodyBox.enabled = true;
	}

	void BodyHitBoxOff()
	{
		bodyBox.enabled = false;
	}

	void SpriteRotation()
	{
		// Players to the left and to the right each set a fixed rotation; an equal x keeps the
		// current one.
		if (player.transform.position.x < gameObject.transform.position.x && monsterDead == false && eventObject.eventStarted == true)
		{
			gameObject.transform.rotation = new Quaternion(0,0,0,0);
		}
		else if (player.transform.position.x > gameObject.transform.position.x && monsterDead == false && eventObject.eventStarted == true)
		{
			gameObject.transform.rotation = new Quaternion(0,180,0,0);
		}
	}

	void SetOff()
	{
		gameObject.SetActive(false);
	}

	void OnTriggerEnter2D(Collider2D obj) 
	{
		// Before the event starts, every contact is ignored, and shots pass through without being
		// deactivated.
		if (eventObject.eventStarted == true)
		{
			if (obj.gameObject.CompareTag("P_Normal") && monsterDamaged == false && monsterDead == false)
			{
				obj.gameObject.SetActive(false);
				gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
				// Color.clear hides the sprite for 0.03 s as a hit flash, and monsterDamaged
				// ignores further hits during that window.
				gameObject.GetComponent<SpriteRenderer>().color = Color.clear;
				monsterDamaged = true;
				health--;
				CancelInvoke("MonsterDamageReturn");
				Invoke("MonsterDamageReturn",0.03f);				
			}
			else if (obj.gameObject.CompareTag("P_Plus") && monsterDamaged == false && monsterDead == false)
			{
				obj.gameObject.SetActive(false);
				gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
				gameObject.GetComponent<SpriteRenderer>().color = Color.clear;
				monsterDamaged = true;
				health--;
				CancelInvoke("MonsterDamageReturn");
				Invoke("MonsterDamageReturn",0.03f);	
			}
			else if (obj.gameObject.CompareTag("P_Blue") && monsterDamaged == false && monsterDead == false)
			{
				obj.gameObject.SetActive(false);
				gameObject.GetComponent<SpriteRenderer>().color = Color.clear;
				monsterDamaged = true;

				// A matching blue shot removes 7 health instead of 1.
				if (blueType == true)
				{
					health = health - 7;
					gameObject.GetComponent<AudioSource>().PlayOneShot(enemyCritSFX);
				}
				else
				{
					health--;
					gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
				}

				CancelInvoke("MonsterDamageReturn");
				Invoke("MonsterDamageReturn",0.03f);
			}
			else if (obj.gameObject.CompareTag("P_Red") && monsterDead == false)
			{
				obj.gameObject.SetActive(false);
				gameObject.GetComponent<SpriteRenderer>().color = Color.clear;
				monsterDamaged = true;

				// A matching red shot removes 3 health instead of 1.
				if (redType == true)
				{
					health = health - 3;
					gameObject.GetComponent<AudioSource>().PlayOneShot(enemyCritSFX);
				}
				else
				{
					health--;
					gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
				}

				CancelInvoke("MonsterDamageReturn");
				Invoke("MonsterDamageReturn",0.03f);
			}
			else if (obj.gameObject.CompareTag("P_Green") && monsterDead == false)
			{
				obj.gameObject.GetComponent<Green_Bomb>().Invoke("DisableAnimation",0f);
			}
			else if (obj.gameObject.CompareTag("G_Bomb_Explosion") && monsterDamaged == false && monsterDead == false)
			{
				gameObject.GetComponent<SpriteRenderer>().color = Color.clear;
				monsterDamaged = true;

				// A bomb explosion against greenType removes 10 health, so a plant with 10 health
				// dies from one explosion; other types lose 1.
				if (greenType == true)
				{
					health = health - 10;
					gameObject.GetComponent<AudioSource>().PlayOneShot(enemyCritSFX);
				}
				else
				{
					health--;
					gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
				}

				CancelInvoke("MonsterDamageReturn");
				Invoke("MonsterDamageReturn",0.03f);
			}
		}
	}

	void MonsterDamageReturn()
	{
		gameObject.GetComponent<SpriteRenderer>().color = Color.white;
		monsterDamaged = false;
	}
}
