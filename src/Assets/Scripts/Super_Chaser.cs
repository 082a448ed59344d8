/*
 * Drives a 2D enemy that walks along x, turns at walls found by short raycasts, and chases the
 * player. When the player first comes within 1.5 units, it enters a faster rage state half a
 * second later, and from then on it blinks and leaps at the player whenever it is within 1.6 units
 * and allowed to jump. Update handles death and the proximity triggers, and FixedUpdate handles
 * movement, walls, ceiling and ground. The two share flag fields, and delayed calls by method name
 * (Invoke/CancelInvoke) are what clear the timing latches. Trigger hits lower health, and Update
 * turns that into death and a score award.
 */
using UnityEngine;
using System.Collections;

public class Super_Chaser : MonoBehaviour {

	/// <summary>
	/// Its position is read every frame for the distance checks and for choosing a facing, so it
	/// must be assigned.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// Lowered by 1, 2 or 3 per hit; death fires at any value at or below zero, so overshooting
	/// below zero still kills.
	/// </summary>
	public int health;
	/// <summary>
	/// Counts leaps; once it reaches 3, the next leap is lower, re-aims at the player, and restarts
	/// the count.
	/// </summary>
	public int jumpCount;
	public float monsterSpeed;
	public float monsterJumpFowardForce;
	public float monsterJumpForce;
	public bool monsterDead;
	public bool monsterDamaged;
	/// <summary>
	/// Recomputed every physics step from the ground rays; while true, horizontal walking is
	/// suspended.
	/// </summary>
	public bool monsterOnAir;
	public bool canJump;
	/// <summary>
	/// Latch that stops Update from restarting the blink while a leap is pending; only CanJumpAgain
	/// clears it.
	/// </summary>
	public bool jumpSign;
	/// <summary>
	/// True means moving toward negative x (rotated 180 about y), false means positive x.
	/// </summary>
	public bool reverse;
	public bool rageMode;
	/// <summary>
	/// Set once when the player first comes close; nothing in this class clears it, so that trigger
	/// fires once.
	/// </summary>
	public bool rageModePoint;
	public GameObject damageBox;
	/// <summary>
	/// Layers hit by every wall, ceiling and ground raycast below.
	/// </summary>
	public LayerMask monsterWall;
	public AudioClip enemyDeadSFX;
	public AudioClip enemyHitSFX;
	public AudioClip jumpAttackSFX;
	[Space(15)]
	public GameObject finishCrystal;

	/// <summary>
	/// Resets state for a fresh fight; monsterSpeed is overwritten to 0.18 whatever the inspector
	/// holds, and the crystal stays hidden until SetOff.
	/// </summary>
	void Start()
	{
		monsterDead = false;
		monsterDamaged = false;
		rageMode = false;
		canJump = true;
		monsterSpeed = 0.18f;
		damageBox.GetComponent<Collider2D>().enabled = true;
		gameObject.GetComponent<Animator> ().SetBool ("Dead", false);
		gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
		finishCrystal.SetActive(false);
	}

