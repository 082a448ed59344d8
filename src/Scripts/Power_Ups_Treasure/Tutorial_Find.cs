/*
 * Trigger zone that activates a tutorial box while the player stands inside it and sets the box
 * Animator's Close flag when the player leaves.
 */
using UnityEngine;

public class Tutorial_Find : MonoBehaviour
{
    public GameObject tutorialBox;

    private void Start()
    {
        if (tutorialBox.activeInHierarchy)
        {
            tutorialBox.SetActive(false);
        }
    }

    /// <summary>
    /// Stay rather than Enter reopens a box that went inactive while the player is still inside;
    /// Close is cleared only when the Animator is enabled.
    /// </summary>
    private void OnTriggerStay2D(Collider2D obj)
    {
        if(obj.gameObject.CompareTag("Player"))
        {
            if (!tutorialBox.activeInHierarchy)
            {
                tutorialBox.SetActive(true);

                if (tutorialBox.GetComponent<Animator>().enabled == true)
                {
                    tutorialBox.GetComponent<Animator>().SetBool("Close", false);
                }
            }
        }
    }

    /// <summary>
    /// The box stays active here; only the Close flag is set on its Animator.
    /// </summary>
    private void OnTriggerExit2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("Player"))
        {
            if (tutorialBox.activeInHierarchy)
            {
                if(tutorialBox.GetComponent<Animator>().enabled == true)
                {
                    tutorialBox.GetComponent<Animator>().SetBool("Close", true);
                }
            }
        }
    }
}
