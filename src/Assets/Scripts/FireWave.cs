using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary> Enemy script for the Cyclops Boss. </summary>
public class FireWave : MonoBehaviour
{
    bool cyclopsActive; // When Cyclops Dies, Tag goes to Untagged

    void Start()
    {
        cyclopsActive = true;
        gameObject.tag = "Spikes";
    }

    void Update()
    {
        if (cyclopsActive == true && Cyclops.cyplopsDefeated == true)
        {
            gameObject.tag = "Untagged";
        }
    }

    void FireWaveDisable()
    {
        gameObject.SetActive(false);
    }
}
