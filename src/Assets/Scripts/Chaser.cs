/*
 * An enemy that patrols sideways, turns at walls and, once the player comes within 1.5 units,
 * waits 2 seconds and then chases at triple speed, leaping at the player when within 1 unit.
 * Update handles death and the distance triggers. FixedUpdate moves the body, flips direction on
 * wall raycasts and tracks whether it is airborne. Timed changes run through Invoke and
 * CancelInvoke by method name, so those strings must match the method names exactly. Tagged
 * projectiles and bomb explosions lower health and briefly freeze movement, and Fear_Status can
 * switch it into fear mode through FearModeActive.
 */
using UnityEngine;

public class Chaser : MonoBehaviour
{
    public GameObject player;
    /// <summary>
    /// Lowered by trigger hits and allowed to go below zero; death is detected in Update by health
    /// &lt;= 0.
    /// </summary>
    public int health;
    public float monsterSpeed;
    public float monsterJumpForce;
    /// <summary>
    /// Latched once death runs; nearly every branch checks it, so the death block executes a single
    /// time.
    /// </summary>
    public bool monsterDead;
    /// <summary>
    /// Set on a hit and cleared 0.03 s later by MonsterDamageReturn; while set, FixedUpdate skips
    /// movement and further explosion damage is ignored.
    /// </summary>
    public bool monsterDamaged;
    /// <summary>
    /// Written every FixedUpdate by the ground rays; while true, a wall hit applies a bounce
    /// impulse instead of only turning.
    /// </summary>
    public bool monsterOnAir;
    public bool canJump;
    /// <summary>
    /// True means moving toward -x with the sprite turned by the 180 rotation; false means moving
    /// toward +x.
    /// </summary>
    public bool reverse;
    /// <summary>
    /// Triples horizontal speed, allows the leap in Update and enables the 0.4 wall rays that
    /// cancel jumps.
    /// </summary>
    public bool rageMode;
    /// <summary>
    /// Latch that stops the 1.5 unit trigger from firing again until RageModeDesactive clears it.
    /// </summary>
    public bool rageModePoint;
    public GameObject damageBox;
    public LayerMask monsterWall;
    //Sound
    public AudioClip enemyDeadSFX;
    public AudioClip enemyHitSFX;
    public AudioClip jumpAttackSFX;
    //Score+
    public GameObject scoreUp1000;
    /// <summary>
    /// Found by name on the first ScoreUp call and cached afterwards.
    /// </summary>
    GameObject ScoreUp1000Parent;

