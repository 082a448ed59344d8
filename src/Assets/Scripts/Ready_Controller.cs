/*
 * Puts a ready indicator on the HUD; PlayerActive activates the player object and then hides the
 * indicator.
 */
using UnityEngine;

public class Ready_Controller : MonoBehaviour
{
	public GameObject player;

	// Use this for initialization
	void Start () 
	{
		gameObject.GetComponent<MeshRenderer>().sortingLayerName = "HUD";
		gameObject.GetComponent<MeshRenderer>().sortingOrder = 7;
	}

	void PlayerActive()
	{
		player.SetActive(true);
		gameObject.SetActive(false);
	}
}
