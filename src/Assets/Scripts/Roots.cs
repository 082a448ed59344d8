/*
 * Opens a root barrier timeDelay seconds after the linked Thorns_UE reports that the monster of
 * one of this root's chosen colours is down.
 */
using UnityEngine;

public class Roots : MonoBehaviour
{
    public Thorns_UE ThornsUE;

    public bool red;
    public bool blue;
    public bool green;

    public float timeDelay;

    private bool exploded;

    void Start()
    {
        exploded = false;
    }
    void Update()
    {
        // exploded guards all three branches, so a root set to several colours still opens only
        // once, on whichever of its flags turns true first.
        if(red == true && ThornsUE.redDesactive == true && !exploded)
        {
            exploded = true;
            Invoke("RootsExplode", timeDelay);
        }else if (blue == true && ThornsUE.blueDesactive == true && !exploded)
        {
            exploded = true;
            Invoke("RootsExplode", timeDelay);
        }else if (green == true && ThornsUE.greenDesactive == true && !exploded)
        {
            exploded = true;
            Invoke("RootsExplode", timeDelay);
        }
    }
    void RootsExplode()
    {
        gameObject.GetComponent<Animator>().SetTrigger("Open");
        gameObject.GetComponent<AudioSource>().Play();
    }
}
