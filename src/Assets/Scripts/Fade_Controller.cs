/*
 * Ends a stage according to the game-over, tutorial and secret-exit flags: it records the next
 * stage in Data_Settings, saves, and loads the matching scene asynchronously. It also clears score
 * and lives after a game over, asks Score_Controller to refresh the display, and unlocks Steam
 * achievements for the finished stage. Awake clears the Player_Controller start and finish flags
 * and restores time scale 1, so the new scene does not start paused.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Steamworks;

public class Fade_Controller : MonoBehaviour
{
	public Player_Controller player;
	public GameObject stageReadyIcon;

	public bool secretExitDevsHut,secretExitEnding;

	public string nextStageScene,gameOverScene;
	public int nextStageActive;

	public bool stage1,stage2,stage3;

	void Awake()
	{
		Player_Controller.gameStarted = false;
		Player_Controller.gameFinished = false;
		Time.timeScale = 1f;
	}

	// Use this for initialization
	void Start () 
	{
		gameObject.GetComponent<Animator>().SetBool("Out",false);
		secretExitDevsHut = false;
		secretExitEnding = false;
	}

	void StageReady()
	{
		stageReadyIcon.SetActive(true);
	}

	void StatusFinishCheck()
	{
		// Each branch requires a distinct combination of gameOver, the two secret flags and
		// tutorial, so at most one of them runs.
		if (Player_Controller.gameOver == false && secretExitDevsHut == false && secretExitEnding == false && player.tutorial == false) //For Next Stage
		{
			Data_Settings.stageSaved = nextStageActive;
			Data_Settings.Save();

			SceneManager.LoadSceneAsync(nextStageScene);
		}

		else if (Player_Controller.gameOver == false && secretExitDevsHut == true && secretExitEnding == false && player.tutorial == false) //For Secret Exit With Devs
		{
			// The hut exit stores stage 11 instead of nextStageActive, while still loading
			// nextStageScene.
			Data_Settings.stageSaved = 11;
			Data_Settings.Save();
			
			SceneManager.LoadSceneAsync(nextStageScene);
		}

		else if (Player_Controller.gameOver == false && secretExitDevsHut == false && secretExitEnding == true && player.tutorial == false)
		{
			// Before the secret ending, stageSaved returns to -1, the same value
			// Data_Settings.Start uses.
			Data_Settings.stageSaved = -1;
			Data_Settings.Save();
			
			SceneManager.LoadSceneAsync("Stage_Secret_Ending_2");
		}

		else if (Player_Controller.gameOver == false && secretExitDevsHut == false && secretExitEnding == false && player.tutorial == true) //Exit to Stage 1
		{
			// The tutorial exit loads the next scene without changing or saving progress.
			SceneManager.LoadSceneAsync(nextStageScene);
		}

		else if (Player_Controller.gameOver == true && Data_Settings.masterMode == false) // You Die and Get To the Game Over!
		{
			// Both game-over paths save first, so a high score raised during the run is written;
			// master mode returns to the title screen instead of gameOverScene.
			Data_Settings.Save();
			SceneManager.LoadSceneAsync(gameOverScene);
		}

		else if (Player_Controller.gameOver == true && Data_Settings.masterMode == true)
		{
			Data_Settings.Save();
			SceneManager.LoadSceneAsync("Title_Screen");
		}
	}

	void IfPlayerDieResetScoreLivesAndStuff()
	{
		// Outside the tutorial, a game over zeroes the score, sets saved lives to 1 and clears
		// stars, power-ups and extra lives; these stay in memory until Data_Settings.Save runs.
		if (player.tutorial == false && Player_Controller.gameOver == true)
		{
			Score_Controller.currentScoreTotal = 0;
			Data_Settings.playerLivesSaved = 1;
			Data_Settings.starCount = 0;
			Data_Settings.powerUpCount = 0;
			Data_Settings.extraLive1 = false;
			Data_Settings.extraLive2 = false;
			Data_Settings.extraLive3 = false;
		}
	}

	void ScoreUpdate()
	{
		if (player.tutorial == false)
		{
			// Sets the static flag that Score_Controller.Update polls, so the display refreshes on
			// its next frame.
			Score_Controller.updateScore = true;
		}
	}

	void CheckStageAchievements()
	{
		// Kids mode or a game over blocks every achievement, and tutorial is tested first, so a
		// stage flag on a tutorial object has no effect.
		if (Data_Settings.kidsMode == false && Player_Controller.gameOver == false)
		{
			if (player.tutorial == true)
			{
				SteamUserStats.SetAchievement("RAVVA_ACH_0");
				SteamUserStats.StoreStats();
			}
			else if (stage1 == true && player.tutorial == false)
			{
				SteamUserStats.SetAchievement("RAVVA_ACH_1");
				SteamUserStats.StoreStats();
			}
			else if (stage2 == true && player.tutorial == false)
			{
				SteamUserStats.SetAchievement("RAVVA_ACH_2");
				SteamUserStats.StoreStats();

				if (Data_Settings.masterMode == true)
				{
					SteamUserStats.SetAchievement("RAVVA_ACH_13");
					SteamUserStats.StoreStats();
				}
			}
			else if (stage3 == true && player.tutorial == false)
			{
				SteamUserStats.SetAchievement("RAVVA_ACH_3");
				SteamUserStats.StoreStats();
			}
		}
	}
}
