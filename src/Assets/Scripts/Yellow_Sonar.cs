using UnityEngine;

public class Yellow_Sonar : MonoBehaviour
{
    public GameObject player;
    public Transform startSpot;
    private void OnEnable()
    {
        //Sonar wave configuration

        gameObject.transform.parent = null;  //Detach from parent object -- Solve the moving along with player.

        gameObject.transform.position = new Vector3(startSpot.transform.position.x, startSpot.transform.position.y, startSpot.transform.position.z); //Set sonar position at startSpot GameObject
      
    }

    void DisableSonar() //Desapwn sonar into pool
    {
        gameObject.SetActive(false); //disable the sonar game object
        gameObject.transform.parent = player.transform; //reattach to player
    }
}