	void Update () 
	{
		// monsterDead latches, so this block runs once. It stops a running blink and re-enables
		// the sprite, which the blink may have left hidden. It freezes the body, cancels pending
		// timers so no rage or leap starts afterwards, and awards 10000 points.
		if (health <= 0 && monsterDead == false)
		{
			StopAllCoroutines ();
			GetComponent<SpriteRenderer> ().enabled = true;
			monsterDead = true;
			GetComponent<Rigidbody2D> ().velocity = Vector3.zero;
			GetComponent<SpriteRenderer>().color = Color.white;
			GetComponent<Rigidbody2D> ().isKinematic = true;
			CancelInvoke("RageModeActive");
			CancelInvoke("RageModeDesactive");
			CancelInvoke("CanJumpAgain");
			GetComponent<Animator> ().SetBool ("Dead", true);
			damageBox.GetComponent<Collider2D>().enabled = false;
			Score_Controller.currentScoreTotal += 10000;
			Score_Controller.updateScore = true;
		}

		// The first approach schedules rage at 0.5 s and blocks jumping until 2.5 s, so the
		// earliest leap comes about 2 s after rage begins.
		if (Vector2.Distance (gameObject.transform.position, player.transform.position) <= 1.5f && rageMode == false && rageModePoint == false)
		{
			rageModePoint = true;
			canJump = false;
			CancelInvoke("RageModeActive");
			Invoke("RageModeActive", 0.5f);

			CancelInvoke("CanJumpAgain");
			Invoke("CanJumpAgain", 2.5f);
		}

		// The 1.6 radius is slightly wider than the 1.5 trigger, so a player who stays in range
		// keeps provoking leaps. StopAllCoroutines keeps a single blink running.
		if (Vector2.Distance (gameObject.transform.position, player.transform.position) <= 1.6f && rageMode == true && canJump == true && jumpSign == false)
		{
			jumpSign = true;
			StopAllCoroutines ();
			StartCoroutine (JumpBlink ());
		}
	}

	/// <summary>
	/// Toggles the sprite off and on with 19 waits of 0.02 s, about 0.38 s in total, and ends
	/// visible. It then fires the leap on the next Invoke tick; cancelling first avoids a queued
	/// duplicate.
	/// </summary>
	IEnumerator JumpBlink()
	{
		GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds (0.02f);
		GetComponent<SpriteRenderer> ().enabled = true;
		CancelInvoke ("JumpingOnPlayer");
		Invoke ("JumpingOnPlayer", 0);
	}

	void FixedUpdate()
	{
		// Moves the transform directly, and only while grounded. Example: normal speed 0.18
		// units/s; rage speed is 0.3 × 3 = 0.9 units/s.
		if (!monsterDead && !monsterOnAir)
		{
			if (!reverse && rageMode == false)
			{
				gameObject.transform.position = new Vector3 (gameObject.transform.position.x + monsterSpeed * Time.smoothDeltaTime, gameObject.transform.position.y, gameObject.transform.position.z);
			}
			else if (reverse && rageMode == false)
			{
				gameObject.transform.position = new Vector3 (gameObject.transform.position.x - monsterSpeed * Time.smoothDeltaTime, gameObject.transform.position.y, gameObject.transform.position.z);
			}
			else if (!reverse && rageMode == true)
			{
				gameObject.transform.position = new Vector3 (gameObject.transform.position.x + (monsterSpeed * 3) * Time.smoothDeltaTime, gameObject.transform.position.y, gameObject.transform.position.z);
			}
			else if (reverse && rageMode == true)
			{
				gameObject.transform.position = new Vector3 (gameObject.transform.position.x - (monsterSpeed * 3) * Time.smoothDeltaTime, gameObject.transform.position.y, gameObject.transform.position.z);
			}

		}
			
		if (!monsterDead)
		{
			// If walls are within 0.2 to the right and 0.1 to the left at both heights, the object
			// deactivates itself.
			if (Physics2D.Raycast (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), new Vector2 (0.1f, 0), 0.2f, monsterWall) && Physics2D.Raycast (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2 (0.1f, 0), 0.2f, monsterWall) && Physics2D.Raycast (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), new Vector2 (-0.1f, 0), 0.1f, monsterWall) && Physics2D.Raycast (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2 (-0.1f, 0), 0.1f, monsterWall))
			{
				gameObject.SetActive (false);
			}

