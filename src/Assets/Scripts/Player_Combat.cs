using System;
using UnityEngine;
public class Player_Combat : MonoBehaviour
{
	public int orbActive;														//Tells which orb the player has selected
	public GameObject[] orbs;													//Different orbs based on type
	public GameObject[] summons;												//Different summons based on type
	public GameObject[] hudSummons;												//Different hud summons based on type
	public Sprite[] hudSummonsFaces;											//All possible HUD faces for each summon (normal)
	public GameObject[] normal;													//Different points where Player will shoot
	public GameObject[] normalPlus;												//Different points where Player will shoot (plus)
	public GameObject[] blueBullet;												//Different points where Player will shoot (blue)
	public GameObject[] redBullet;												//Different points where Player will shoot (red)
	public GameObject[] greenBullet;											//Different points where Player will shoot (green)
	public GameObject yellowSonar;												//Sonar shot (yellow)
	public GameObject[] orbsSelect;												//Positions on the HUD for each orb
	public bool powerUpPlus;													//If PowerUp has been collected
	public GameObject weaponCursor;												//A cursor that indicates which orb is currently in use on the HUD
	bool canShoot;																//Determines when the Player can shoot

	//Sounds
	public AudioClip normalShot;												//Audio (normal)
	public AudioClip plusShot;													//Audio (plus)
	public AudioClip blueShot;													//Audio (blue)
	public AudioClip redShot;													//Audio (red)
	public AudioClip greenBomb;													//Audio (green)
	public AudioClip sonar;														//Audio (yellow)
	public AudioClip playerFade;												//Audio (player fade)

	bool triggerPressL;
	bool triggerPressR;	

	void Start ()
	{
		//Makes sure each orb is not active on the scene at beginning
		orbs[0].SetActive(false);
		orbs[1].SetActive(false);
		orbs[2].SetActive(false);
		orbs[3].SetActive(false);
		//Sets the canShoot to true
		canShoot = true;
		//Default orb in use when scene loads
		orbActive = 0;
		//The minimal level version of blue, red and yellow orb
		powerUpPlus = false;
		//To get the weapon orb active effect
		PlayerOrbSelected();
		//Allows HUD orb to be highlighted
		HUDOrbFunction();
	}

