/*
 * A destructible spawner: while alive and visible it spawns pooled monsters from the monsters
 * array at its own position, one every two seconds, until counter runs out. Tagged player shots
 * lower health by fixed amounts. At health 0 or less, spawning stops and the death animation
 * plays. Update arms one delayed SpawningMonsters call at a time through the spawning flag, and
 * that call clears the flag again.
 */
using UnityEngine;

public class Incubator : MonoBehaviour
{
	/// <summary>
	/// counter is the number of crawler spawns left; health drops by 1 to 3 per shot.
	/// </summary>
	public int counter,health;

	private bool spawning,monsterDamaged,incubatorDestroyed,onView;
	public bool canSpawnHeads,canSpawnCrawlers;

	/// <summary>
	/// Slots 0 to 4 are a reusable crawler pool; slots 5 and 6 hold heads.
	/// </summary>
	public GameObject[] monsters;
	public AudioClip enemyHitSFX,enemyDeadSFX;

	// Use this for initialization
	void Start () 
	{
		// This gives 20 spawns and 15 health; for example, five P_Plus shots at 3 each bring
		// health to 0.
		counter = 20;
		health = 15;
		spawning = false;
		incubatorDestroyed = false;
		monsterDamaged = false;

		monsters[0].SetActive(false);
		monsters[1].SetActive(false);
		monsters[2].SetActive(false);
		monsters[3].SetActive(false);
		monsters[4].SetActive(false);

		if (monsters[5] != null && monsters[6] != null)
		{
			monsters[5].SetActive(false);
			monsters[6].SetActive(false);
		}

		gameObject.GetComponent<Animator>().SetBool("Dead",false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// incubatorDestroyed makes this block run once, and setting counter to 0 also blocks
		// further spawning.
		if (health <= 0 && incubatorDestroyed == false)
		{
			incubatorDestroyed = true;
			counter = 0;
			CancelInvoke("SpawningMonsters");
			gameObject.GetComponent<AudioSource>().PlayOneShot(enemyDeadSFX);
			gameObject.GetComponent<SpriteRenderer>().color = Color.white;
			gameObject.GetComponent<Animator>().SetBool("Dead",true);
		}

		// spawning stays true until SpawningMonsters runs, so Update schedules one call per two
		// seconds rather than one per frame.
		if (incubatorDestroyed == false && spawning == false && counter >= 1 && onView == true)
		{
			spawning = true;
			Invoke("SpawningMonsters",2f);
		}
	}

	void SpawningMonsters()
	{
		if (canSpawnHeads == true)
		{
			// Heads fill slot 5 first, then slot 6, in place, without moving and without using up
			// counter.
			if (monsters[5].activeInHierarchy == false && monsters[5] != null)
			{
				monsters[5].SetActive(true);
			}
			else if (monsters[5].activeInHierarchy == true && monsters[6].activeInHierarchy == false && monsters[6] != null)
			{
				monsters[6].SetActive(true);
			}
		}

		// The first inactive crawler slot is taken. Detaching it from its parent keeps it from
		// following or being deactivated along with the incubator.
		if (monsters[0].activeInHierarchy == false && canSpawnCrawlers == true)
		{
			monsters[0].transform.position = gameObject.transform.position;
			monsters[0].transform.parent = null;
			monsters[0].SetActive(true);
			counter--;
			spawning = false;
		}
		else if (monsters[1].activeInHierarchy == false && canSpawnCrawlers == true)
		{
			monsters[1].transform.position = gameObject.transform.position;
			monsters[1].transform.parent = null;
			monsters[1].SetActive(true);
			counter--;
			spawning = false;
		}
		else if (monsters[2].activeInHierarchy == false && canSpawnCrawlers == true)
		{
			monsters[2].transform.position = gameObject.transform.position;
			monsters[2].transform.parent = null;
			monsters[2].SetActive(true);
			counter--;
			spawning = false;
		}
		else if (monsters[3].activeInHierarchy == false && canSpawnCrawlers == true)
		{
			monsters[3].transform.position = gameObject.transform.position;
			monsters[3].transform.parent = null;
			monsters[3].SetActive(true);
			counter--;
			spawning = false;
		}
		else if (monsters[4].activeInHierarchy == false && canSpawnCrawlers == true)
		{
			monsters[4].transform.position = gameObject.transform.position;
			monsters[4].transform.parent = null;
			monsters[4].SetActive(true);
			counter--;
			spawning = false;
		}
		else
		{
			spawning = false;
		}
	}

	void OnBecameVisible() {	onView = true;	}

	void OnBecameInvisible () {	onView = false;	}

	void SetOff()
	{
		gameObject.SetActive(false);
	}

	void OnTriggerEnter2D(Collider2D obj) 
	{
		// P_Normal and P_Red shots cost 1 health, P_Blue 2 and P_Plus 3. Each shot is deactivated,
		// and the sprite turns red for 0.03 s.
		if (obj.gameObject.CompareTag("P_Normal") && monsterDamaged == false && incubatorDestroyed == false)
		{
			obj.gameObject.SetActive(false);
			gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
			health--;
			gameObject.GetComponent<SpriteRenderer>().color = Color.red;
			CancelInvoke("MonsterDamageReturn");
			Invoke("MonsterDamageReturn",0.03f);
		}
		else if (obj.gameObject.CompareTag("P_Plus") && monsterDamaged == false && incubatorDestroyed == false)
		{
			obj.gameObject.SetActive(false);
			gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
			health = health - 3;
			gameObject.GetComponent<SpriteRenderer>().color = Color.red;
			CancelInvoke("MonsterDamageReturn");
			Invoke("MonsterDamageReturn",0.03f);
		}
		else if (obj.gameObject.CompareTag("P_Blue") && monsterDamaged == false && incubatorDestroyed == false)
		{
			obj.gameObject.SetActive(false);
			gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
			health = health - 2;
			gameObject.GetComponent<SpriteRenderer>().color = Color.red;
			CancelInvoke("MonsterDamageReturn");
			Invoke("MonsterDamageReturn",0.03f);
		}
		else if (obj.gameObject.CompareTag("P_Red") && monsterDamaged == false && incubatorDestroyed == false)
		{
			obj.gameObject.SetActive(false);
			gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
			health--;
			gameObject.GetComponent<SpriteRenderer>().color = Color.red;
			CancelInvoke("MonsterDamageReturn");
			Invoke("MonsterDamageReturn",0.03f);
		}
		else if (obj.gameObject.CompareTag("P_Green") && incubatorDestroyed == false)
		{
			// A green bomb is not absorbed here; it is told to run DisableAnimation at once, and a
			// G_Bomb_Explosion contact costs 3 health.
			obj.gameObject.GetComponent<Green_Bomb>().Invoke("DisableAnimation",0f);
		}
		else if (obj.gameObject.CompareTag("G_Bomb_Explosion") && monsterDamaged == false && incubatorDestroyed == false)
		{
			gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
			health = health - 3;
			gameObject.GetComponent<SpriteRenderer>().color = Color.red;
			// Cancelling first restarts the 0.03 s flash instead of stacking several restore
			// calls.
			CancelInvoke("MonsterDamageReturn");
			Invoke("MonsterDamageReturn",0.03f);
		}
	}

	void MonsterDamageReturn()
	{
		monsterDamaged = false;
		gameObject.GetComponent<SpriteRenderer>().color = Color.white;
	}
}
