/*
 * Runs a four-phase boss fight and decides how it ends. Update reads a few flags each frame and
 * starts one attack per phase through named Invoke calls: a laser every 6 seconds, a spit every 4
 * seconds, a single summon, and then stomps every 2 seconds. Tagged projectiles entering the boss
 * trigger subtract health. BossHealthPhaseChange then flags a phase change at 150, 100 and 50
 * health, or handles the defeat at 0. BossPhaseChange, ResetAttackPhases and the hitbox and effect
 * methods are not called anywhere in this class, and they reset the timers and immunity between
 * attacks. The static defeat and victory flags are read by other scripts such as FireWave, and
 * Start has to reset them.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Cyclops : MonoBehaviour
{
    /// <summary>
    /// Only used on defeat, to grant the player one extra life.
    /// </summary>
    public Player_Controller player;
    /// <summary>
    /// Only used on defeat, to stop the level timer.
    /// </summary>
    public Timer_Controller timer;

    /// <summary>
    /// Starts at 200 in Start. Each phase lasts for 50 points of damage, because the thresholds in
    /// BossHealthPhaseChange are 150, 100, 50 and 0.
    /// </summary>
    public int cyclopsHealth;

    /// <summary>
    /// Static fields outlive the scene, so Start resets this flag. FireWave polls it to stop
    /// hurting the player once the boss is dead.
    /// </summary>
    public static bool cyplopsDefeated;
    public static bool cyclopsVictory;
    /// <summary>
    /// While true, OnTriggerEnter2D ignores every hit. It is set at spawn, when an attack starts
    /// and on a phase-change threshold. BossPhaseChange and ResetAttackPhases clear it.
    /// </summary>
    bool cyclopsImmunity; // For whole system 

    /// <summary>
    /// Phase 0 runs no attack logic in Update until BossPhaseChange moves it to 1. Any value of 4
    /// or more is handled as the stomp phase.
    /// </summary>
    public int battlePhase; //Phases start at 0...4

    /// <summary>
    /// Set by BossHealthPhaseChange when a health threshold is crossed, and consumed by Update in
    /// the same or the next frame.
    /// </summary>
    public bool changePhase; // Affects Attack Stances

    /// <summary>
    /// While true, the phase timers stop. Update sets it when it consumes changePhase, and
    /// BossPhaseChange clears it.
    /// </summary>
    bool cronDelay; //Affects Attack Stances

    /// <summary>
    /// Latches true when a laser starts, so only one laser fires until something resets it to
    /// false.
    /// </summary>
    public bool phase1Laser;
    public float phase1Cron; //Works with    phase1Laser

    /// <summary>
    /// Latch for the spit attack. It works the same way as phase1Laser, and the timer threshold is
    /// 4 seconds.
    /// </summary>
    public bool phase2Spit;
    public float phase2Cron; //Works with    phase2Spit

    /// <summary>
    /// Both balls are launched from Vile_Ball.OnEnable, so activating one is enough to throw it.
    /// VileBall2 is the variant with reverseBall set.
    /// </summary>
    public GameObject vileBall1;
    public GameObject vileBall2;

    /// <summary>
    /// Has no timer, so the summon fires once per entry into phase 3. ResetAttackPhases leaves this
    /// flag set, so the summon does not repeat.
    /// </summary>
    public bool phase3Summon;

    /// <summary>
    /// Stomp latch with a 2 second interval. The stomp branch does not set immunity.
    /// </summary>
    public bool phase4Stomp;
    public float phase4Cron; //Works with    phase4Stomp

    public GameObject fireWave;

    /// <summary>
    /// The laser and stomp hitboxes are toggled through Collider2D.enabled, while the fire hand is
    /// toggled by activating its whole GameObject.
    /// </summary>
    public Collider2D laser; //Enable  && Disable On and Off
    public Collider2D stompHand; //Enable && Disable On and Off
    public GameObject fireHand; //Enable && Disable On and Off
    public GameObject damageBody; //Disabled once when Cyclops Defeated.

    /// <summary>
    /// Indexed by fixed slots: 0 and 1 are G_Bat, 2 is Incubator, 3 to 7 are Crawler, and 8 and 9
    /// are only deactivated. The array needs at least 10 entries, and 0 to 7 need an AudioSource.
    /// </summary>
    public GameObject[] activeMonsters; //Where some Monsters that are active or disabled are.

    public AudioClip bossEntranceSFX; 
    public AudioClip bossLaserSFX;
    public AudioClip FireStompSFX;
    public AudioClip laughSFX;
    public AudioClip changePhaseSFX;
    public AudioClip deathSFX;

    bool deathActive; // Death sequence started once

    public GameObject endingFade; // Fade Disable / Enable Large Image

    /// <summary>
    /// Starts every value in its pre-fight state. The boss is immune and in phase 0, with all
    /// projectiles and hitboxes off.
    /// </summary>
    void Start()
    {
        cyclopsHealth = 200;
        cyplopsDefeated = false;
        cyclopsVictory = false;
        cyclopsImmunity = true;
        battlePhase = 0;
        cronDelay = false;
        deathActive = false;

        gameObject.GetComponent<Animator>().SetBool("Idle", true);

        vileBall1.SetActive(false);
        vileBall2.SetActive(false);

        fireWave.SetActive(false);

        laser.enabled = false;
        stompHand.enabled = false;
        fireHand.SetActive(false);

        damageBody.SetActive(true);

        endingFade.SetActive(false);

        //Turns on Monsters sound back on.

                    if (activeMonsters[0].GetComponent<AudioSource>().mute == true)
                    {
                        activeMonsters[0].GetComponent<AudioSource>().mute = false;
                    }
                    if (activeMonsters[1].GetComponent<AudioSource>().mute == true)
                    {
                        activeMonsters[1].GetComponent<AudioSource>().mute = false;
                    }
                    if (activeMonsters[2].GetComponent<AudioSource>().mute == true)
                    {
                        activeMonsters[2].GetComponent<AudioSource>().mute = false;
                    }
                    if (activeMonsters[3].GetComponent<AudioSource>().mute == true)
                    {
                        activeMonsters[3].GetComponent<AudioSource>().mute = false;
                    }
                    if (activeMonsters[4].GetComponent<AudioSource>().mute == true)
                    {
                        activeMonsters[4].GetComponent<AudioSource>().mute = false;
                    }
                    if (activeMonsters[5].GetComponent<AudioSource>().mute == true)
                    {
                        activeMonsters[5].GetComponent<AudioSource>().mute = false;
                    }
                    if (activeMonsters[6].GetComponent<AudioSource>().mute == true)
                    {
                        activeMonsters[6].GetComponent<AudioSource>().mute = false;
                    }
                    if (activeMonsters[7].GetComponent<AudioSource>().mute == true)
                    {
                        activeMonsters[7].GetComponent<AudioSource>().mute = false;
                    }



        //END of Monsters sound back on.
    }

    void Update()
    {
        // Handles the player losing while the boss is alive. Setting cyclopsVictory makes this
        // branch run a single time and blocks the other two branches afterwards.
        if (Player_Controller.gameOver == true && cyplopsDefeated == false && cyclopsVictory == false)
        {
            cyclopsVictory = true;
            // Pausing is disabled, and any active pause is lifted, so the victory sequence plays
            // without being frozen.
            Player_Controller.canPause = false;

            if(Player_Controller.gamePaused == true)
            {
                Player_Controller.gamePaused = false;
            }

            CancelInvoke("Laser");
            CancelInvoke("Summon");
            CancelInvoke("Stomp");
            CancelInvoke("Damage");
            // Invoke with a delay of 0 runs Victory on a later frame, after the CancelInvoke calls
            // above have taken effect.
            Invoke("Victory", 0f);
        }
        else if (cyplopsDefeated == false && cyclopsVictory == false)
        {
            // Threshold crossed: freeze the phase timers through cronDelay, stop any pending
            // attack and play the damage reaction. The timers stay frozen until BossPhaseChange
            // clears cronDelay.
            if (changePhase == true)
            {
                changePhase = false;
                cronDelay = true;        
                CancelInvoke("Laser");
                CancelInvoke("Spit");
                CancelInvoke("Summon");
                CancelInvoke("Stomp");                
                Invoke("Damage", 0f);
                ChangePhaseBossSFX();
            }

            // After a laser, phase1Laser stays true and this branch is skipped, so the next laser
            // needs a reset from ResetAttackPhases or BossPhaseChange.
            if (battlePhase == 1 && phase1Laser == false && changePhase == false)
            {
                if (cronDelay == false)
                {
                    // Counts real seconds across frames. At 60 fps, deltaTime is about 0.0167, so
                    // 6 seconds takes about 360 frames.
                    phase1Cron += Time.deltaTime;
                }

                if (phase1Laser == false && phase1Cron >= 6f)
                {
                    phase1Laser = true;
                    // The timer is zeroed when the attack starts, not when it ends, so the next 6
                    // second wait begins counting only after the latch is cleared.
                    phase1Cron = 0;

                    // The boss cannot be damaged while attacking. ResetAttackPhases lifts this.
                    cyclopsImmunity = true;

                    CancelInvoke("Laser");
                    CancelInvoke("Spit");
                    CancelInvoke("Summon");
                    CancelInvoke("Stomp");
                    
                    Invoke("Laser", 0f);
                }
            }
            else if (battlePhase == 2 && phase2Spit == false && changePhase == false)
            {
                if (cronDelay == false)
                {
                    phase2Cron += Time.deltaTime;
                }

                // The same pattern as the laser, with a 4 second threshold.
                if (phase2Spit == false && phase2Cron >= 4f)
                {
                    phase2Spit = true;
                    phase2Cron = 0;

                    cyclopsImmunity = true;

                    CancelInvoke("Laser");
                    CancelInvoke("Spit");
                    CancelInvoke("Summon");
                    CancelInvoke("Stomp");
                    
                    Invoke("Spit", 0f);
                }
            }
            else if (battlePhase == 3 && phase3Summon == false && changePhase == false)
            {
                // Runs on the first frame of phase 3, with no waiting. Idle is turned off here and
                // turned back on when BossPhaseChange enters phase 4.
                phase3Summon = true;
                gameObject.GetComponent<Animator>().SetBool("Idle", false);

                CancelInvoke("Laser");
                CancelInvoke("Spit");
                CancelInvoke("Summon");
                CancelInvoke("Stomp");
                
                
                Invoke("Summon", 0f);
            }
            else if (battlePhase >= 4 && phase4Stomp == false && changePhase == false)
            {
                // Also covers any phase above 4, because the test is >= 4.
                if (cronDelay == false)
                {
                    phase4Cron += Time.deltaTime;
                }
                
                // Unlike the laser and spit branches, immunity is left unchanged, so the boss can
                // still be hit around its stomps.
                if (phase4Stomp == false && phase4Cron >= 2f)
                {
                    phase4Stomp = true;
                    phase4Cron = 0;

                    CancelInvoke("Laser");
                    CancelInvoke("Spit");
                    CancelInvoke("Summon");
                    CancelInvoke("Stomp");

                    Invoke("Stomp", 0f);
                }
            }
        }
        else if (cyplopsDefeated == true && deathActive == false)
        {
            // deathActive stops this branch from queuing Death more than once.
            // BossHealthPhaseChange also calls Death directly.
            deathActive = true;
            Player_Controller.canPause = false;

            if(Player_Controller.gamePaused == true)
            {
                Player_Controller.gamePaused = false;
            }

            CancelInvoke("Laser");
            CancelInvoke("Spit");
            CancelInvoke("Summon");
            CancelInvoke("Stomp");
            CancelInvoke("Damage");
            Invoke("Death", 0f);
        }
    }

    /// <summary>
    /// Alternates the main camera's x between 0.01, 0 and -0.01 over 40 steps, or 10 cycles. A wait
    /// of 0.005 s is shorter than a frame, so each step lasts about one frame. Each step sets x and
    /// y outright and keeps only z, so the camera ends at x 0, y 0.
    /// </summary>
    IEnumerator CameraShake()
    {
        Camera.main.GetComponent<Transform>().position = new Vector3(.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(-.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        
        Camera.main.GetComponent<Transform>().position = new Vector3(.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(-.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(-.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);

        Camera.main.GetComponent<Transform>().position = new Vector3(.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(-.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);

        Camera.main.GetComponent<Transform>().position = new Vector3(.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(-.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);


        Camera.main.GetComponent<Transform>().position = new Vector3(.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(-.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        
        Camera.main.GetComponent<Transform>().position = new Vector3(.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(-.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(-.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);

        Camera.main.GetComponent<Transform>().position = new Vector3(.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(-.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);

        Camera.main.GetComponent<Transform>().position = new Vector3(.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(-.01f, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
        Camera.main.GetComponent<Transform>().position = new Vector3(0, 0, Camera.main.transform.position.z);
        yield return new WaitForSeconds(.005f);
    }

    /// <summary>
    /// Animator.Play with normalizedTime 0 restarts the state from its start even if it is already
    /// playing. Invoke calls this method and the others below by string name, so renaming one
    /// breaks those calls without a compile error.
    /// </summary>
    void Damage()
    {
        gameObject.GetComponent<Animator>().Play("Dmg", -1, 0f);
    }

    void Stomp()
    {
        gameObject.GetComponent<Animator>().Play("Stomp", -1, 0f);
    }

    void Summon()
    {
        gameObject.GetComponent<Animator>().Play("SummonIntro", -1, 0f);
    }

    void Laser()
    {
        gameObject.GetComponent<Animator>().Play("Laser", -1, 0f);
    }

    void Spit()
    {
        gameObject.GetComponent<Animator>().Play("Spit", -1, 0f);
    }

    /// <summary>
    /// Invoked by Update and also called directly from BossHealthPhaseChange. The fade, and then
    /// the ending scene, only follow when the boss was defeated and the player is not game over.
    /// </summary>
    void Death()
    {
        gameObject.GetComponent<Animator>().Play("Death", -1, 0f);
        DeathBossSFX();

        if (cyclopsVictory == false && cyplopsDefeated == true && Player_Controller.gameOver == false)
        {
            // Combined with the 3 second delay in FadeOut, the ending scene starts loading about 5
            // seconds after this call.
            Invoke("FadeOut", 2f);
        }
    }

    void Victory()
    {  //Animator for Cyclops Victory
        // Uses a bool parameter rather than Play, so the Animator's own transitions decide when
        // the victory animation starts.
        gameObject.GetComponent<Animator>().SetBool("Victory", true);
    }

    void FadeOut()
    {
        endingFade.SetActive(true);
        Invoke("EndingScene", 3f);
    }

    void EndingScene()
    {
       // The scene is loaded by name, so the name must match a scene included in the build.
       SceneManager.LoadSceneAsync("Ending_1_Cutscene");
    }

    void LaserHitBoxOn()
    {
        laser.enabled = true;
    }

    void LaserHitBoxOff()
    {
        laser.enabled = false;
    }

    void StompHandHitBoxOn()
    {
        stompHand.enabled = true;
    }

    void StompHandHitBoxOff()
    {
        stompHand.enabled = false;
    }

    void FireHandHitBoxOn()
    {
        fireHand.SetActive(true);
    }

    void FireHandHitBoxOff()
    {
        fireHand.SetActive(false);
    }

    /// <summary>
    /// Turns off all three hitboxes together, so no attack hitbox stays active.
    /// </summary>
    void AllBoxesOff()
    {
        laser.enabled = false;
        stompHand.enabled = false;
        fireHand.SetActive(false);
    }

    /// <summary>
    /// A ball that is already active is not re-enabled. Vile_Ball only resets its position and
    /// applies force in OnEnable, so a ball in flight keeps its path.
    /// </summary>
    void VileBall1()
    {
        if (vileBall1.activeInHierarchy == false)
        {
            vileBall1.SetActive(true);
        }
    }

    void VileBall2()
    {
        if (vileBall2.activeInHierarchy == false)
        {
            vileBall2.SetActive(true);
        }
    }

    /// <summary>
    /// Shakes the camera only when the wave actually activates, so a second call while the wave is
    /// out does nothing.
    /// </summary>
    void FireWave()
    {
        if (fireWave.activeInHierarchy == false)
        { 
            fireWave.SetActive(true);
            StartCoroutine(CameraShake());
        }
    }
    
    /// <summary>
    /// The checks run from 0 health upward, so a killing blow takes priority over a phase change.
    /// Each threshold also requires the matching phase. Example: in phase 1 at 151 health, a P_Plus
    /// hit leaves 149, which is 150 or less, so changePhase is set. Immunity then blocks further
    /// hits until the next BossPhaseChange.
    /// </summary>
    void BossHealthPhaseChange()
    {
        if (cyclopsHealth <= 0 && cyplopsDefeated == false && cyclopsVictory == false)
        {
            cyplopsDefeated = true;

            // Defeat rewards: one extra life, the timer stopped and the body damage object
            // disabled.
            player.playerLives++;

            timer.timeActive = false;

            damageBody.SetActive(false);

            // The 50000 bonus is added before Master Mode doubles the whole total. For example,
            // 20000 becomes 70000 and then 140000.
            Score_Controller.currentScoreTotal += 50000;
            Score_Controller.updateScore = true;

            if (Data_Settings.masterMode == true) // If Master Mode
            {
                Score_Controller.currentScoreTotal += Score_Controller.currentScoreTotal;
                Score_Controller.updateScore = true;
                
            }

            // Each live monster is killed through the field or animator its own script uses, and
            // muted. Start unmutes slots 0 to 7 for the next fight.
            if (activeMonsters[0].activeInHierarchy == true)
            {
                activeMonsters[0].GetComponent<G_Bat>().dead = true;
                activeMonsters[0].GetComponent<Animator>().SetBool("Dead", true);
                activeMonsters[0].GetComponent<AudioSource>().mute = true;
            }

            if (activeMonsters[1].activeInHierarchy == true)
            {
                activeMonsters[1].GetComponent<G_Bat>().dead = true;
                activeMonsters[1].GetComponent<Animator>().SetBool("Dead", true);
                activeMonsters[1].GetComponent<AudioSource>().mute = true;
            }

            if (activeMonsters[2].activeInHierarchy == true)
            {
                activeMonsters[2].GetComponent<Incubator>().health = 0;
                activeMonsters[2].GetComponent<AudioSource>().mute = true;
            }

            if (activeMonsters[3].activeInHierarchy == true)
            {
                activeMonsters[3].GetComponent<Crawler>().health = 0;
                activeMonsters[3].GetComponent<AudioSource>().mute = true;
            }

            if (activeMonsters[4].activeInHierarchy == true)
            {
                activeMonsters[4].GetComponent<Crawler>().health = 0;
                activeMonsters[4].GetComponent<AudioSource>().mute = true;
            }

            if (activeMonsters[5].activeInHierarchy == true)
            {
                activeMonsters[5].GetComponent<Crawler>().health = 0;
                activeMonsters[5].GetComponent<AudioSource>().mute = true;
            }

            if (activeMonsters[6].activeInHierarchy == true)
            {
                activeMonsters[6].GetComponent<Crawler>().health = 0;
                activeMonsters[6].GetComponent<AudioSource>().mute = true;
            }

            if (activeMonsters[7].activeInHierarchy == true)
            {
                activeMonsters[7].GetComponent<Crawler>().health = 0;
                activeMonsters[7].GetComponent<AudioSource>().mute = true;
            }

            // Slots 8 and 9 have no death handling and are simply deactivated.
            if (activeMonsters[8].activeInHierarchy == true)
            {
                activeMonsters[8].SetActive(false);
            }

            if (activeMonsters[9].activeInHierarchy == true)
            {
                activeMonsters[9].SetActive(false);
            }

            Death();
        }
        else if (cyclopsHealth <= 50 && battlePhase == 3 && cyplopsDefeated == false && cyclopsVictory == false)
        {
            // Immunity is set right away, so no more damage lands before Update consumes
            // changePhase.
            changePhase = true;
            cyclopsImmunity = true;
        }
        else if (cyclopsHealth <= 100 && battlePhase == 2 && cyplopsDefeated == false && cyclopsVictory == false)
        {
            changePhase = true;
            cyclopsImmunity = true;
        }
        else if (cyclopsHealth <= 150 && battlePhase == 1 && cyplopsDefeated == false && cyclopsVictory == false)
        {
            changePhase = true;
            cyclopsImmunity = true;
        }
    }

    /// <summary>
    /// Advances the phase by one step and clears every latch, every timer and cronDelay, so the new
    /// phase's attack timer starts from 0. Once the phase reaches 4, further calls keep it there
    /// and only reset the values.
    /// </summary>
    void BossPhaseChange()
    {
        if (cyplopsDefeated == false && cyclopsVictory == false)
        {
            cronDelay = false;

            if (battlePhase <= 0)
            {
                battlePhase = 1;

                phase1Laser = false;//Reset
                phase1Cron = 0f;//Reset

                phase2Spit = false;//Reset
                phase2Cron = 0f;//Reset

                phase3Summon = false;//Reset
                
                phase4Stomp = false;//Reset
                phase4Cron = 0f;//Reset
                
                cyclopsImmunity = false;
            }
            else if (battlePhase == 1)
            {
                battlePhase = 2;
                
                phase1Laser = false;//Reset
                phase1Cron = 0f;//Reset

                phase2Spit = false;//Reset
                phase2Cron = 0f;//Reset

                phase3Summon = false;//Reset
                
                phase4Stomp = false;//Reset
                phase4Cron = 0f;//Reset

                cyclopsImmunity = false;
            }
            else if (battlePhase == 2)
            {
                battlePhase = 3;
                
                phase1Laser = false;//Reset
                phase1Cron = 0f;//Reset
                
                phase2Spit = false;//Reset
                phase2Cron = 0f;//Reset
                
                phase3Summon = false;//Reset
                
                phase4Stomp = false;//Reset
                phase4Cron = 0f;//Reset

                cyclopsImmunity = false;

                // Entering phase 3 plays the laugh sound, and the summon follows on the next
                // Update.
                LaughBossSFX();
            }
            else if (battlePhase == 3)
            {
                battlePhase = 4;
                
                phase1Laser = false;//Reset
                phase1Cron = 0f;//Reset
                
                phase2Spit = false;//Reset
                phase2Cron = 0f;//Reset
                
                phase3Summon = false;//Reset
                
                phase4Stomp = false;//Reset
                phase4Cron = 0f;//Reset

                // Restores Idle after the summon turned it off.
                gameObject.GetComponent<Animator>().SetBool("Idle", true);

                cyclopsImmunity = false;
            }
            else
            {
                phase1Laser = false;//Reset
                phase1Cron = 0f;//Reset
                
                phase2Spit = false;//Reset
                phase2Cron = 0f;//Reset
                
                phase3Summon = false;//Reset
                
                phase4Stomp = false;//Reset
                phase4Cron = 0f;//Reset

                gameObject.GetComponent<Animator>().SetBool("Idle", true);

                cyclopsImmunity = false;
            }
        }
    }

    void Immunity()
    {
        cyclopsImmunity = true;
    }

    /// <summary>
    /// Reopens the laser, spit and stomp latches and makes the boss hittable again. The timers were
    /// already zeroed when each attack started.
    /// </summary>
    void ResetAttackPhases()
    {
        phase1Laser = false;
        phase2Spit = false;
        phase4Stomp = false;
        cyclopsImmunity = false;
    }
    //Sound effects for the Boss

    void EntranceBossSFX()
    {
        // PlayOneShot layers clips on this AudioSource instead of replacing the current one, so
        // the boss sounds can overlap.
        gameObject.GetComponent<AudioSource>().PlayOneShot(bossEntranceSFX);
        StartCoroutine(CameraShake());
    }

    void LaserBossSFX()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(bossLaserSFX);
    }

    void ChangePhaseBossSFX()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(changePhaseSFX);
    }

    void LaughBossSFX()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(laughSFX);
    }

    void FireStompBossSFX()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(FireStompSFX);
    }

    void DeathBossSFX()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(deathSFX);
    }
    //End of Sound effects for the Boss

    void OnTriggerEnter2D(Collider2D obj)
    {
        // Hits only count while the boss is neither immune, defeated nor victorious. Each damaging
        // hit makes the sprite invisible for 0.03 s and then restores it to white.
        if (cyclopsImmunity == false && cyplopsDefeated == false && cyclopsVictory == false)
        {
            if (obj.gameObject.CompareTag("P_Normal"))
        {
            // The projectile is deactivated rather than destroyed, so it can be enabled again
            // later.
            obj.gameObject.SetActive(false);
            cyclopsHealth -= 1;

            gameObject.GetComponent<SpriteRenderer>().color = Color.clear;
            BossHealthPhaseChange();
            Invoke("MonsterDamageReturn", 0.03f);

            // Only the P_Normal projectile adds score on a hit.
            Score_Controller.currentScoreTotal += 50;
            Score_Controller.updateScore = true;
        }
        else if (obj.gameObject.CompareTag("P_Plus"))
        {
            obj.gameObject.SetActive(false);
            cyclopsHealth -= 2;
            
            gameObject.GetComponent<SpriteRenderer>().color = Color.clear;
            BossHealthPhaseChange();
            Invoke("MonsterDamageReturn", 0.03f);
        }
        else if (obj.gameObject.CompareTag("P_Blue"))
        {
            obj.gameObject.SetActive(false);
            cyclopsHealth -= 1;

            gameObject.GetComponent<SpriteRenderer>().color = Color.clear;
            BossHealthPhaseChange();
            Invoke("MonsterDamageReturn", 0.03f);
        }
        else if (obj.gameObject.CompareTag("P_Red"))
        {
            obj.gameObject.SetActive(false);
            cyclopsHealth -= 1;

            gameObject.GetComponent<SpriteRenderer>().color = Color.clear;
            BossHealthPhaseChange();
            Invoke("MonsterDamageReturn", 0.03f);
        }
        else if (obj.gameObject.CompareTag("P_Green"))
        {
            // A green projectile does no damage on its own. It asks the bomb to run its
            // DisableAnimation, and the damage comes only if the resulting G_Bomb_Explosion
            // trigger enters.
            obj.gameObject.GetComponent<Green_Bomb>().Invoke("DisableAnimation", 0f);
        }
        else if (obj.gameObject.CompareTag("G_Bomb_Explosion"))
        {
            // The explosion is not deactivated, so each explosion trigger that enters deals 3
            // damage.
            cyclopsHealth -= 3;

            gameObject.GetComponent<SpriteRenderer>().color = Color.clear;
            BossHealthPhaseChange();
            Invoke("MonsterDamageReturn", 0.03f);
        }
        }
    }

    void MonsterDamageReturn()
    {
        // Ends the hit flash started in OnTriggerEnter2D by setting the tint back to white, not to
        // whatever colour the sprite had before.
        gameObject.GetComponent<SpriteRenderer>().color = Color.white;
    }
}
