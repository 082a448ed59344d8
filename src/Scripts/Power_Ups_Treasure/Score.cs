/*
 * Reattaches mainObject to the saved parent's transform, or deactivates mainObject when no parent
 * is set.
 */
using UnityEngine;

public class Score : MonoBehaviour
{
    public GameObject parent;
    public GameObject mainObject;

    private void ReturnToParent()
    {
        if(parent != null)
        {
            mainObject.transform.parent = parent.transform;
        }
        else
        {
            mainObject.SetActive(false);
        }
        
    }
}
