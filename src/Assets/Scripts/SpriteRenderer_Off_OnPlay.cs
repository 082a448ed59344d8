using UnityEngine;

public class SpriteRenderer_Off_OnPlay : MonoBehaviour
{
    private void Start()
    {
        //hide the sprite renderer once the game starts
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
    }
}
