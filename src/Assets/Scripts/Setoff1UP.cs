using UnityEngine;

public class Setoff1UP : MonoBehaviour
{
    public Player_Controller player;

    private void OnEnable()
    {
        //sets up everything once this object is enabled
        gameObject.transform.parent = null; //Detach from parent object

        //Gives this object the same position with slight vertical offset
        gameObject.transform.position = new Vector3(player.transform.position.x, player.transform.position.y + 0.12f, player.transform.position.z);

        //resets its orientation rotation axis
        gameObject.transform.rotation = new Quaternion(0, 0, 0, 0);
    }
    
    //Setoff function
    void Settoff()
    {
        //goes to sleep
        gameObject.SetActive(false);

        //reattaches back to parent object
        gameObject.transform.parent = player.transform;
    }
}
