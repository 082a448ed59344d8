/*
 * Runs a timed ending dialogue with three speech objects. Each one appears delayOnTalk seconds
 * after the player closes the previous black box with Jump or (Alt)Jump. talkStart is the shared
 * switch: Update counts time only while it is true, and button presses count only while it is
 * false. The next line is chosen from which boyTalk objects are already active, so they must be
 * activated in order 1, 2, 3. After the third line the screen fades and the cutscene scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Ending_2 : MonoBehaviour
{
    public float talkCron;
    public int delayOnTalk;

    private bool talkStart;

    public Animator fade;
    public Animator bossKid;

    public GameObject boyTalk1;
    public GameObject boyTalk2;
    public GameObject boyTalk3;
    public GameObject blackBox1;
    public GameObject blackBox2;
    public GameObject blackBox3;
    public GameObject ravvaTalking;

    private int filterCamera;

    public CameraFilterPack_Color_Chromatic_Aberration filter1;
    public CameraFilterPack_TV_ARCADE filter2;
    public CameraFilterPack_TV_Distorted filter3;

    void Start()
    {
        fade.SetBool("Close", false);
        bossKid.Play("Idle", -1, 0);

        filterCamera = Data_Settings.filter;

        filterActive();

        talkCron = 0;

        talkStart = false;

        boyTalk1.SetActive(false);
        boyTalk2.SetActive(false);
        boyTalk3.SetActive(false);

        ravvaTalking.SetActive(false);

        // Counting only begins once StartTalk1 sets talkStart, half a second from now.
        Invoke("StartTalk1", 0.5f);
    }

    void Update()
    {
        // Each pair of checks accepts either button for the box being shown. The first CloseTalk
        // call sets talkStart, so a second press, or a second active box, in the same frame does
        // not call it again.
        if(Input.GetButtonDown("Jump") && !talkStart && blackBox1.activeInHierarchy)
        {
            CloseTalk();
        }
        if (Input.GetButtonDown("(Alt)Jump") && !talkStart && blackBox1.activeInHierarchy)
        {
            CloseTalk();
        }
        if (Input.GetButtonDown("Jump") && !talkStart && blackBox2.activeInHierarchy)
        {
            CloseTalk();
        }
        if (Input.GetButtonDown("(Alt)Jump") && !talkStart && blackBox2.activeInHierarchy)
        {
            CloseTalk();
        }
        if (Input.GetButtonDown("Jump") && !talkStart && blackBox3.activeInHierarchy)
        {
            CloseTalk();
        }
        if (Input.GetButtonDown("(Alt)Jump") && !talkStart && blackBox3.activeInHierarchy)
        {
            CloseTalk();
        }
        // The stage is read from the active boyTalk objects. With none active the first line is
        // shown, with one the second, and with two the third plus the boss's Angry animation. With
        // all three active the scene ends. For example, with delayOnTalk 3 each line appears 3
        // seconds after its box is closed.
        if (talkStart && !boyTalk1.activeInHierarchy && !boyTalk2.activeInHierarchy && !boyTalk3.activeInHierarchy)
        {
            talkCron += Time.deltaTime;
            if (talkCron >= delayOnTalk)
            {
                talkCron = 0;
                talkStart = false;
                boyTalk1.SetActive(true);
                ravvaTalking.SetActive(false);
            }
        }else if (talkStart && boyTalk1.activeInHierarchy && !boyTalk2.activeInHierarchy && !boyTalk3.activeInHierarchy)
        {
            talkCron += Time.deltaTime;
            if (talkCron >= delayOnTalk)
            {
                talkCron = 0;
                talkStart = false;
                boyTalk2.SetActive(true);
                ravvaTalking.SetActive(false);
            }
        }else if (talkStart && boyTalk1.activeInHierarchy && boyTalk2.activeInHierarchy && !boyTalk3.activeInHierarchy)
        {
            talkCron += Time.deltaTime;
            if (talkCron >= delayOnTalk)
            {
                talkCron = 0;
                talkStart = false;
                boyTalk3.SetActive(true);
                ravvaTalking.SetActive(false);
                bossKid.Play("Angry", -1, 0);
            }
        }else if (talkStart && boyTalk1.activeInHierarchy && boyTalk2.activeInHierarchy && boyTalk3.activeInHierarchy)
        {
            talkCron += Time.deltaTime;
            // The last wait is one second shorter. With delayOnTalk 3 the fade starts after 2
            // seconds, and the scene loads 3 seconds after that.
            if (talkCron >= (delayOnTalk - 1))
            {
                talkCron = 0;
                talkStart = false;
                fade.SetBool("Close", true);
                ravvaTalking.SetActive(false);
                Invoke("LoadEnding", 3);
            }
        }
    }

    void StartTalk1()
    {
        talkStart = true;
    }

    /// <summary>
    /// Boxes are checked in order 1, 2, 3, so only the first active one starts its Close animation
    /// and restarts the timer. Closing the third box does not show ravvaTalking.
    /// </summary>
    void CloseTalk()
    {
        if (blackBox1.activeInHierarchy)
        {
            blackBox1.GetComponent<Animator>().SetBool("Close", true);
            talkStart = true;

            ravvaTalking.SetActive(true);
        }
        else if (blackBox2.activeInHierarchy)
        {
            blackBox2.GetComponent<Animator>().SetBool("Close", true);
            talkStart = true;

            ravvaTalking.SetActive(true);
        }
        else if (blackBox3.activeInHierarchy)
        {
            blackBox3.GetComponent<Animator>().SetBool("Close", true);
            talkStart = true;
        }
    }
    void LoadEnding()
    {
        SceneManager.LoadSceneAsync("Ending_2_Cutscene");
    }
    /// <summary>
    /// A setting of 0 or below disables all three filters, 1 enables chromatic aberration, 2 the
    /// arcade filter, and 3 or above the distorted one, so 5 behaves like 3.
    /// </summary>
    void filterActive()
    {
        if (filterCamera <= 0)
        {
            filter1.enabled = false;
            filter2.enabled = false;
            filter3.enabled = false;
        }
        else if (filterCamera == 1)
        {
            filter1.enabled = true;
            filter2.enabled = false;
            filter3.enabled = false;
        }
        else if (filterCamera == 2)
        {
            filter1.enabled = false;
            filter2.enabled = true;
            filter3.enabled = false;
        }
        else if (filterCamera >= 3)
        {
            filter1.enabled = false;
            filter2.enabled = false;
            filter3.enabled = true;
        }
    }
}
