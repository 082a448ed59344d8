/*
 * Types the string line into this object's TextMesh one character every textSpeed seconds, with an
 * optional sound per character, then activates nextLine so several lines can chain.
 */
using UnityEngine;
using System.Collections;

public class Auto_Typing : MonoBehaviour
{
	public string line;
	public float textSpeed;
	public GameObject nextLine;
	public AudioClip textSound;
	

	// Use this for initialization
	void OnEnable () 
	{
		StartCoroutine("AutoTyping");

		gameObject.GetComponent<MeshRenderer>().sortingLayerName = "Tutorial";
		gameObject.GetComponent<MeshRenderer>().sortingOrder = 1;
	}

	IEnumerator AutoTyping()
	{
		// Characters are appended rather than replacing the text, so the TextMesh must start
		// empty; a ten-character line at 0.05 takes about half a second.
		foreach (char letter in line.ToCharArray())
		{
			gameObject.GetComponent<TextMesh>().text += letter;
			if (textSound != null)
			{
				gameObject.GetComponent<AudioSource>().PlayOneShot(textSound);
			}
			yield return new WaitForSeconds (textSpeed);
		}

		if (nextLine != null)
		{
			nextLine.SetActive(true);
		}
	}
}
