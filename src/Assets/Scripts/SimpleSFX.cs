using UnityEngine;

public class SimpleSFX : MonoBehaviour
{
    //Audio clips
    public AudioClip thornsGrowUpSFX;

    //Plants SFX function
    void PlantsSFX()
    {
        //set the audio source to its accompanying SFX
        gameObject.GetComponent<AudioSource>().PlayOneShot(thornsGrowUpSFX);

    }

}
