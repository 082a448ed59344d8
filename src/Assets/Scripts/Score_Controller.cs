/*
 * Shows the current score on the HUD as a seven-digit number and copies it into Data_Settings,
 * raising the saved high score when it is met or beaten. Other scripts signal through two static
 * flags: updateScore to refresh the display and extraScoreLive to blink it. Update handles each
 * flag once and clears it. The text color reflects kids or master mode.
 */
using UnityEngine;
using System.Collections;

public class Score_Controller : MonoBehaviour
{
	public GameObject scoreTitle,currentScore;

	public static bool updateScore;
	/// <summary>
	/// Because this is static, the total carries across scene loads until something resets it.
	/// </summary>
	public static int currentScoreTotal;
	public static bool extraScoreLive;

	// Use this for initialization
	void Start () 
	{
		extraScoreLive = false;

		scoreTitle.GetComponent<MeshRenderer>().sortingLayerName = "HUD";
		currentScore.GetComponent<MeshRenderer>().sortingLayerName = "HUD";

		scoreTitle.GetComponent<MeshRenderer>().sortingOrder = 6;
		currentScore.GetComponent<MeshRenderer>().sortingOrder = 6;

		// The format pads to seven digits, so 4500 shows as 0004500; totals with more digits show
		// in full.
		currentScore.GetComponent<TextMesh>().text = currentScoreTotal.ToString("0000000");

		// With both modes on, no branch matches and the text keeps its existing color.
		if (Data_Settings.kidsMode == true && Data_Settings.masterMode == false)
		{
			currentScore.GetComponent<TextMesh>().color = Color.gray;
		}
		else if (Data_Settings.kidsMode == false && Data_Settings.masterMode == false)
		{
			currentScore.GetComponent<TextMesh>().color = Color.white;
		}
		else if (Data_Settings.kidsMode == false && Data_Settings.masterMode == true)
		{
			currentScore.GetComponent<TextMesh>().color = Color.red;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (updateScore == true)
		{
			updateScore = false;
			ScoreUpdate();
		}

		if (extraScoreLive == true)
		{
			extraScoreLive = false;
			StopCoroutine("ScoreBlink");
			StartCoroutine(ScoreBlink());
		}
			
	}

	void ScoreUpdate()
	{
		currentScore.GetComponent<TextMesh>().text = currentScoreTotal.ToString("0000000");

		Data_Settings.scoreCurrentSaved = currentScoreTotal;

		// Example: a total of 320000 against the default 300000 raises the saved high score to
		// 320000.
		if (currentScoreTotal >= Data_Settings.highScoreSaved)
		{
			Data_Settings.highScoreSaved = currentScoreTotal;
		}
	}

	/// <summary>
	/// Hides and shows the score eight times at 0.1 s steps, about 1.5 s in all, and ends visible.
	/// </summary>
	IEnumerator ScoreBlink()
	{
		currentScore.GetComponent<MeshRenderer>().enabled = false; yield return new WaitForSeconds(0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = true; yield return new WaitForSeconds(0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = false; yield return new WaitForSeconds (0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = true; yield return new WaitForSeconds (0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = false; yield return new WaitForSeconds (0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = true; yield return new WaitForSeconds (0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = false; yield return new WaitForSeconds (0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = true; yield return new WaitForSeconds (0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = false; yield return new WaitForSeconds (0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = true; yield return new WaitForSeconds (0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = false; yield return new WaitForSeconds (0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = true; yield return new WaitForSeconds (0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = false; yield return new WaitForSeconds (0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = true; yield return new WaitForSeconds (0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = false; yield return new WaitForSeconds (0.1f);
		currentScore.GetComponent<MeshRenderer>().enabled = true;
	}
}
