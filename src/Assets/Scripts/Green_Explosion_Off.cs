using UnityEngine;

public class Green_Explosion_Off : MonoBehaviour
{
    public GameObject respectiveBomb; //ref. game object

    //effect go boom
    void SetOff() //Desapwn explosion box and reattach it to its respective bomb
    {
        // Default the explosion box
         gameObject.SetActive(false);
         gameObject.transform.parent = respectiveBomb.transform;
    }
}
