/*
 * Drives the boss arena by polling cyclops.battlePhase every frame and, when the value is 2, 3 or
 * 4, switching clouds, the tower flame, bat and incubator enemies, wall spikes and pickups on or
 * off. Start hides all of these objects and schedules the bullet-plus pickup 8.5 seconds later,
 * whatever the phase. Each phaseNStart flag latches its transition so that block runs a single
 * time. Because the checks form an else-if chain, at most one phase block runs per frame.
 */
using UnityEngine;

public class Boss_Phases : MonoBehaviour 
{
	public Cyclops cyclops;
	//Attack Phases
	public bool phase2Start;
	public bool phase3Start;
	public bool phase4Start;
	public GameObject oneUp;
	public GameObject immunity;
	public GameObject bulletPlus;
    public GameObject cloud1;
    public GameObject cloud2;
    public GameObject cloud3;
    public GameObject cloud4;
    public GameObject towerFlame;
    public GameObject wallSpikes;
    public GameObject enemyBat;
	public GameObject enemyBat2;
    public GameObject enemyIncubator;
    public GameObject enemyIncubator2;

	/// <summary>
	/// Resets every arena object to hidden and every phase latch to false, so the scene begins in
	/// its pre-phase-2 state.
	/// </summary>
	void Start()
	{				
		//Clouds
        cloud1.SetActive(false);
        cloud2.SetActive(false);
        cloud3.SetActive(false);
        cloud4.SetActive(false);
        //Bools
        phase2Start = false;
        phase3Start = false;
        phase4Start = false;
        //Items
        oneUp.SetActive(false);
        immunity.SetActive(false);
        bulletPlus.SetActive(false);
        //Tower Bottom
        towerFlame.SetActive(false);
        if(towerFlame.activeInHierarchy == true)
		{
			towerFlame.GetComponent<Animator>().SetBool("End", false);
		}
		//Tower Top
		enemyBat.SetActive(false);
        enemyBat2.SetActive(false);
        enemyIncubator.SetActive(false);
        enemyIncubator2.SetActive(false);
        //wallspikes
        wallSpikes.SetActive(false);
        // Invoke finds the method by its string name, so renaming BulletPlusBonus stops the timed
        // spawn without any compile error.
        Invoke("BulletPlusBonus", 8.5f);
	}	
	void Update()
	{			
        //BATTLE PHASE	
        //PHASE 2	
        if(cyclops.battlePhase == 2 && phase2Start == false)
		{ 
			//cloud1
			cloud1.SetActive(true);
            cloud2.SetActive(true);
            cloud3.SetActive(false);
            cloud4.SetActive(false);						
			//MECA
			towerFlame.SetActive(true);
			//bool
			phase2Start = true;
		}
		//PHASE 3	
		else if(cyclops.battlePhase == 3 && phase3Start == false)
		{
			//cloud1
            cloud1.SetActive(false);
            cloud2.SetActive(false);
            cloud3.SetActive(false);
            cloud4.SetActive(false);						
			//MECA
			towerFlame.GetComponent<Animator>().SetBool("End", true);
			//bool
			phase3Start = true;
			//Start Enemy Attack
			enemyBat.SetActive(true);
			enemyBat2.SetActive(true);
			enemyIncubator.SetActive(true);
			// The second incubator appears 2 seconds after the first, through the SpawnIncubator
			// method called by name.
			Invoke("SpawnIncubator", 2.0f);
		}
		//PHASE 4	
		else if(cyclops.battlePhase == 4 && phase4Start == false)
		{			
			//cloud1
            cloud1.SetActive(false);
            cloud2.SetActive(false);
            cloud3.SetActive(true);
            cloud4.SetActive(true);			
			//items
			oneUp.SetActive(true);
			immunity.SetActive(true);	
			//bool
			phase4Start = true;	
			//Enemy Attack
			enemyIncubator.SetActive(false);
			//Wallspikes Appear
			wallSpikes.SetActive(true);
		}
	}
	/// <summary>
	/// Target of the string Invoke made in phase 3. The name must stay in sync with that call.
	/// </summary>
	void SpawnIncubator()
	{
		enemyIncubator2.SetActive(true);
	}

	void BulletPlusBonus()
	{
		bulletPlus.SetActive(true);
	}
}
