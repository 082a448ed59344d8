using UnityEngine;

public class Extra_Life : MonoBehaviour 
{
	public GameObject player;	
	bool canGet;		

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
		if (obj.gameObject.CompareTag("Player") == true && Player_Controller.playerDead == false && canGet == true)
		{
			//extra life
			player.GetComponent<Player_Controller>().Invoke("Player1UP", 0);	
			//turn off
			gameObject.SetActive(false);	
		}
	}
}
