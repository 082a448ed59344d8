/*
 * A coin pickup whose value and animator sprite come from the first true flag, checked in the
 * order bronzeBig, silverBig, goldSmall, goldBig. On enable it hides its own score popup, caches
 * the "Treasures" object, launches itself with a random sideways impulse and opens collection
 * after 0.1 seconds. Player contact adds coinValue to the shared score once, freezes the body and
 * starts the "Get" animation. ScoreShow detaches and shows the popup. SetOff moves the coin under
 * Treasures and disables it. OnEnable resets all of this state, so a disabled coin can be enabled
 * again.
 */
using UnityEngine;

public class Coins : MonoBehaviour 
{
	bool canGet;	
	public bool bronzeBig, silverBig, goldSmall, goldBig;
	public GameObject score100Up, score400Up, score1000Up, score5000Up;
	GameObject ScoreUpParent;
	/// <summary>
	/// Default used when none of the four flags is set. Each set flag overwrites it in OnEnable,
	/// e.g. goldSmall gives 1000.
	/// </summary>
	int coinValue = 100; 

	//DISABLER
	void OnEnable() 
	{
		//scorer disable
		if(bronzeBig == true)
		{
			// Only the first true flag counts here and below. A coin with both silverBig and
			// goldBig set behaves as silver, worth 400.
			score100Up.SetActive(false);
		}else if(silverBig == true)
		{
			score400Up.SetActive(false);
		}else if(goldSmall == true)
		{
			score1000Up.SetActive(false);
		}else if(goldBig == true)
		{
			score5000Up.SetActive(false);
		}		
		//Get
		canGet = false;
		//Physics
		GetComponent<Rigidbody2D>().isKinematic = false;
		//Find
		if(ScoreUpParent == null)
		{
        	// The name lookup runs only while the cached reference is null, so each coin searches
        	// the scene once.
        	ScoreUpParent = GameObject.Find("Treasures");
		}
		//Sprite selection
		if(bronzeBig == true)
		{
        	GetComponent<Animator>().SetBool("BigB", true);
        	//coin value
        	coinValue = 100;
        }else if(silverBig == true)
        {
        	GetComponent<Animator>().SetBool("BigS", true);
        	//coin value
        	coinValue = 400;
        }else if(goldSmall == true)
        {
        	GetComponent<Animator>().SetBool("SmallG", true);
        	//coin value
        	coinValue = 1000;
        }else if(goldBig == true)
        {
        	GetComponent<Animator>().SetBool("BigG", true);
        	//coin value
        	coinValue = 5000;
        }
        //force
        GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-0.5f, 0.5f), 1f), ForceMode2D.Impulse);
		//Get Set
        Invoke("EnableToGet", 0.1f);        
    }
    
    //ENABLE GET
    void EnableToGet()
    {        
        canGet = true;
    }
	//ANIM SET OFF
	void SetOff()
    {
    	//parent leave
    	GetComponent<Transform>().parent = ScoreUpParent.transform;
        gameObject.SetActive(false);
    }
    //Score Show  
    void ScoreShow()
	{  		
		if(bronzeBig == true)
		{
			// Unparenting keeps the popup visible after the coin deactivates itself. As a child,
			// it would be hidden along with the coin.
			score100Up.transform.parent = null;
			score100Up.SetActive(true);
		}else if(silverBig == true)
		{
			score400Up.transform.parent = null;
			score400Up.SetActive(true);
		}else if(goldSmall == true)
		{
			score1000Up.transform.parent = null;
			score1000Up.SetActive(true);
		}else if(goldBig == true)
		{
			score5000Up.transform.parent = null;
			score5000Up.SetActive(true);
		}
    }
	//DETECTION ZONE
	void OnTriggerStay2D(Collider2D obj)
	{	
		// canGet is cleared first, so later stay frames during the collect animation cannot add
		// the value again.
		if (obj.gameObject.CompareTag("Player") == true && canGet == true)
		{
			//collected once
			canGet = false;
			//Body static
			GetComponent<Rigidbody2D>().isKinematic = true;
            //Coin animation
            GetComponent<Animator>().SetBool("Get", true);
			//score
			Score_Controller.currentScoreTotal += coinValue;
			Score_Controller.updateScore = true;
		}
	}
}
