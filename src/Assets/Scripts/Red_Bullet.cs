using UnityEngine;

public class Red_Bullet : MonoBehaviour
{
    public GameObject player;
    public Transform startSpot;
    [SerializeField]
    private float bulletSpeed = 10f;
    [SerializeField]
    private float bulletCurve = 1f;
    private bool bulletActive;
    private bool bulletSide;
    
    private void OnEnable()
    {
        //Bullet configuration

        gameObject.transform.parent = null;  //Detach from parent object

        bulletActive = true; //activate bullet and bullet physics

        if (player.GetComponent<Player_Controller>().reverseSprite) //Bullet going left
        {
            //Set bullet position from startSpot GameObject, rotation, and move toward left side
            gameObject.transform.position = new Vector3(startSpot.transform.position.x, startSpot.transform.position.y, startSpot.transform.position.z); 
            gameObject.transform.rotation = new Quaternion(startSpot.transform.rotation.x, startSpot.transform.rotation.y, startSpot.transform.rotation.z, 0);
            gameObject.GetComponent<Animator>().SetBool("Hit", false); //playing normal animation loop
            bulletSide = true;
        }

        else if (!player.GetComponent<Player_Controller>().reverseSprite) //Bullet going right
        {
            //Set bullet position from startSpot GameObject, rotation, and move toward right side
            gameObject.transform.position = new Vector3(startSpot.transform.position.x, startSpot.transform.position.y, startSpot.transform.position.z);
            gameObject.transform.rotation = new Quaternion(startSpot.transform.rotation.x, startSpot.transform.rotation.y, startSpot.transform.rotation.z, 0);
            gameObject.GetComponent<Animator>().SetBool("Hit", false); //playing normal animation loop
            bulletSide = false;
        }
    }

    private void OnBecameInvisible()
    {
        //Despawn bullet when offscreen
        if (bulletActive == true && gameObject.activeInHierarchy)
        {
           DisableBullet();
        }
    }

    private void FixedUpdate()
    {
        //Constantly move bullet while alive and offscreen/onscreen
        if (bulletActive == true && gameObject.activeInHierarchy && bulletSide == true)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x - bulletSpeed * Time.deltaTime, gameObject.transform.position.y + bulletCurve * Time.deltaTime, gameObject.transform.position.z);
        }

        else if (bulletActive == true && gameObject.activeInHierarchy && bulletSide == false)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x + bulletSpeed * Time.deltaTime, gameObject.transform.position.y + bulletCurve * Time.deltaTime, gameObject.transform.position.z);
        }

    }

    void DisableAnimation() //Revert to default bullet
    {
        bulletActive = false; //Death
        gameObject.GetComponent<Animator>().SetBool("Hit", true);
    }

     void DisableBullet() //Desapwn bullet into pool
    {
        gameObject.SetActive(false); //disable the bullet game object
        gameObject.transform.parent = player.transform; //reattach to player
    }

    private void OnTriggerEnter2D(Collider2D obj) //Hit the foreground and deactivate
    {
        if(obj.gameObject.CompareTag("Foreground"))
        {
            if(bulletActive == true && gameObject.activeInHierarchy)
            {
                bulletActive = false; //Death
                gameObject.GetComponent<Animator>().SetBool("Hit", true);
            }
        }
        
    }

}