    // Start is called before the first frame update
    void Start()
    {
        // Restores the flags, damage box and physics that the death block changes.
        monsterDead = false;
        monsterDamaged = false;
        rageMode = false;
        canJump = true;
        damageBox.GetComponent<Collider2D>().enabled = true;
        gameObject.GetComponent<Animator>().SetBool("Dead", false);
        gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (health <= 0 && !monsterDead)
        {
            monsterDead = true;

            // Zeroing velocity and making the body kinematic keeps the corpse from falling or
            // being pushed while the Dead animation plays.
            gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            gameObject.GetComponent<SpriteRenderer>().color = Color.white;
            gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
            // Cancels the pending timers; CanJumpAgain has no death check of its own.
            CancelInvoke("RageModeActive");
            CancelInvoke("RageModeDesactive");
            CancelInvoke("CanJumpAgain");

            gameObject.GetComponent<Animator>().SetBool("Dead", true);
            damageBox.GetComponent<Collider2D>().enabled = false;

            //Sound
            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyDeadSFX);

            //Score++
            Score_Controller.currentScoreTotal += 1000;
            Score_Controller.updateScore = true;
        }
        // Example: the player steps within 1.5 units at t = 0, so rage starts at t = 2 and a leap
        // becomes possible at t = 2.5, because canJump is held false until CanJumpAgain runs.
        if(Vector2.Distance(gameObject.transform.position, player.transform.position) <= 1.5f && !rageMode && !rageModePoint && !monsterDead)
        {
            rageModePoint = true;
            canJump = false;
            CancelInvoke("RageModeActive");
            Invoke("RageModeActive", 2f);

            CancelInvoke("CanJumpAgain");
            Invoke("CanJumpAgain", 2.5f);
        }
        if(Vector2.Distance(gameObject.transform.position, player.transform.position) <= 1f && rageMode && canJump && !monsterDead)
        {
            // Cancelling first keeps repeated frames from queueing several leaps before the
            // zero-delay call runs.
            CancelInvoke("JumpingOnPlayer");
            Invoke("JumpingOnPlayer", 0f);
        }
    }

    private void FixedUpdate()
    {
        if (!monsterDead && !monsterDamaged)
        {
            // Moves the transform directly by speed times smoothDeltaTime; with monsterSpeed 1 and
            // a 0.02 s step that is 0.02 units, or 0.06 in rage.
            if (!reverse && !rageMode) { gameObject.transform.position = new Vector3(gameObject.transform.position.x + monsterSpeed * Time.smoothDeltaTime, gameObject.transform.position.y, gameObject.transform.position.z); }
            else if (reverse && !rageMode) { gameObject.transform.position = new Vector3(gameObject.transform.position.x - monsterSpeed * Time.smoothDeltaTime, gameObject.transform.position.y, gameObject.transform.position.z); }

            else if (!reverse && rageMode) { gameObject.transform.position = new Vector3(gameObject.transform.position.x + monsterSpeed * 3 * Time.smoothDeltaTime, gameObject.transform.position.y, gameObject.transform.position.z); }
            else if (reverse && rageMode) { gameObject.transform.position = new Vector3(gameObject.transform.position.x - monsterSpeed * 3 * Time.smoothDeltaTime, gameObject.transform.position.y, gameObject.transform.position.z); }
        }

        //Check
        if (!monsterDead) { 
            // When both right rays (0.2) and both left rays (0.1) hit monsterWall in the same
            // step, the object is deactivated.
            if(Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), new Vector2(0.1f, 0), 0.2f, monsterWall) && Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2(0.1f, 0), 0.2f, monsterWall) && Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), new Vector2(-0.1f, 0), 0.1f, monsterWall) && Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2(-0.1f, 0), 0.1f, monsterWall)){ gameObject.SetActive(false); }

            Debug.DrawRay(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), new Vector2(0.2f, 0), Color.yellow);
            // Upper right ray: turn toward -x; if airborne, velocity is reset and a small
            // back-and-up impulse is applied, and only this ray also clears canJump.
            if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), new Vector2(0.1f, 0), 0.2f, monsterWall)) { reverse = true; gameObject.transform.rotation = new Quaternion(0, 180, 0, 0); if (monsterOnAir) { gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0); gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-0.2f, 0.3f), ForceMode2D.Impulse); canJump = false; } }

            Debug.DrawRay(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2(0.2f, 0), Color.yellow);
            // Lower right ray, 0.1 below center: same turn and bounce, but canJump is left
            // unchanged.
            if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2(0.1f, 0), 0.2f, monsterWall)) { reverse = true; gameObject.transform.rotation = new Quaternion(0, 180, 0, 0); if (monsterOnAir) { gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0); gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-0.2f, 0.3f), ForceMode2D.Impulse); } }


            Debug.DrawRay(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), new Vector2(-0.2f, 0), Color.yellow);
            // Upper left ray: turn toward +x and bounce toward +x if airborne.
            if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), new Vector2(-0.1f, 0), 0.2f, monsterWall)) { reverse = false; gameObject.transform.rotation = new Quaternion(0, 0, 0, 0); if (monsterOnAir) { gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0); gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0.2f, 0.3f), ForceMode2D.Impulse); } }

            Debug.DrawRay(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2(-0.2f, 0), Color.yellow);
            // Lower left ray reaches only 0.1, half the length of the other side rays.
            if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2(-0.1f, 0), 0.1f, monsterWall)) { reverse = false; gameObject.transform.rotation = new Quaternion(0, 0, 0, 0); if (monsterOnAir) { gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0); gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0.2f, 0.3f), ForceMode2D.Impulse); } }
        }

        //End check

        //Raycast Jump - Near Wall;
        Debug.DrawRay(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), new Vector2(0.4f, 0), Color.white);
        // In rage, a wall within 0.4 to either side or 0.2 above cancels any pending leap and jump
        // re-enable; canJump then stays false until RageModeDesactive calls CanJumpAgain.
        if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), new Vector2(0.1f, 0), 0.4f, monsterWall) && rageMode) { CancelInvoke("JumpingOnPlayer"); CancelInvoke("CanJumpAgain"); canJump = false; }

        Debug.DrawRay(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), new Vector2(-0.4f, 0), Color.white);
        if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), new Vector2(-0.1f, 0), 0.4f, monsterWall) && rageMode) { CancelInvoke("JumpingOnPlayer"); CancelInvoke("CanJumpAgain");  canJump = false; }

        Debug.DrawRay(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), new Vector2(0, 0.2f), Color.white);
        if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), new Vector2(0, 0.1f), 0.2f, monsterWall) && rageMode) { CancelInvoke("JumpingOnPlayer"); CancelInvoke("CanJumpAgain");  canJump = false; }

        //Raycast detect if on air
        if (!monsterDead) { 

        Debug.DrawRay(new Vector2(gameObject.transform.position.x + 0.12f, gameObject.transform.position.y - 0.1f), new Vector2(0, -0.07f), Color.green);
            Debug.DrawRay(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2(0, -0.07f), Color.green);
            Debug.DrawRay(new Vector2(gameObject.transform.position.x - 0.12f, gameObject.transform.position.y - 0.1f), new Vector2(0, -0.07f), Color.green);

            // Three 0.07 rays start 0.1 below center at x - 0.12, x and x + 0.12; any hit counts
            // as grounded, and the result also drives the Jump animator bool.
            if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x + 0.12f, gameObject.transform.position.y - 0.1f), new Vector2(0, -0.1f), 0.07f, monsterWall) || Physics2D.Raycast(new Vector2(gameObject.transform.position.x - 0.12f, gameObject.transform.position.y - 0.1f), new Vector2(0, -0.1f), 0.07f, monsterWall) || Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - 0.1f), new Vector2(0, -0.1f), 0.07f, monsterWall)) { monsterOnAir = false; gameObject.GetComponent<Animator>().SetBool("Jump", false);  }
            else { monsterOnAir = true; gameObject.GetComponent<Animator>().SetBool("Jump", true); }
            
        }
    }

    /// <summary>
    /// Spawns the scoreUp1000 object at the enemy's position as a child of the object named
    /// Treasures.
    /// </summary>
    void ScoreUp()
    {
        if (ScoreUp1000Parent == null)
        {
            ScoreUp1000Parent = GameObject.Find("Treasures");
        }
        Instantiate(scoreUp1000, gameObject.transform.position, scoreUp1000.transform.rotation, ScoreUp1000Parent.transform);

    }

    /// <summary>
    /// Faces the player first (equal x keeps the current facing), then, if allowed, clears velocity
    /// and applies an impulse of 0.7 sideways and monsterJumpForce upward. canJump stays false
    /// afterwards, so within one rage cycle another leap needs a later CanJumpAgain; the 2.5 s one
    /// scheduled on detection, or the one at rage end.
    /// </summary>
    void JumpingOnPlayer()
    {
        if(player.transform.position.x > gameObject.transform.position.x) { gameObject.transform.rotation = new Quaternion(0, 0, 0, 0); reverse = false; }

        else if(player.transform.position.x < gameObject.transform.position.x) { gameObject.transform.rotation = new Quaternion(0, 180, 0, 0); reverse = true; }

        if (!reverse && canJump) { canJump = false; gameObject.GetComponent<AudioSource>().PlayOneShot(jumpAttackSFX); gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0); gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0.7f, monsterJumpForce), ForceMode2D.Impulse); }
        else if (reverse && canJump) { canJump = false; gameObject.GetComponent<AudioSource>().PlayOneShot(jumpAttackSFX); gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0); gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-0.7f, monsterJumpForce), ForceMode2D.Impulse); }
    }

    /// <summary>
    /// Also reached through Invoke by name and from RageModeDesactive.
    /// </summary>
    void CanJumpAgain()
    {
        canJump = true;
    }

    /// <summary>
    /// Starts the 7 s chase: with detection at t = 0, rage runs from t = 2 to t = 9, after which
    /// the proximity trigger can fire again.
    /// </summary>
    void RageModeActive()
    {
        if (!monsterDead)
        {
            rageMode = true;
            gameObject.GetComponent<Animator>().SetBool("Run", true);

            if (player.transform.position.x > gameObject.transform.position.x) { gameObject.transform.rotation = new Quaternion(0, 0, 0, 0); reverse = false; }

            else if (player.transform.position.x < gameObject.transform.position.x) { gameObject.transform.rotation = new Quaternion(0, 180, 0, 0); reverse = true; }
            CancelInvoke("RageModeDesactive");
            Invoke("RageModeDesactive", 7f);
        }
    }

    /// <summary>
    /// Same triple speed as rage but facing away from the player, ending after 4 s. Pending rage
    /// start and jump re-enable are cancelled, while canJump keeps its current value, so a leap can
    /// still fire within 1 unit.
    /// </summary>
    void FearModeActive()
    {
        if (!monsterDead)
        {
            rageMode = true;
            gameObject.GetComponent<Animator>().SetBool("Run", true);

            if (player.transform.position.x > gameObject.transform.position.x) { gameObject.transform.rotation = new Quaternion(0, 180, 0, 0); reverse = true; }

            else if (player.transform.position.x < gameObject.transform.position.x) { gameObject.transform.rotation = new Quaternion(0, 0, 0, 0); reverse = false; }
            CancelInvoke("RageModeActive");
            CancelInvoke("RageModeDesactive");
            CancelInvoke("CanJumpAgain");
            Invoke("RageModeDesactive", 4f);
        }
    }

    /// <summary>
    /// Clears both rage flags and restores canJump; skipped once dead, so a dead enemy keeps its
    /// last state.
    /// </summary>
    void RageModeDesactive()
    {
        if (!monsterDead)
        {
            rageMode = false;
            rageModePoint = false;
            gameObject.GetComponent<Animator>().SetBool("Run", false);

            CanJumpAgain();
        }
    }

    /// <summary>
    /// Deactivates the whole GameObject.
    /// </summary>
    void SetOff()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// P_Normal and P_Blue deal 1, P_Plus 2 and explosions 5, each also setting monsterDamaged.
    /// P_Red deals 1 without setting it, so movement continues. P_Green only tells the bomb to run
    /// DisableAnimation. An explosion counts only when the enemy is not already damaged, which
    /// limits it to one hit per 0.03 s window.
    /// </summary>
    void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("P_Normal") && !monsterDead)
        {
            obj.gameObject.SetActive(false);
            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
            monsterDamaged = true;
            health -= 1;
            gameObject.GetComponent<SpriteRenderer>().color = Color.red;
            // Restarts the 0.03 s timer, so rapid hits keep the red tint and frozen movement
            // going.
            CancelInvoke("MonsterDamageReturn");
            Invoke("MonsterDamageReturn", 0.03f);
        }
        else if (obj.gameObject.CompareTag("P_Plus") && !monsterDead)
        {
            obj.gameObject.SetActive(false);
            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
            monsterDamaged = true;
            health -= 2;
            gameObject.GetComponent<SpriteRenderer>().color = Color.red;
            CancelInvoke("MonsterDamageReturn");
            Invoke("MonsterDamageReturn", 0.03f);
        }
        else if (obj.gameObject.CompareTag("P_Blue") && !monsterDead)
        {
            obj.gameObject.SetActive(false);
            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
            monsterDamaged = true;
            health -= 1;
            gameObject.GetComponent<SpriteRenderer>().color = Color.red;
            CancelInvoke("MonsterDamageReturn");
            Invoke("MonsterDamageReturn", 0.03f);
        }
        else if (obj.gameObject.CompareTag("P_Red") && !monsterDead)
        {
            obj.gameObject.SetActive(false);
            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
            health -= 1;
            gameObject.GetComponent<SpriteRenderer>().color = Color.red;
            CancelInvoke("MonsterDamageReturn");
            Invoke("MonsterDamageReturn", 0.03f);

        }
        else if (obj.gameObject.CompareTag("P_Green") && !monsterDead)
        {
            obj.gameObject.GetComponent<Green_Bomb>().Invoke("DisableAnimation", 0f);
        }
        else if (obj.gameObject.CompareTag("G_Bomb_Explosion") && !monsterDamaged && !monsterDead)
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);
            monsterDamaged = true;
            health -= 5;
            gameObject.GetComponent<SpriteRenderer>().color = Color.red;
            CancelInvoke("MonsterDamageReturn");
            Invoke("MonsterDamageReturn", 0.03f);
        }
    }

    /// <summary>
    /// Ends the hit freeze and tint, at 0.03 s after the last hit that scheduled it.
    /// </summary>
    void MonsterDamageReturn()
    {
        monsterDamaged = false;
        gameObject.GetComponent<SpriteRenderer>().color = Color.white;
    }
}
