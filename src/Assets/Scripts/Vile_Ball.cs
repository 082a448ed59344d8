using UnityEngine;

/// <summary> Enemy script for the Cyclops Boss. </summary>
public class Vile_Ball : MonoBehaviour
{
    public Transform vileSpot;

    public bool reverseBall; //Boolean for VileBall1/VileBall2

    void OnEnable()
    {
        //VileBall1 Boolean OFF
        if (reverseBall == false)
        {
            gameObject.transform.position = vileSpot.transform.position;
            gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1.3f, 1.5f), ForceMode2D.Impulse);
        }
        //VileBall2 Boolean ON
        else if (reverseBall == true)
        {
            gameObject.transform.position = vileSpot.transform.position;
            gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1.9f, -0.8f), ForceMode2D.Impulse);
        }
    }

    void OnBecameInvisible()
    {
        gameObject.SetActive(false);
    }
}
