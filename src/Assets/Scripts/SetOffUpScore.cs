/*
 * Hides the referenced score object when SetOff runs.
 */
using UnityEngine;

public class SetOffUpScore : MonoBehaviour
{
	public GameObject score;

	void SetOff()
	{
		score.SetActive(false);
	}
}
