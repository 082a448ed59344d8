/*
 * Stages a plant-monster fight. On the player's first contact the three thorns close, then
 * monsters, bonuses and coins appear after 1.5 seconds, and vortices appear after 2.5 seconds.
 * Update watches each monster and, once it is no longer active in the hierarchy, sets that
 * colour's Desactive flag and reopens its thorn. Roots instances poll those public flags to open
 * their own barriers. A hidden exit also appears if the score is high enough when the monsters
 * appear.
 */
using UnityEngine;

public class Thorns_UE : MonoBehaviour
{
    public bool eventStarted;
    public GameObject redThorn;
    public GameObject greenThorn;
    public GameObject blueThorn;
    public bool redDesactive;
    public bool greenDesactive;
    public bool blueDesactive;
    public GameObject redMonster;
    public GameObject greenMonster;
    public GameObject blueMonster;
    public GameObject vortex1;
    public GameObject vortex2;
    public GameObject vortex3;
    public GameObject bonusIten1;
    public GameObject bonusIten2;
    public GameObject bonusCloud1;
    public GameObject bonusCloud2;
    public GameObject coin1;
    public GameObject coin2;
    public GameObject coin3;
    public GameObject secretExitToDevsHut;

    public AudioClip vortexSpawnSFX;
    public AudioClip monsterPlantsSFX;

    /// <summary>
    /// Thorns start open and monsters not idle, with every reward and the secret exit hidden, so
    /// nothing shows before the player triggers the event.
    /// </summary>
    void Start()
    {
        eventStarted = false;
        /* Start Thorns State -------------------------------------- */
        redThorn.GetComponent<Animator>().SetBool("Open", true);
        greenThorn.GetComponent<Animator>().SetBool("Open", true);
        blueThorn.GetComponent<Animator>().SetBool("Open", true);
        /* anim state ---------------------------------------------- */
        redMonster.GetComponent<Animator>().SetBool("Idle", false);
        greenMonster.GetComponent<Animator>().SetBool("Idle", false);
        blueMonster.GetComponent<Animator>().SetBool("Idle", false);
        /* Desactives State ---------------------------------------- */
        redDesactive = false;
        greenDesactive = false;
        blueDesactive = false;
        /* Vortex State -------------------------------------------- */
        vortex1.SetActive(false);
        vortex2.SetActive(false);
        vortex3.SetActive(false);
        /* Bonus State --------------------------------------------- */
        bonusIten1.SetActive(false);
        bonusIten2.SetActive(false);
        bonusCloud1.SetActive(false);
        bonusCloud2.SetActive(false);
        /* Coin State ---------------------------------------------- */
        coin1.SetActive(false);
        coin2.SetActive(false);
        coin3.SetActive(false);
        /* Secret Exit State --------------------------------------- */
        secretExitToDevsHut.SetActive(false);
    }
    /// <summary>
    /// These checks run every frame, even before the event starts. A monster that is inactive, or
    /// whose parent is inactive, at that point counts as beaten at once. Nothing in this class
    /// clears a flag once it is set.
    /// </summary>
    void Update()
    {
        if (!redMonster.activeInHierarchy && !redDesactive)
        {
            redDesactive = true;
            // Red reopens its thorn 3.3 seconds later, while green and blue reopen in the same
            // frame.
            Invoke("RedPlantThornOpen", 3.3f);
        }

        if (!greenMonster.activeInHierarchy && !greenDesactive)
        {
            greenDesactive = true;
            greenThorn.GetComponent<Animator>().SetBool("Open", true);
        }

        if (!blueMonster.activeInHierarchy && !blueDesactive)
        {
            blueDesactive = true;
            blueThorn.GetComponent<Animator>().SetBool("Open", true);
        }
    }
    void OnTriggerEnter2D(Collider2D obj)
    {
        // eventStarted keeps a later entry from restarting the sequence or queuing the timed calls
        // again.
        if (obj.gameObject.CompareTag("Player") && !eventStarted)
        {
            eventStarted = true;

            redThorn.GetComponent<Animator>().SetBool("Open", false);
            greenThorn.GetComponent<Animator>().SetBool("Open", false);
            blueThorn.GetComponent<Animator>().SetBool("Open", false);

            Invoke("EventStarted",  1.5f);
            Invoke("VortexSpawn", 2.5f);
        }
    }
    void RedPlantThornOpen()
    {
        redThorn.GetComponent<Animator>().SetBool("Open", true);
    }
    void EventStarted()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(monsterPlantsSFX);
        /* Start Monsters State ------------------------------------ */
        redMonster.GetComponent<Animator>().SetBool("Idle", true);
        greenMonster.GetComponent<Animator>().SetBool("Idle", true);
        blueMonster.GetComponent<Animator>().SetBool("Idle", true);
        /* Bonus State --------------------------------------------- */
        bonusIten1.SetActive(true);
        bonusIten2.SetActive(true);
        bonusCloud1.SetActive(true);
        bonusCloud2.SetActive(true);
        /* Coin State ---------------------------------------------- */
        coin1.SetActive(true);
        coin2.SetActive(true);
        coin3.SetActive(true);

        // The score is checked only once, when the monsters appear: a total of 120000 shows the
        // exit, 119999 does not.
        if (Score_Controller.currentScoreTotal >= 120000)
        {
            secretExitToDevsHut.SetActive(true);
        }
    }
    /// <summary>
    /// With the 1.5 and 2.5 second delays, this runs one second after EventStarted.
    /// </summary>
    void VortexSpawn()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(vortexSpawnSFX);
        /* Start Vortex State --------------------------------------- */
        vortex1.SetActive(true);
        vortex2.SetActive(true);
        vortex3.SetActive(true);
    }
}
