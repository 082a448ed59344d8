/*
 * Handles hits and death for a flying head enemy whose parent carries Flying_head_Move. Enabling
 * resets the dead state and resumes movement. The checks form one else-if chain, so the first
 * matching trigger tag decides the outcome. Player shots and bomb explosions kill it once: they
 * stop the parent's movement, play the Dead animation and add 50 to the score. Red_Zone
 * deactivates mainObject without scoring.
 */
using UnityEngine;

public class Flying_Head : MonoBehaviour {

    public GameObject mainObject;
    /// <summary>
    /// Guards against scoring the same head twice before the death animation ends.
    /// </summary>
    bool monsterDead;

    public GameObject[] headShadow;

    public AudioClip enemyHitSFX;

    public GameObject scoreUp50;
    GameObject ScoreUp50Parent;

	// Use this for initialization
	void OnEnable()
    {
        monsterDead = false;

        gameObject.GetComponent<Animator>().SetBool("Dead", false);

        // Re-enables movement that an earlier death switched off, so a reused object flies again.
        gameObject.GetComponentInParent<Flying_head_Move>().enabled = true;
    }

	void ScoreUp()
    {
        // Looks up the scene object named Treasures once and parents each 50-point popup to it.
        if (ScoreUp50Parent == null)
        {
            ScoreUp50Parent = GameObject.Find("Treasures");
        }

        Instantiate(scoreUp50, gameObject.transform.position, scoreUp50.transform.rotation, ScoreUp50Parent.transform);
    }

    void OnTriggerEnter2D (Collider2D obj)
    {

        // Normal, plus, blue and red shots are each deactivated on contact and kill the head in
        // one hit.
        if (obj.gameObject.CompareTag("P_Normal") && !monsterDead)
        {
            obj.gameObject.SetActive(false);
            monsterDead = true;

            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);

            gameObject.GetComponent<Animator>().SetBool("Dead", true);

            gameObject.GetComponentInParent<Flying_head_Move>().enabled = false;

            Score_Controller.currentScoreTotal += 50;
            Score_Controller.updateScore = true;
        }

        else if (obj.gameObject.CompareTag("P_Plus") && !monsterDead)
        {
            obj.gameObject.SetActive(false);
            monsterDead = true;

            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);

            gameObject.GetComponent<Animator>().SetBool("Dead", true);

            gameObject.GetComponentInParent<Flying_head_Move>().enabled = false;

            Score_Controller.currentScoreTotal += 50;
            Score_Controller.updateScore = true;
        }

        else if (obj.gameObject.CompareTag("P_Blue") && !monsterDead)
        {
            obj.gameObject.SetActive(false);
            monsterDead = true;

            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);

            gameObject.GetComponent<Animator>().SetBool("Dead", true);

            gameObject.GetComponentInParent<Flying_head_Move>().enabled = false;

            Score_Controller.currentScoreTotal += 50;
            Score_Controller.updateScore = true;
        }

        else if (obj.gameObject.CompareTag("P_Red") && !monsterDead)
        {
            obj.gameObject.SetActive(false);
            monsterDead = true;

            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);

            gameObject.GetComponent<Animator>().SetBool("Dead", true);

            gameObject.GetComponentInParent<Flying_head_Move>().enabled = false;

            Score_Controller.currentScoreTotal += 50;
            Score_Controller.updateScore = true;
        }

        else if(obj.gameObject.CompareTag("P_Green") && !monsterDead)
        {
            // Green bombs do not kill the head here; they are only told to play their disable
            // animation. Kills come from the G_Bomb_Explosion tag below.
            obj.gameObject.GetComponent<Green_Bomb>().Invoke("DisableAnimation", 0.0f);
        }

        else if (obj.gameObject.CompareTag("G_Bomb_Explosion") && !monsterDead)
        {
            monsterDead = true;

            gameObject.GetComponent<AudioSource>().PlayOneShot(enemyHitSFX);

            gameObject.GetComponent<Animator>().SetBool("Dead", true);

            gameObject.GetComponentInParent<Flying_head_Move>().enabled = false;

            Score_Controller.currentScoreTotal += 50;
            Score_Controller.updateScore = true;
        }

        else if(obj.gameObject.CompareTag("Red_Zone") && !monsterDead)
        {
            SetOff();
        }
    }

    /// <summary>
    /// Activates the first inactive one of three shadow objects, in order. Once all three are
    /// active, nothing changes. The array needs at least three entries.
    /// </summary>
    void HeadShadow()
    {
        if(!headShadow[0].activeInHierarchy)
        {
            headShadow[0].SetActive(true);
        }

        else if(!headShadow[1].activeInHierarchy && headShadow[0].activeInHierarchy)
        {
            headShadow[1].SetActive(true);
        }

        else if (!headShadow[2].activeInHierarchy && headShadow[0].activeInHierarchy && headShadow[1].activeInHierarchy)
        {
            headShadow[2].SetActive(true);
        }
    }

    void SetOff()
    {
        mainObject.SetActive(false);
    }
}
