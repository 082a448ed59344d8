/*
 * Tutorial box: enabling it clears four text objects' TextMesh text, hides them and hides the
 * optional summon object. TextOn shows the first text and summon, TextOff hides whichever of them
 * are active, and SetOff deactivates the box itself.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    public GameObject text1;
    public GameObject text2;
    public GameObject text3;
    public GameObject text4;
    public GameObject summon;

    void OnEnable()
    {
        // Cleared on every enable, so reopening the box starts from empty text rather than what
        // was shown last.
        text1.GetComponent<TextMesh>().text = null;
        text2.GetComponent<TextMesh>().text = null;
        text3.GetComponent<TextMesh>().text = null;
        text4.GetComponent<TextMesh>().text = null;
        text1.SetActive(false);
        text2.SetActive(false);
        text3.SetActive(false);
        text4.SetActive(false);

        // summon is optional and checked for null at each use, while the four texts are used
        // unchecked.
        if(summon != null)
        {
            summon.SetActive(false);
        }
    }

    void TextOn()
    {
        text1.SetActive(true);
        if (summon != null)
        {
            summon.SetActive(true);
        }
    }

    void TextOff()
    {
        if (text1.activeInHierarchy)
        {
            text1.SetActive(false);
        }

        if (text2.activeInHierarchy)
        {
            text2.SetActive(false);
        }

        if (text3.activeInHierarchy)
        {
            text3.SetActive(false);
        }

        if (text4.activeInHierarchy)
        {
            text4.SetActive(false);
        }

        if (summon != null)
        {
            summon.SetActive(false);
        }
    }

    void SetOff()
    {
        gameObject.SetActive(false);
    }
}
