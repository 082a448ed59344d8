/*
 * A pickup that pops upward when enabled and becomes collectable after 0.2 seconds. If the living
 * player touches it without powerUpPlus, it grants that power-up, refreshes the orb HUD and plays
 * a sound. If the player already has the power-up, it adds 5000 to the shared score and spawns a
 * score popup instead. Both paths deactivate the pickup.
 */
using UnityEngine;

public class Bullet_Plus : MonoBehaviour 
{
	public GameObject player;	
	/// <summary>
	/// False for the first 0.2 seconds after enabling, so a player already standing on the spawn
	/// point does not collect the pickup on the frame it appears.
	/// </summary>
	bool canGet;		
	public GameObject scoreUp5000;

	//START	
	void OnEnable() 
	{        
		//Get
		canGet = false;
		//Find
		player = GameObject.FindGameObjectWithTag("Player");
		//Force
        GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, 1f), ForceMode2D.Impulse);		
        //Get Set
        Invoke("EnableToGet", 0.2f);        
    }    
    //ENABLE GET
    void EnableToGet()
    {        
        canGet = true;
    }
	//ANIM SET OFF
	void SetOff()
    {
        gameObject.SetActive(false);
    }
	//DETECTION ZONE
	void OnTriggerStay2D(Collider2D obj)
	{	
		// OnTriggerStay2D fires on every frame of overlap. Deactivating the object in either
		// branch ends those calls, so the reward is given once. The two branches differ only in
		// the powerUpPlus test.
		if (obj.gameObject.CompareTag("Player") == true && Player_Controller.playerDead == false && canGet == true && player.GetComponent<Player_Combat>().powerUpPlus == false)
		{
			//upper power
			player.GetComponent<Player_Combat>().powerUpPlus = true;
			//HUD orb status
            player.GetComponent<Player_Combat>().Invoke("HUDOrbFunction", 0);	
			//sfx
			player.GetComponent<Player_Controller>().Invoke("BulletPlusSFX", 0);
			//turn off
			gameObject.SetActive(false);		
		}else if(obj.gameObject.CompareTag("Player") == true && Player_Controller.playerDead == false && canGet == true && player.GetComponent<Player_Combat>().powerUpPlus == true)
		{
			// The score is a shared static total. Setting updateScore alongside it marks the new
			// total as needing display.
			Score_Controller.currentScoreTotal += 5000;
			Score_Controller.updateScore = true;
			//Mini reward
			Instantiate(scoreUp5000, gameObject.transform.position, scoreUp5000.transform.rotation);
			//turn off
			gameObject.SetActive(false);	
		}
	}
}
