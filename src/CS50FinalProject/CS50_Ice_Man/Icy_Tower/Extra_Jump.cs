/*
 * Drives a tile that starts shown or hidden according to hidden and is revealed when a sonar
 * object touches it. ChangeTag and RemoveTag switch its tag between "Extra_Jump" and "Untagged".
 */
using UnityEngine;

public class Extra_Jump : MonoBehaviour
{
    public bool hidden;

    void Start()
    {
        if (hidden == false)
        {
            ShowTile();
        }
        else if (hidden == true)
        {
            HideTile();
        }
    }

    void ShowTile()
    {
        hidden = false;
        gameObject.GetComponent<Animator>().Play("Show_Tile", -1, 0);
    }

    void HideTile()
    {
        hidden = true;
        gameObject.GetComponent<Animator>().Play("Hide_Tile", -1, 0);
    }

    void IdleMode()
    {
        hidden = false;
        gameObject.GetComponent<Animator>().Play("Idle", -1, 0);
    }

    void ChangeTag()
    {
        gameObject.transform.tag = "Extra_Jump";
    }

    void RemoveTag()
    {
        gameObject.transform.tag = "Untagged";
    }

    void OnTriggerEnter2D(Collider2D obj)
    {
        // Only a hidden tile reacts, so sonar never restarts Show_Tile on a visible one.
        if (obj.gameObject.CompareTag("Sonar") && hidden == true)
        {
            ShowTile();
        }
    }
}
