/*
 * Controls a stone that starts hidden, moves back to spawnSpot every time it is enabled, and stops
 * player shots by scheduling their DisableAnimation.
 */
using UnityEngine;

public class Massive_Stone : MonoBehaviour
{
    public Transform spawnSpot;

    /// <summary>
    /// OnEnable runs before Start on load, so the stone is placed and then hidden. Each later
    /// activation repositions it again.
    /// </summary>
    void Start()
    {
        gameObject.SetActive(false);
    }
    void OnEnable()
    {
        gameObject.transform.position = spawnSpot.transform.position;
    }
    /// <summary>
    /// Deactivating the stone here means its next enable resets its position through OnEnable.
    /// </summary>
    void SetOff()
    {
        gameObject.SetActive(false);
    }
    void OnTriggerEnter2D(Collider2D obj)
    {
        if(obj.gameObject.CompareTag("P_Normal"))
        {
            obj.gameObject.GetComponent<Normal_Bullet>().Invoke("DisableAnimation", 0);
        }
        else if (obj.gameObject.CompareTag("P_Plus"))
        {
            obj.gameObject.GetComponent<Normal_Bullet>().Invoke("DisableAnimation", 0);
        }
        else if (obj.gameObject.CompareTag("P_Blue"))
        {
            obj.gameObject.GetComponent<Blue_Bullet>().Invoke("DisableAnimation", 0);
        }
        else if (obj.gameObject.CompareTag("P_Red"))
        {
            obj.gameObject.GetComponent<Red_Bullet>().Invoke("DisableAnimation", 0);
        }
        else if (obj.gameObject.CompareTag("P_Green"))
        {
            obj.gameObject.GetComponent<Green_Bomb>().Invoke("DisableAnimation", 0);
        }
    }
}