	void Update ()
	{
		if (Player_Controller.playerDead == false && Player_Controller.gamePaused == false && Player_Controller.gameStarted == true && Player_Controller.gameFinished == false)
		{
			//Orb selection buttons
			if (Input.GetButtonDown("Fire2"))														//Choose orb selection decreasing order
			{
				if (orbActive >=1) 
				{
					orbActive --;
					PlayerOrbSelected();
					HUDOrbFunction();
				}
				else if (orbActive <=0) 
				{
					orbActive = 4;
					PlayerOrbSelected();
					HUDOrbFunction();
				}
			}

			else if (Input.GetButtonDown("Fire3"))													//Choose orb selection increasing order
			{
				if (orbActive <=3) 
				{
					orbActive ++;
					PlayerOrbSelected();
					HUDOrbFunction();
				}
				else if (orbActive >=4) 
				{
					orbActive = 0;
					PlayerOrbSelected();
					HUDOrbFunction();
				}
			}

			else if(Input.GetKeyDown(KeyCode.Alpha1)) 												//When number 1 key is pressed on keyboard
			{
				orbActive = 0;
				PlayerOrbSelected();
				HUDOrbFunction();
			}

			else if(Input.GetKeyDown(KeyCode.Alpha2)) 												//When number 2 key is pressed on keyboard
			{
				orbActive = 1;
				PlayerOrbSelected();
				HUDOrbFunction();
			}

			else if(Input.GetKeyDown(KeyCode.Alpha3)) 												//When number 3 key is pressed on keyboard
			{
				orbActive = 2;
				PlayerOrbSelected();
				HUDOrbFunction();
			}

			else if(Input.GetKeyDown(KeyCode.Alpha4)) 												//When number 4 key is pressed on keyboard
			{
				orbActive = 3;
				PlayerOrbSelected();
				HUDOrbFunction();
			}

			else if(Input.GetKeyDown(KeyCode.Alpha5)) 												//When number 5 key is pressed on keyboard
			{
				orbActive = 4;
				PlayerOrbSelected();
				HUDOrbFunction();
			}


			if(Input.GetAxis("LT") > 0.1f && triggerPressL == false)
			{
				if (orbActive >=1)
				{
					triggerPressL = true;
					orbActive --;
					PlayerOrbSelected();
					HUDOrbFunction();
				}
				else if (orbActive <=0)
				{
					triggerPressL = true;
					orbActive = 4;
					PlayerOrbSelected();
					HUDOrbFunction();
				}
			}
			else if(Input.GetAxis("LT") <= 0.1f && triggerPressL == true)
			{
				triggerPressL = false;
			}

			if(Input.GetAxis("RT") > 0.1f && triggerPressR == false)
			{
				if (orbActive <=3)
				{
					triggerPressR = true;
					orbActive ++;
					PlayerOrbSelected();
					HUDOrbFunction();
				}
				else if (orbActive >=4)
				{
					triggerPressR = true;
					orbActive = 0;
					PlayerOrbSelected();
					HUDOrbFunction();
				}
			}
			else if(Input.GetAxis("RT") <= 0.1f && triggerPressR == true)
			{
				triggerPressR = false;
			}
			//Normal orb attack buttons
			if (Input.GetButtonDown("Fire1") && orbActive == 0 && canShoot == true && powerUpPlus == false)
			{
				if (normal[0].activeInHierarchy == false)												//First shot accepted in hierarchy
				{
					normal[0].SetActive(true);															//Activates first shot in hierarchy
					canShoot = false;																	//Makes sure player does not keep shooting
					     gameObject.GetComponent<AudioSource>().PlayOneShot(normalShot);				//Shot sound
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normal[1].activeInHierarchy == false && normal[0].activeInHierarchy == true)	//Second shot accepted in hierarchy
				{
					normal[1].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(normalShot);				//Shot sound
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normal[2].activeInHierarchy == false && normal[0].activeInHierarchy == true && normal[1].activeInHierarchy == true) //Third shot accepted in hierarchy
				{
					normal[2].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(normalShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normal[3].activeInHierarchy == false && normal[0].activeInHierarchy == true && normal[1].activeInHierarchy == true && normal[2].activeInHierarchy == true) //Fourth shot accepted in hierarchy
				{
					normal[3].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(normalShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normal[4].activeInHierarchy == false && normal[0].activeInHierarchy == true && normal[1].activeInHierarchy == true && normal[2].activeInHierarchy == true && normal[3].activeInHierarchy == true) //Fith shot accepted in hierarchy
				{
					normal[4].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(normalShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normal[5].activeInHierarchy == false && normal[0].activeInHierarchy == true && normal[1].activeInHierarchy == true && normal[2].activeInHierarchy == true && normal[3].activeInHierarchy == true && normal[4].activeInHierarchy == true) //Sixth shot accepted in hierarchy
				{
					normal[5].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(normalShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normal[6].activeInHierarchy == false && normal[0].activeInHierarchy == true && normal[1].activeInHierarchy == true && normal[2].activeInHierarchy == true && normal[3].activeInHierarchy == true && normal[4].activeInHierarchy == true && normal[5].activeInHierarchy == true) //Seventh shot accepted in hierarchy
				{
					normal[6].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(normalShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normal[7].activeInHierarchy == false && normal[0].activeInHierarchy == true && normal[1].activeInHierarchy == true && normal[2].activeInHierarchy == true && normal[3].activeInHierarchy == true && normal[4].activeInHierarchy == true && normal[5].activeInHierarchy == true && normal[6].activeInHierarchy == true) //Eighth shot accepted in hierarchy
				{
					normal[7].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(normalShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normal[8].activeInHierarchy == false && normal[0].activeInHierarchy == true && normal[1].activeInHierarchy == true && normal[2].activeInHierarchy == true && normal[3].activeInHierarchy == true && normal[4].activeInHierarchy == true && normal[5].activeInHierarchy == true && normal[6].activeInHierarchy == true && normal[7].activeInHierarchy == true) //Nineth shot accepted in hierarchy
				{
					normal[8].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(normalShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normal[9].activeInHierarchy == false && normal[0].activeInHierarchy == true && normal[1].activeInHierarchy == true && normal[2].activeInHierarchy == true && normal[3].activeInHierarchy == true && normal[4].activeInHierarchy == true && normal[5].activeInHierarchy == true && normal[6].activeInHierarchy == true && normal[7].activeInHierarchy == true && normal[8].activeInHierarchy == true) //Tenth shot accepted in hierarchy
				{
					normal[9].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(normalShot);
					Invoke ("CanShootAgain",0.05f);
				}
			}

			//Plus orb attack buttons
			if (Input.GetButtonDown("Fire1") && orbActive == 0 && canShoot == true && powerUpPlus == true)
			{
				if (normalPlus[0].activeInHierarchy == false)												//First shot accepted in hierarchy
				{
					normalPlus[0].SetActive(true);															//Activates first shot in hierarchy
					canShoot = false;																	//Makes sure player does not keep shooting
					     gameObject.GetComponent<AudioSource>().PlayOneShot(plusShot);				//Shot sound
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normalPlus[1].activeInHierarchy == false && normalPlus[0].activeInHierarchy == true)	//Second shot accepted in hierarchy
				{
					normalPlus[1].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(plusShot);				//Shot sound
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normalPlus[2].activeInHierarchy == false && normalPlus[0].activeInHierarchy == true && normalPlus[1].activeInHierarchy == true) //Third shot accepted in hierarchy
				{
					normalPlus[2].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(plusShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normalPlus[3].activeInHierarchy == false && normalPlus[0].activeInHierarchy == true && normalPlus[1].activeInHierarchy == true && normalPlus[2].activeInHierarchy == true) //Fourth shot accepted in hierarchy
				{
					normalPlus[3].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(plusShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normalPlus[4].activeInHierarchy == false && normalPlus[0].activeInHierarchy == true && normalPlus[1].activeInHierarchy == true && normalPlus[2].activeInHierarchy == true && normalPlus[3].activeInHierarchy == true) //Fith shot accepted in hierarchy
				{
					normalPlus[4].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(plusShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normalPlus[5].activeInHierarchy == false && normalPlus[0].activeInHierarchy == true && normalPlus[1].activeInHierarchy == true && normalPlus[2].activeInHierarchy == true && normalPlus[3].activeInHierarchy == true && normalPlus[4].activeInHierarchy == true) //Sixth shot accepted in hierarchy
				{
					normalPlus[5].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(plusShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normalPlus[6].activeInHierarchy == false && normalPlus[0].activeInHierarchy == true && normalPlus[1].activeInHierarchy == true && normalPlus[2].activeInHierarchy == true && normalPlus[3].activeInHierarchy == true && normalPlus[4].activeInHierarchy == true && normalPlus[5].activeInHierarchy == true) //Seventh shot accepted in hierarchy
				{
					normalPlus[6].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(plusShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normalPlus[7].activeInHierarchy == false && normalPlus[0].activeInHierarchy == true && normalPlus[1].activeInHierarchy == true && normalPlus[2].activeInHierarchy == true && normalPlus[3].activeInHierarchy == true && normalPlus[4].activeInHierarchy == true && normalPlus[5].activeInHierarchy == true && normalPlus[6].activeInHierarchy == true) //Eighth shot accepted in hierarchy
				{
					normalPlus[7].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(plusShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normalPlus[8].activeInHierarchy == false && normalPlus[0].activeInHierarchy == true && normalPlus[1].activeInHierarchy == true && normalPlus[2].activeInHierarchy == true && normalPlus[3].activeInHierarchy == true && normalPlus[4].activeInHierarchy == true && normalPlus[5].activeInHierarchy == true && normalPlus[6].activeInHierarchy == true && normalPlus[7].activeInHierarchy == true) //Nineth shot accepted in hierarchy
				{
					normalPlus[8].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(plusShot);
					Invoke ("CanShootAgain",0.05f);
				}

				else if (normalPlus[9].activeInHierarchy == false && normalPlus[0].activeInHierarchy == true && normalPlus[1].activeInHierarchy == true && normalPlus[2].activeInHierarchy == true && normalPlus[3].activeInHierarchy == true && normalPlus[4].activeInHierarchy == true && normalPlus[5].activeInHierarchy == true && normalPlus[6].activeInHierarchy == true && normalPlus[7].activeInHierarchy == true && normalPlus[8].activeInHierarchy == true) //Tenth shot accepted in hierarchy
				{
					normalPlus[9].SetActive(true);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(plusShot);
					Invoke ("CanShootAgain",0.05f);
				}
			}


			//Blue orb attack button
			if (Input.GetButtonDown("Fire1") && orbActive == 1 && canShoot == true)
			{
				if (blueBullet[0].activeInHierarchy == false)												//First shot accepted in hierarchy
				{
					blueBullet[0].SetActive(true);															//Activates first shot in hierarchy
					     summons[0].GetComponent<Animator>().Play("Atk",-1,0f);							//Blue summon attack animation
					canShoot = false;																	//Makes sure player does not keep shooting
					     gameObject.GetComponent<AudioSource>().PlayOneShot(blueShot);				//Shot sound
					Invoke ("CanShootAgain",0.07f);
				}

				else if (blueBullet[1].activeInHierarchy == false && blueBullet[0].activeInHierarchy == true) //Second shot accepted in hierarchy
				{
					blueBullet[1].SetActive(true);
					     summons[0].GetComponent<Animator>().Play("Atk",-1,0f);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(blueShot);
					Invoke ("CanShootAgain",0.07f);
				}

				else if (blueBullet[2].activeInHierarchy == false && blueBullet[0].activeInHierarchy == true && blueBullet[1].activeInHierarchy == true) //Third shot accepted in hierarchy
				{
					blueBullet[2].SetActive(true);
					     summons[0].GetComponent<Animator>().Play("Atk",-1,0f);
					canShoot = false;
					     gameObject.GetComponent<AudioSource>().PlayOneShot(blueShot);
					Invoke ("CanShootAgain",0.07f);
				}
			}

			//Red orb attack button
			if (Input.GetButtonDown("Fire1") && orbActive == 2 && canShoot == true)
			{
				if (redBullet[0].activeInHierarchy == false)												//First shot accepted in hierarchy
				{
					redBullet[0].SetActive(true);															//Activates first shot in hierarchy
					     summons[1].GetComponent<Animator>().Play("Atk",-1,0f);							//Red summon attack animation
					     gameObject.GetComponent<AudioSource>().PlayOneShot(redShot);					//Shot sound
					if (redBullet[5].activeInHierarchy == false) 
					{
						redBullet[5].SetActive(true);
					}
					canShoot = false;																	//Makes sure player does not keep shooting
					Invoke ("CanShootAgain",0.05f);
				}

				else if (redBullet[1].activeInHierarchy == false && redBullet[0].activeInHierarchy == true) //Second shot accepted in hierarchy
				{
					redBullet[1].SetActive(true);
					     summons[1].GetComponent<Animator>().Play("Atk",-1,0f);
					 	 gameObject.GetComponent<AudioSource>().PlayOneShot(redShot);					//Shot sound
					if (redBullet[6].activeInHierarchy == false) 
					{
						redBullet[6].SetActive(true);
					}
					canShoot = false;
					Invoke ("CanShootAgain",0.05f);
				}

				else if (redBullet[2].activeInHierarchy == false && redBullet[0].activeInHierarchy == true && redBullet[1].activeInHierarchy == true) //Third shot accepted in hierarchy
				{
					redBullet[2].SetActive(true);
					     summons[1].GetComponent<Animator>().Play("Atk",-1,0f);
					 	 gameObject.GetComponent<AudioSource>().PlayOneShot(redShot);					//Shot sound
					if (redBullet[7].activeInHierarchy == false) 
					{
						redBullet[7].SetActive(true);
					}
					canShoot = false;
					Invoke ("CanShootAgain",0.05f);
				}

				else if (redBullet[3].activeInHierarchy == false && redBullet[0].activeInHierarchy == true && redBullet[1].activeInHierarchy == true && redBullet[2].activeInHierarchy == true) //Fourth shot accepted in hierarchy
				{
					redBullet[3].SetActive(true);
					     summons[1].GetComponent<Animator>().Play("Atk",-1,0f);
					 	 gameObject.GetComponent<AudioSource>().PlayOneShot(redShot);					//Shot sound
					if (redBullet[8].activeInHierarchy == false) 
					{
						redBullet[8].SetActive(true);
					}
					canShoot = false;
					Invoke ("CanShootAgain",0.05f);
				}

				else if (redBullet[4].activeInHierarchy == false && redBullet[0].activeInHierarchy == true && redBullet[1].activeInHierarchy == true && redBullet[2].activeInHierarchy == true && redBullet[3].activeInHierarchy == true) //Fifth shot accepted in hierarchy
				{
					redBullet[4].SetActive(true);
					     summons[1].GetComponent<Animator>().Play("Atk",-1,0f);
						 gameObject.GetComponent<AudioSource>().PlayOneShot(redShot);					//Shot sound
					if (redBullet[9].activeInHierarchy == false) 
					{
						redBullet[9].SetActive(true);
					}
					canShoot = false;
					Invoke ("CanShootAgain",0.05f);
				}
			}

			//Green orb attack button
			if (Input.GetButtonDown("Fire1") && orbActive == 3 && canShoot == true)
			{
				if (greenBullet[0].activeInHierarchy == false && greenBullet[3].activeInHierarchy == false)												//First shot accepted in hierarchy
				{
					greenBullet[0].SetActive(true);															//Activates first shot in hierarchy
					     summons[2].GetComponent<Animator>().Play("Atk",-1,0f);							//Green summon attack animation
					     gameObject.GetComponent<AudioSource>().PlayOneShot(greenBomb);						//Shot sound
					Invoke ("CanShootAgain",0.07f);
				}

				else if ((greenBullet[0].activeInHierarchy == true && greenBullet[1].activeInHierarchy == false && greenBullet[4].activeInHierarchy == false) || (greenBullet[3].activeInHierarchy == true && greenBullet[1].activeInHierarchy == false && greenBullet[4].activeInHierarchy == false)) //Second shot accepted in hierarchy
				{
					greenBullet[1].SetActive(true);
					     summons[2].GetComponent<Animator>().Play("Atk",-1,0f);
					     gameObject.GetComponent<AudioSource>().PlayOneShot(greenBomb);						//Shot sound
					Invoke ("CanShootAgain",0.07f);
				}

				else if ((greenBullet[0].activeInHierarchy == true && greenBullet[1].activeInHierarchy == true && greenBullet[2].activeInHierarchy == false && greenBullet[5].activeInHierarchy == false) || (greenBullet[3].activeInHierarchy == true && greenBullet[4].activeInHierarchy == true && greenBullet[2].activeInHierarchy == false && greenBullet[5].activeInHierarchy == false) || (greenBullet[0].activeInHierarchy == true && greenBullet[4].activeInHierarchy == true && greenBullet[2].activeInHierarchy == false && greenBullet[5].activeInHierarchy == false) || (greenBullet[1].activeInHierarchy == true && greenBullet[3].activeInHierarchy == true && greenBullet[2].activeInHierarchy == false && greenBullet[5].activeInHierarchy == false)) //Third shot accepted in hierarchy
				{
					greenBullet[2].SetActive(true);
					     summons[2].GetComponent<Animator>().Play("Atk",-1,0f);
					     gameObject.GetComponent<AudioSource>().PlayOneShot(greenBomb);						//Shot sound
					Invoke ("CanShootAgain",0.07f);
				}
			}

			//Yellow orb attack button
			if (Input.GetButtonDown("Fire1") && orbActive >= 4 && canShoot == true && yellowSonar.activeInHierarchy == false)
			{
				yellowSonar.SetActive(true);															//Activates the sonar
				     summons[3].GetComponent<Animator>().Play("Atk",-1,0f);							//Yellow summon attack animation
				     gameObject.GetComponent<AudioSource>().PlayOneShot(sonar);							//Sonar sound
			}
		}
	}

	void PlayerFadeSFX()
	{
		//Game Object sound
		gameObject.GetComponent<AudioSource>().PlayOneShot(playerFade);
	}

	void CanShootAgain()
	{
		canShoot = true;
	}

	void PlayerOrbSelected()
	{
		canShoot = false;
		CancelInvoke ("CanShootAgain");
		Invoke ("CanShootAgain",0.05f);
		if (orbActive <=0)
		{
			orbs[0].SetActive(false);
			orbs[1].SetActive(false);
			orbs[2].SetActive(false);
			orbs[3].SetActive(false);
		}
		else if (orbActive == 1)
		{
			orbs[0].SetActive(true);
			orbs[1].SetActive(false);
			orbs[2].SetActive(false);
			orbs[3].SetActive(false);
		}
		else if (orbActive == 2)
		{
			orbs[0].SetActive(false);
			orbs[1].SetActive(true);
			orbs[2].SetActive(false);
			orbs[3].SetActive(false);
		}
		else if (orbActive == 3)
		{
			orbs[0].SetActive(false);
			orbs[1].SetActive(false);
			orbs[2].SetActive(true);
			orbs[3].SetActive(false);
		}
		else if (orbActive >= 4)
		{
			orbs[0].SetActive(false);
			orbs[1].SetActive(false);
			orbs[2].SetActive(false);
			orbs[3].SetActive(true);
		}
	}

	void HUDOrbFunction()
	{
		if (orbActive <=0)
		{
			weaponCursor.transform.position = orbsSelect[0].transform.position;											//Moves weaponCursor indicator to orbsSelect normal position inside visual view of assets
			hudSummons[0].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[0]; 									//HUD summon face changes to normal face
			hudSummons[1].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[2];									//HUD summon face changes to fear face
			hudSummons[2].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[4];									//HUD summon face changes to happy face
			hudSummons[3].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[6];									//HUD summon face changes to nervous face
		}

		else if (orbActive == 1)
		{
			weaponCursor.transform.position = orbsSelect[1].transform.position;											//Moves weaponCursor indicator to orbsSelect blue position inside visual view of assets
			hudSummons[0].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[1]; 									//HUD summon face changes to flip face
			hudSummons[1].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[2];									//HUD summon face changes to fear face
			hudSummons[2].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[4];									//HUD summon face changes to happy face
			hudSummons[3].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[6];									//HUD summon face changes to nervous face
		}

		else if (orbActive == 2)
		{
			weaponCursor.transform.position = orbsSelect[2].transform.position;											//Moves weaponCursor indicator to orbsSelect red position inside visual view of assets
			hudSummons[0].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[0]; 									//HUD summon face changes to normal face
			hudSummons[1].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[3];									//HUD summon face changes to fire face
			hudSummons[2].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[4];									//HUD summon face changes to happy face
			hudSummons[3].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[6];									//HUD summon face changes to nervous face
		}

		else if (orbActive == 3)
		{
			weaponCursor.transform.position = orbsSelect[3].transform.position;											//Moves weaponCursor indicator to orbsSelect green position inside visual view of assets
			hudSummons[0].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[0]; 									//HUD summon face changes to normal face
			hudSummons[1].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[2];									//HUD summon face changes to fear face
			hudSummons[2].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[5];									//HUD summon face changes to swirl face
			hudSummons[3].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[6];									//HUD summon face changes to nervous face
		}

		else if (orbActive >= 4)
		{
			weaponCursor.transform.position = orbsSelect[4].transform.position;											//Moves weaponCursor indicator to orbsSelect yellow position inside visual view of assets
			hudSummons[0].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[0]; 									//HUD summon face changes to normal face
			hudSummons[1].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[2];									//HUD summon face changes to fear face
			hudSummons[2].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[4];									//HUD summon face changes to happy face
			hudSummons[3].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[7];									//HUD summon face changes to weird face
		}

		//Modifies HUD done if Player has collected a power up.

		if (powerUpPlus == false)
		{
			hudSummons[4].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[8];									//HUD summon face changes to normal face STAR
		}

		else if (powerUpPlus == true)
		{
			hudSummons[4].GetComponent<SpriteRenderer>().sprite = hudSummonsFaces[9];									//HUD summon face changes to normal face SUPERSTAR
		}
	}
}
