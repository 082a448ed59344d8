/*
 * Sets up the world map scene from saved settings and the running score. Start restores time scale
 * and volume, enables at most one of three camera filters and writes the score and high-score text
 * with localized labels. It also shows life icons, moves the arrow cursor to the saved stage,
 * grants score achievements and tints the score by game mode. MapStart loads the scene for
 * currentStage and falls back to the title screen. currentStage is static, so its value outlives
 * this scene and is shared by all instances.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Steamworks;

public class World_Map_Controller : MonoBehaviour
{
	//map
	public static int currentStage;
	//hud
	public GameObject playerCurrentScoreMap;		
	public GameObject playerCurrentHighScoreMap;
	public GameObject playerCurrentScoreMapText;
	public GameObject playerCurrentHighScoreMapText;	
	/// <summary>
	/// Five life icons. Icon n is shown when playerLivesSaved is at least n, so a saved value of 2
	/// shows icons 0 to 2.
	/// </summary>
	public GameObject[] playerLivesCurrent;
	//languages
	public string[] english, portuguese, german, spanish, polish, korean, italian, french, russian, chinese, japanese;
	//map
	public GameObject arrowCursor; 
	/// <summary>
	/// Indexed directly by currentStage from 0 to 11, so it needs twelve entries.
	/// </summary>
	public Transform[] arrowStageSpot;
	//visuals	
	int filterCamera;	
	public CameraFilterPack_Color_Chromatic_Aberration filter1;	
	public CameraFilterPack_TV_ARCADE filter2;	
	public CameraFilterPack_TV_Distorted filter3;
	//START	
	void Awake()
	{
		// Awake runs before Start, so the map runs at normal speed even if the previous scene left
		// time stopped.
		Time.timeScale = 1;		
	}
	//SET UP
	void Start()
	{  		
    	// Clears the static game-over flag on arrival at the map, so it does not carry into the
    	// next stage.
    	if(Player_Controller.gameOver == true)  
		{
			//reset checker
			Player_Controller.gameOver = false;
		}
		// Applies the saved master volume to all audio in this scene.
		AudioListener.volume = Data_Settings.volume;		
		filterCamera = Data_Settings.filter;
		filterActive();
		//SCORE HUD
        playerCurrentHighScoreMap.GetComponent<MeshRenderer>().sortingOrder = 1;
        // The "0000000" format pads to seven digits: 4250 shows as "0004250". Values wider than
        // seven digits print in full.
        playerCurrentHighScoreMap.GetComponent<TextMesh>().text = Data_Settings.highScoreSaved.ToString("0000000");
        playerCurrentScoreMap.GetComponent<MeshRenderer>().sortingOrder = 1;
        playerCurrentScoreMap.GetComponent<TextMesh>().text = Score_Controller.currentScoreTotal.ToString("0000000");
        //LANGUAGE		        
        if(Data_Settings.languageSet <= 0)
        {
        	//English
        	playerCurrentHighScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentHighScoreMapText.GetComponent<TextMesh>().text = english[0];        
	        playerCurrentScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentScoreMapText.GetComponent<TextMesh>().text = english[1]; 
        }else if(Data_Settings.languageSet == 1)
        {
        	//Portuguese
        	playerCurrentHighScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentHighScoreMapText.GetComponent<TextMesh>().text = portuguese[0];        
	        playerCurrentScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentScoreMapText.GetComponent<TextMesh>().text = portuguese[1]; 
        }else if(Data_Settings.languageSet == 2)
        {
        	//German
        	playerCurrentHighScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentHighScoreMapText.GetComponent<TextMesh>().text = german[0];        
	        playerCurrentScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentScoreMapText.GetComponent<TextMesh>().text = german[1]; 
        }else if(Data_Settings.languageSet == 3)
        {
        	//Spanish
        	playerCurrentHighScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentHighScoreMapText.GetComponent<TextMesh>().text = spanish[0];        
	        playerCurrentScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentScoreMapText.GetComponent<TextMesh>().text = spanish[1]; 
        }else if(Data_Settings.languageSet == 4)
        {
        	//Polish
        	playerCurrentHighScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentHighScoreMapText.GetComponent<TextMesh>().text = polish[0];        
	        playerCurrentScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentScoreMapText.GetComponent<TextMesh>().text = polish[1]; 
        }else if(Data_Settings.languageSet == 5)
        {
        	//Korean
        	playerCurrentHighScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentHighScoreMapText.GetComponent<TextMesh>().text = korean[0];        
	        playerCurrentScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentScoreMapText.GetComponent<TextMesh>().text = korean[1]; 
        }else if(Data_Settings.languageSet == 6)
        {
        	//Italian
        	playerCurrentHighScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentHighScoreMapText.GetComponent<TextMesh>().text = italian[0];        
	        playerCurrentScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentScoreMapText.GetComponent<TextMesh>().text = italian[1]; 
        }else if(Data_Settings.languageSet == 7)
        {
        	//French
        	playerCurrentHighScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentHighScoreMapText.GetComponent<TextMesh>().text = french[0];        
	        playerCurrentScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentScoreMapText.GetComponent<TextMesh>().text = french[1]; 
        }else if(Data_Settings.languageSet == 8)
        {
        	//Russian
        	playerCurrentHighScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentHighScoreMapText.GetComponent<TextMesh>().text = russian[0];        
	        playerCurrentScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentScoreMapText.GetComponent<TextMesh>().text = russian[1]; 
        }else if(Data_Settings.languageSet == 9)
        {
        	//Chinese
        	playerCurrentHighScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentHighScoreMapText.GetComponent<TextMesh>().text = chinese[0];        
	        playerCurrentScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentScoreMapText.GetComponent<TextMesh>().text = chinese[1]; 
        }else if(Data_Settings.languageSet >= 10)
        {
        	//Japanese
        	playerCurrentHighScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentHighScoreMapText.GetComponent<TextMesh>().text = japanese[0];        
	        playerCurrentScoreMapText.GetComponent<MeshRenderer>().sortingOrder = 1;
	        playerCurrentScoreMapText.GetComponent<TextMesh>().text = japanese[1]; 
        }
		//STAGE	
		currentStage = Data_Settings.stageSaved;
        // The saved value counts lives beyond the current one: -1 or less shows no icons, 0 shows
        // one, and 4 or more shows all five.
        if(Data_Settings.playerLivesSaved <= -1)
        {
			playerLivesCurrent[0].SetActive(false);
			playerLivesCurrent[1].SetActive(false);
			playerLivesCurrent[2].SetActive(false);
			playerLivesCurrent[3].SetActive(false);	
			playerLivesCurrent[4].SetActive(false);
		}else if(Data_Settings.playerLivesSaved == 0)
		{
			playerLivesCurrent[0].SetActive(true);
			playerLivesCurrent[1].SetActive(false);
			playerLivesCurrent[2].SetActive(false);
			playerLivesCurrent[3].SetActive(false);
			playerLivesCurrent[4].SetActive(false);
		}else if(Data_Settings.playerLivesSaved == 1)
		{
			playerLivesCurrent[0].SetActive(true);
			playerLivesCurrent[1].SetActive(true);
			playerLivesCurrent[2].SetActive(false);
			playerLivesCurrent[3].SetActive(false);
			playerLivesCurrent[4].SetActive(false);
		}else if(Data_Settings.playerLivesSaved == 2)
		{
			playerLivesCurrent[0].SetActive(true);
			playerLivesCurrent[1].SetActive(true);
			playerLivesCurrent[2].SetActive(true);
			playerLivesCurrent[3].SetActive(false);
			playerLivesCurrent[4].SetActive(false);
		}else if(Data_Settings.playerLivesSaved == 3)
		{
			playerLivesCurrent[0].SetActive(true);
			playerLivesCurrent[1].SetActive(true);
			playerLivesCurrent[2].SetActive(true);
			playerLivesCurrent[3].SetActive(true);	
			playerLivesCurrent[4].SetActive(false);
		}else if(Data_Settings.playerLivesSaved >= 4)
		{
			playerLivesCurrent[0].SetActive(true);
			playerLivesCurrent[1].SetActive(true);
			playerLivesCurrent[2].SetActive(true);
			playerLivesCurrent[3].SetActive(true);
			playerLivesCurrent[4].SetActive(true);
		}
		//MAP CURRENT OBJECT
		if(currentStage <= 0)
		{
			arrowCursor.transform.position = arrowStageSpot[0].transform.position;
		}else if(currentStage == 1)
		{
			arrowCursor.transform.position = arrowStageSpot[1].transform.position;
		}else if(currentStage == 2)
		{
			arrowCursor.transform.position = arrowStageSpot[2].transform.position;
		}else if(currentStage == 3)
		{
			arrowCursor.transform.position = arrowStageSpot[3].transform.position;
		}else if(currentStage == 4)
		{
			arrowCursor.transform.position = arrowStageSpot[4].transform.position;
		}else if(currentStage == 5)
		{
			arrowCursor.transform.position = arrowStageSpot[5].transform.position;
		}else if(currentStage == 6)
		{
			arrowCursor.transform.position = arrowStageSpot[6].transform.position;
		}else if(currentStage == 7)
		{
			arrowCursor.transform.position = arrowStageSpot[7].transform.position;
		}else if(currentStage == 8)
		{
			arrowCursor.transform.position = arrowStageSpot[8].transform.position;
		}else if(currentStage == 9)
		{
			arrowCursor.transform.position = arrowStageSpot[9].transform.position;
		}else if(currentStage == 10)
		{
			arrowCursor.transform.position = arrowStageSpot[10].transform.position;
		}else if(currentStage == 11)
		{
			arrowCursor.transform.position = arrowStageSpot[11].transform.position;
		}
        //Memory CLEAR	
		System.GC.Collect();
		//ACHIEVEMENT
		if(!Data_Settings.kidsMode)
		{
			if(Score_Controller.currentScoreTotal > 300000)
			{
				SteamUserStats.SetAchievement("RAVVA_ACH_10");
				SteamUserStats.StoreStats(); 
			}
			if(Score_Controller.currentScoreTotal >= 500000)
			{
				SteamUserStats.SetAchievement("RAVVA_ACH_11");
				SteamUserStats.StoreStats(); 
			}
		}
		//HUD COLOUR
		if(Data_Settings.kidsMode && !Data_Settings.masterMode)
		{
			playerCurrentHighScoreMap.GetComponent<TextMesh>().color = Color.white;
         	playerCurrentScoreMap.GetComponent<TextMesh>().color = Color.gray;
		}else if(!Data_Settings.kidsMode && !Data_Settings.masterMode)
		{
			playerCurrentHighScoreMap.GetComponent<TextMesh>().color = Color.white;
         	playerCurrentScoreMap.GetComponent<TextMesh>().color = Color.white;
		}else if(!Data_Settings.kidsMode && Data_Settings.masterMode)
		{
			playerCurrentHighScoreMap.GetComponent<TextMesh>().color = Color.white;
         	playerCurrentScoreMap.GetComponent<TextMesh>().color = Color.red;
		}
	}
	//CONTROLS
	void MapStart()
	{
		// Stages 1 to 9 map to Stage_w_s, with w = (n-1)/3+1 and s = (n-1)%3+1. For example, 5
		// gives Stage_2_2. Zero and negatives load Stage_0_1, and values above 11 return to
		// Title_Screen.
		if(currentStage <= 0)
		{
			//Stage 0
			SceneManager.LoadScene("Stage_0_1");
		}else if(currentStage == 1)
		{
			//Stage 1
			SceneManager.LoadScene("Stage_1_1");
		}else if(currentStage == 2)
		{
			//Stage 2
			SceneManager.LoadScene("Stage_1_2");
		}else if(currentStage == 3)
		{
			//Stage 3
			SceneManager.LoadScene("Stage_1_3");
		}else if(currentStage == 4)
		{
			//Stage 4
			SceneManager.LoadScene("Stage_2_1");
		}else if(currentStage == 5)
		{
			//Stage 5
			SceneManager.LoadScene("Stage_2_2");
		}else if(currentStage == 6)
		{	
			//Stage 6
			SceneManager.LoadScene("Stage_2_3");
		}else if(currentStage == 7)
		{
			//Stage 7
			SceneManager.LoadScene("Stage_3_1");
		}else if(currentStage == 8)
		{	
			//Stage 8
			SceneManager.LoadScene("Stage_3_2");
		}else if(currentStage == 9)
		{
			//Stage 9
			SceneManager.LoadScene("Stage_3_3");
		}else if(currentStage == 10)
		{
			//Final Stage
			SceneManager.LoadScene("Stage_Final");
		}else if(currentStage == 11)
		{
			//Secret Stage
			SceneManager.LoadScene("Stage_Secret_Devs");
		}else
		{
			//Back to Title
			SceneManager.LoadScene("Title_Screen");
		}
	}
	//SFX PLAY
	void PlayFanfare()
	{
		// Plays whatever clip is set on the AudioSource attached to the main camera.
		Camera.main.GetComponent<AudioSource>().Play();
	}
	//FILTER SETTING
	void filterActive()
	{
		// Turns off the two unselected filters in each branch, so at most one is active, and none
		// for 0 or below.
		if(filterCamera <= 0)
		{
			//Normal - OFF
			filter1.enabled = false;
			filter2.enabled = false;
			filter3.enabled = false;
		}else if(filterCamera == 1)
		{
			//Console - RGB ON
			filter1.enabled = true;
			filter2.enabled = false;
			filter3.enabled = false;
		}else if(filterCamera == 2)
		{
			//Arcade - CRT ON
			filter1.enabled = false;
			filter2.enabled = true;
			filter3.enabled = false;
		}else if(filterCamera >= 3)
		{
			//LCD Handheld - CRT ON
			filter1.enabled = false;
			filter2.enabled = false;
			filter3.enabled = true;
		}
	}
}
