/*
 * Shows the smoothed frame rate on the HUD as a two-digit number, green at 60 or more and red at
 * 30 or less.
 */
using UnityEngine;

public class Frame_Rate_Display : MonoBehaviour
{
	public float fps;

	// Use this for initialization
	void Start ()
	{
		gameObject.GetComponent<MeshRenderer>().sortingLayerName = "HUD";
		gameObject.GetComponent<MeshRenderer>().sortingOrder = 10;
	}

	// Update is called once per frame
	void Update () 
	{
		fps = 1f / Time.smoothDeltaTime;
		gameObject.GetComponent<TextMesh>().text = fps.ToString("00");

		// Between the thresholds the color is left as it was; for example, 45 after 70 stays
		// green.
		if (fps >= 60)
		{
			gameObject.GetComponent<TextMesh>().color = Color.green;
		}
		else if (fps <= 30)
		{
			gameObject.GetComponent<TextMesh>().color = Color.red;
		}
	}
}
