using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Timer_Controller : MonoBehaviour
{
    public GameObject timer;
    public int timerDisplay;
    public float timerDown;
    public bool timeActive;
    public bool timerLow;
    public GameObject timerText;

    // Start is called before the first frame update
    void Start()
    {
        //Check if the timer text image is disabled
        if (!gameObject.GetComponent<MeshRenderer>().enabled) 
        {
            //Enable the timer text sprite
            gameObject.GetComponent<MeshRenderer>().enabled = true;
        }

        //set background timer text to be on the heads-up-display (HUD) layer
        gameObject.GetComponent<MeshRenderer>().sortingLayerName = "HUD"; 
        timerText.GetComponent<MeshRenderer>().sortingLayerName = "HUD";

        //set stacking order of the sprites
        gameObject.GetComponent<MeshRenderer>().sortingOrder = 6;
        timerText.GetComponent<MeshRenderer>().sortingOrder = 6;

        //Set timer to default white color
        gameObject.GetComponent<TextMesh>().color = Color.white;

        //set bool of timerLow to default false
        timerLow = false;

        //set timer countdown to 500
        timerDown = 500f;
    }

    //Timer actiavtion checker
    void TimerCheck()
    {
        //if the timer was inactive and the player is not dead and the game has started and not at the GOAL/level finished
        if (!timeActive && !Player_Controller.playerDead && Player_Controller.gameStarted && !Player_Controller.gameFinished)
        {
            //activate timer
            timeActive = true;
        }
        
        //else if the timer is already on and the player is dead/GOAL
        else if (timeActive && Player_Controller.playerDead || timeActive && Player_Controller.gameFinished)
        {
            //disable timer
            timeActive = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        //if the timer has started and the player is not dead and the game is not paused and the game has started and not at the GOAL
        if (timeActive && !Player_Controller.playerDead && !Player_Controller.gamePaused && Player_Controller.gameStarted && !Player_Controller.gameFinished)
        {
            //if the timer countdown is still greater than 0
            if (timerDown >= 0) 
            {
                //decrease timer countdown value based on the real time seconds
                timerDown -= Time.deltaTime;

                //display and convert the current timer countdown value into an integer
                timerDisplay = (int)timerDown;

                //convert the int timer value to string and display it as text
                gameObject.GetComponent<TextMesh>().text = timerDisplay.ToString("000");

                //if the timer hasn't been low and the timer countdown value is less than or equal to 60 
                if (!timerLow && timerDown <= 60.9f) 
                {
                    //set the timer to low
                    timerLow = true;

                    //start the coroutine for the timer to blink
                    StartCoroutine(TimerBlink());
                 }
            }

            //else the timer countdown value is equal to or less than 0
            else
            {
                //display and convert the current timer countdown value into string and display it as text
                gameObject.GetComponent<TextMesh>().text = timerDisplay.ToString("000");

                //disable the timer
                timeActive = false;

                //set the bool of damageReceive to true
                Player_Controller.damageReceive = true;

                //change the displayed text color to red
                gameObject.GetComponent<TextMesh>().color = Color.red;
                
            }
        }
       
    }

    //function of the timer blinking to warn you at 60 seconds left
    IEnumerator TimerBlink()
    {

        //Change the text color to yellow
        gameObject.GetComponent<TextMesh>().color = Color.yellow;

        //Turn off the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = false;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn on the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = true;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn off the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = false;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn on the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = true;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn off the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = false;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn on the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = true;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn off the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = false;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn on the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = true;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn off the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = false;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn on the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = true;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn off the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = false;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn on the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = true;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn off the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = false;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn on the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = true;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn off the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = false;

        //wait 0.1 seconds
        yield return new WaitForSeconds(0.1f);

        //Turn on the timer text
        gameObject.GetComponent<MeshRenderer>().enabled = true;
    }
}
