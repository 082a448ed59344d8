using UnityEngine;

public class Green_Bomb : MonoBehaviour
{
    public GameObject player;
    public GameObject startSpot;
    public float jumpForce;
    public float directionForce;
    public GameObject explosionBox;

    private void OnEnable()
    {
        //bomb configurations
        gameObject.transform.parent = null;  //Detach from parent object

        explosionBox.SetActive(false);

        if (player.GetComponent<Player_Controller>().reverseSprite) //Bomb going left
        {
            //Set bullet position offset from startSpot GameObject, rotation, and move toward left side
            gameObject.transform.position = new Vector3(startSpot.transform.position.x - 0.1f, startSpot.transform.position.y, startSpot.transform.position.z);
            gameObject.transform.rotation = new Quaternion(startSpot.transform.rotation.x, startSpot.transform.rotation.y, startSpot.transform.rotation.z, 0);
            gameObject.GetComponent<Rigidbody2D>().isKinematic = false; // make bomb falls to the floor still
            gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(-directionForce, jumpForce), ForceMode2D.Impulse); //Add force to make it jump from immediate release from player
        }

        else if (!player.GetComponent<Player_Controller>().reverseSprite) //Bullet going right
        {
            //Set bullet position offset from startSpot GameObject, rotation, and move toward right side
            gameObject.transform.position = new Vector3(startSpot.transform.position.x + 0.1f, startSpot.transform.position.y, startSpot.transform.position.z);
            gameObject.transform.rotation = new Quaternion(startSpot.transform.rotation.x, startSpot.transform.rotation.y, startSpot.transform.rotation.z, 0);
            gameObject.GetComponent<Rigidbody2D>().isKinematic = false; // make bomb falls to the floor still
            gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(directionForce, jumpForce), ForceMode2D.Impulse); //Add force to make it jump from immediate release from player
        }
    }

    private void OnBecameInvisible()
    {
        //Despawn bomb when offscreen
        if (gameObject.activeInHierarchy)
        {
           DisableBullet();
        }
    }
    
    void DisableAnimation() //Bomb detaches and activate explosionBox game object
    {

        // disable physics
        gameObject.GetComponent<Rigidbody2D>().isKinematic = true;

        //disable the bomb game object
        gameObject.SetActive(false);

        //sync explosion box with bomb
        explosionBox.transform.position = gameObject.transform.position;

        //detach explosionBox
        explosionBox.transform.parent = null;

        //activate green explosion box
        explosionBox.SetActive(true);

        //reattach to player
        gameObject.transform.parent = player.transform;
    }

     void DisableBullet() //Desapwn bullet into pool, default bomb and explosionBox
    {

        // default explosion box
        explosionBox.SetActive(false);

        //sync position between respective talking bomb
        explosionBox.transform.position = gameObject.transform.position;

        //Attach explosion to bomb
         explosionBox.transform.parent = gameObject.transform;

        // Revert the bullet back and set off
        gameObject.SetActive(false); //disable this object

        //reattach to player
        gameObject.transform.parent = player.transform;

    }

    private void OnTriggerEnter2D(Collider2D obj) //Hit the foreground and deactivate
    {
        if(obj.gameObject.CompareTag("Foreground") && gameObject.activeInHierarchy)
        {
            //Death, deactivate bomb and go boom
            // disable physics
            gameObject.GetComponent<Rigidbody2D>().isKinematic = true;

            //disable the bomb game object
            gameObject.SetActive(false);

            //sync explosion box with bomb
           explosionBox.transform.position = gameObject.transform.position;

            //detach explosionBox
            explosionBox.transform.parent = null;

            //activate green explosion box
            explosionBox.SetActive(true);

            //reattach to player
             gameObject.transform.parent = player.transform;
        }
    }
}
