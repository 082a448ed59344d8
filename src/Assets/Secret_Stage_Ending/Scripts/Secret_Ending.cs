/*
 * Hides a secret exit at start and shows it when the player enters this trigger with a score of at
 * least 500000.
 */
using UnityEngine;

public class Secret_Ending : MonoBehaviour
{
	public GameObject secretExit;

	// Use this for initialization
	void Start () 
	{
		secretExit.SetActive(false);
	}

	void OnTriggerEnter2D(Collider2D obj) 
	{		
		if (obj.gameObject.CompareTag("Player") && secretExit.activeInHierarchy == false && Score_Controller.currentScoreTotal >= 500000)
		{
			secretExit.SetActive(true);
		}
	}	
}