			Debug.DrawRay (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), new Vector2 (0.3f, 0), Color.yellow);
			// A wall within 0.3 to the right turns the monster left. If it is airborne, its
			// velocity is cleared and an impulse of (-1, 0.7) pushes it back off the wall. The
			// left-side checks run later, so when both sides hit, facing right wins.
			if (Physics2D.Raycast (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), new Vector2 (0.1f, 0), 0.3f, monsterWall))
			{
				reverse = true;
				gameObject.transform.rotation = new Quaternion (0, 180f, 0, 0);

				if (monsterOnAir == true)
				{
					gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
					gameObject.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-1f, 0.7f), ForceMode2D.Impulse);
				}
			}

			// Same check 0.1 lower, so a short step that misses the centre ray still turns it.
			Debug.DrawRay (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2 (0.3f, 0), Color.yellow);
			if (Physics2D.Raycast (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2 (0.1f, 0), 0.3f, monsterWall))
			{
				reverse = true;
				gameObject.transform.rotation = new Quaternion (0, 180f, 0, 0);

				if (monsterOnAir == true)
				{
					gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
					gameObject.GetComponent<Rigidbody2D> ().AddForce(new Vector2 (-1f, 0.7f), ForceMode2D.Impulse);
				}
			}

			Debug.DrawRay (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), new Vector2 (-0.3f, 0), Color.yellow);
			// Mirror of the right-side checks: a wall within 0.3 to the left turns it right, with
			// a (1, 0.7) push if airborne.
			if (Physics2D.Raycast (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), new Vector2 (-0.1f, 0), 0.3f, monsterWall))
			{
				reverse = false;
				gameObject.transform.rotation = new Quaternion (0, 0f, 0, 0);

				if (monsterOnAir == true)
				{
					gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
					gameObject.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (1f, 0.7f), ForceMode2D.Impulse);
				}
			}

			Debug.DrawRay (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2 (-0.3f, 0), Color.yellow);
			if (Physics2D.Raycast (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2 (-0.1f, 0), 0.3f, monsterWall))
			{
				reverse = false;
				gameObject.transform.rotation = new Quaternion (0, 0f, 0, 0);

				if (monsterOnAir == true) {
					gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
					gameObject.GetComponent<Rigidbody2D> ().AddForce (new Vector2(1f, 0.7f), ForceMode2D.Impulse);
				}
			}
		}

		// In rage, a wall within 0.4 cancels a pending leap and blocks jumping for 1 s. This
		// repeats every physics step, so the block keeps being extended while the wall stays in
		// range.
		Debug.DrawRay (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), new Vector2 (0.4f, 0), Color.white);
		if (Physics2D.Raycast (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), new Vector2 (0.1f, 0), 0.4f, monsterWall)  && rageMode == true) 
		{
			CancelInvoke ("JumpingOnPlayer");
			CancelInvoke ("CanJumpAgain");
			Invoke ("CanJumpAgain", 1f);
			canJump = false;
		}
		Debug.DrawRay (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), new Vector2 (-0.4f, 0), Color.white);
		if (Physics2D.Raycast (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), new Vector2 (-0.1f, 0), 0.4f, monsterWall) && rageMode == true) 
		{
			CancelInvoke ("JumpingOnPlayer");
			CancelInvoke ("CanJumpAgain");
			Invoke ("CanJumpAgain", 1f);
			canJump = false;
		}
		Debug.DrawRay (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), new Vector2 (0, 0.2f), Color.white);
		// Something within 0.2 above blocks leaping for 3 s, again re-extended every step while it
		// stays there.
		if (Physics2D.Raycast (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), new Vector2 (0, 0.1f), 0.2f, monsterWall)  && rageMode == true) 
		{
			CancelInvoke ("JumpingOnPlayer");
			CancelInvoke ("CanJumpAgain");
			Invoke ("CanJumpAgain", 3f);
			canJump = false;
		}

		if (!monsterDead)
		{
			Debug.DrawRay (new Vector2 (gameObject.transform.position.x + 0.12f, gameObject.transform.position.y - 0.1f), new Vector2 (0, -0.07f), Color.green);
			Debug.DrawRay (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2 (0, -0.07f), Color.green);
			Debug.DrawRay (new Vector2 (gameObject.transform.position.x - 0.12f, gameObject.transform.position.y - 0.1f), new Vector2 (0, -0.07f), Color.green);

			// Three 0.07-long downward rays, at x-0.12, x and x+0.12 and starting 0.1 below the
			// centre, test for ground. Any single hit counts as grounded, which also drives the
			// Jump animation flag.
			if (Physics2D.Raycast (new Vector2 (gameObject.transform.position.x + 0.12f, gameObject.transform.position.y - 0.1f), new Vector2 (0, -0.1f), 0.07f, monsterWall) || Physics2D.Raycast (new Vector2 (gameObject.transform.position.x - 0.12f, gameObject.transform.position.y - 0.1f), new Vector2 (0, -0.1f), 0.07f, monsterWall) || Physics2D.Raycast (new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2 (0, -0.1f), 0.07f, monsterWall))
			{
				monsterOnAir = false;
				gameObject.GetComponent<Animator> ().SetBool ("Jump", false);
			}
			else
			{
				monsterOnAir = true;
				gameObject.GetComponent<Animator> ().SetBool ("Jump", true);
			}

		}

	}

	void DeadSFX()
	{
		gameObject.GetComponent<AudioSource> ().PlayOneShot (enemyDeadSFX);
	}

	/// <summary>
	/// Trace from 0: leaps 1 to 3 use force 3.3 and leave jumpCount at 3. Leap 4 uses 2.5, resets
	/// the count, turns toward the player and ends at 1. From then on, every third leap is the low,
	/// re-aimed one. Other leaps keep the current facing. If the x positions are equal, the facing
	/// is unchanged.
	/// </summary>
	void JumpingOnPlayer()
	{
		if (jumpCount <= 2)
		{
			monsterJumpForce = 3.3f;
		}
		else if (jumpCount >= 3)
		{
			monsterJumpForce = 2.5f;
			jumpCount = 0;
			if (player.transform.position.x > gameObject.transform.position.x)
			{
				gameObject.transform.rotation = new Quaternion (0, 0f, 0, 0);
				reverse = false;
			}
			else if (player.transform.position.x < gameObject.transform.position.x)
			{
				gameObject.transform.rotation = new Quaternion (0, 180f, 0, 0);
				reverse = true;
			}
		}
			
		// Leaps only while canJump holds. Velocity is zeroed first, so the impulse alone sets the
		// launch, and reverse picks the sign of the forward force.
		if (reverse == false && canJump == true)
		{
			canJump = false;
			jumpCount++;
			gameObject.GetComponent<AudioSource> ().PlayOneShot (jumpAttackSFX);
			gameObject.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;
			gameObject.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (monsterJumpFowardForce, monsterJumpForce), ForceMode2D.Impulse);
		}
		else if (reverse == true && canJump == true)
		{
			canJump = false;
			jumpCount++;
			gameObject.GetComponent<AudioSource> ().PlayOneShot (jumpAttackSFX);
			gameObject.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;
			gameObject.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-monsterJumpFowardForce, monsterJumpForce), ForceMode2D.Impulse);
		}

		// Always re-arms the 3 s release, even when no leap happened, so jumpSign clears and
		// Update can try again.
		CancelInvoke ("CanJumpAgain");
		Invoke ("CanJumpAgain", 3f);
	}

	/// <summary>
	/// Reopens both latches, letting Update start the next blink and leap.
	/// </summary>
	void CanJumpAgain()
	{
		canJump = true;
		jumpSign = false;
	}

	/// <summary>
	/// Raises the speed from Start's 0.18 to 0.3; a value already above 0.2 is kept. Facing is set
	/// toward the player once, and equal x keeps the current facing.
	/// </summary>
	void RageModeActive()
	{
		if (monsterSpeed <= 0.2f)
		{
			monsterSpeed = 0.3f;
		}
		rageMode = true;
		gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		
		if (player.transform.position.x > gameObject.transform.position.x)
		{
			gameObject.transform.rotation = new Quaternion (0, 0f, 0, 0);
			reverse = false;

		}
		else if (player.transform.position.x < gameObject.transform.position.x)
		{
			gameObject.transform.rotation = new Quaternion (0, 180f, 0, 0);
			reverse = true;
		}
	}

	/// <summary>
	/// Shows the crystal hidden in Start and removes the monster.
	/// </summary>
	void SetOff()
	{
		finishCrystal.SetActive(true);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Each tagged projectile is deactivated on contact and deals damage regardless of
	/// monsterDamaged: P_Normal 1 (plus 25 points), P_Plus 2, P_Blue 1, P_Red 1. Only the explosion
	/// checks monsterDamaged, so it deals 3 at most once per tint window.
	/// </summary>
	void OnTriggerEnter2D(Collider2D obj)
	{
		if (obj.gameObject.CompareTag ("P_Normal") && monsterDead == false) 
		{
			obj.gameObject.SetActive (false);

			gameObject.GetComponent<AudioSource> ().PlayOneShot (enemyHitSFX);

			monsterDamaged = true;
			health --;
			gameObject.GetComponent<SpriteRenderer> ().color = Color.red;
			Score_Controller.currentScoreTotal += 25;
			Score_Controller.updateScore = true;

			// Restarting the timer makes the red tint last 0.03 s after the latest hit rather than
			// the first.
			CancelInvoke ("MonsterDamageReturn");
			Invoke ("MonsterDamageReturn", 0.03f);
		}

		if (obj.gameObject.CompareTag ("P_Plus") && monsterDead == false) 
		{
			obj.gameObject.SetActive (false);

			gameObject.GetComponent<AudioSource> ().PlayOneShot (enemyHitSFX);

			monsterDamaged = true;
			health -=2;
			gameObject.GetComponent<SpriteRenderer> ().color = Color.red;

			CancelInvoke ("MonsterDamageReturn");
			Invoke ("MonsterDamageReturn", 0.03f);
		}

		if (obj.gameObject.CompareTag ("P_Blue") && monsterDead == false) 
		{
			obj.gameObject.SetActive (false);

			gameObject.GetComponent<AudioSource> ().PlayOneShot (enemyHitSFX);

			monsterDamaged = true;
			health --;
			gameObject.GetComponent<SpriteRenderer> ().color = Color.red;

			CancelInvoke ("MonsterDamageReturn");
			Invoke ("MonsterDamageReturn", 0.03f);
		}

		if (obj.gameObject.CompareTag ("P_Red") && monsterDead == false) 
		{
			obj.gameObject.SetActive (false);

			gameObject.GetComponent<AudioSource> ().PlayOneShot (enemyHitSFX);

			monsterDamaged = true;
			health --;
			gameObject.GetComponent<SpriteRenderer> ().color = Color.red;

			CancelInvoke ("MonsterDamageReturn");
			Invoke ("MonsterDamageReturn", 0.03f);
		}

		if (obj.gameObject.CompareTag ("P_Green") && monsterDead == false) 
		{
			// Tells the green bomb to run its DisableAnimation at once; the damage comes only from
			// the explosion tag below.
			obj.gameObject.GetComponent<Green_Bomb>().Invoke ("DisableAnimation", 0);
		}

		if (obj.gameObject.CompareTag ("G_Bomb_Explosion") && monsterDamaged == false && monsterDead == false) 
		{
			gameObject.GetComponent<AudioSource> ().PlayOneShot (enemyHitSFX);

			monsterDamaged = true;
			health -=3;
			gameObject.GetComponent<SpriteRenderer> ().color = Color.red;

			CancelInvoke ("MonsterDamageReturn");
			Invoke ("MonsterDamageReturn", 0.03f);
		}
	}

	/// <summary>
	/// Ends the hit window that blocks repeated explosion damage, and restores the normal colour.
	/// </summary>
	void MonsterDamageReturn()
	{
		monsterDamaged = false;
		gameObject.GetComponent<SpriteRenderer> ().color = Color.white;

	}
}
