/*
 * Runs the player in a 2D platform stage: it reads run and jump input, probes ground and walls
 * with short raycasts, and tracks lives, damage, shields and the stage's end. Static flags such as
 * playerDead, damageReceive, gamePaused, gameStarted and gameFinished carry state to other scripts
 * and between frames. Start resets them, and GameStarted releases the frozen body. Update then
 * moves the player and handles finish, death, pause, damage and score-based extra lives. A spike
 * contact sets damageReceive, Update turns it into PlayerDeath, and PlayerDeath schedules
 * PlayerRespawn, which either spends a life and starts a blink shield or shows game over. Exit
 * triggers call GameFinished, and the next Update awards the timer bonus and fades out.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using Steamworks;

public class Player_Controller : MonoBehaviour
{
	/// <summary>
	/// Remaining lives, where -1 means none are left. PlayerLivesCount shows playerLives + 1 icons,
	/// clamped to between 0 and 5.
	/// </summary>
	public int playerLives;
	public GameObject[] playerLivesIcons;
	/// <summary>
	/// Static so trigger code can raise it. Update consumes it to start a death, and PlayerRespawn
	/// clears it.
	/// </summary>
	public static bool damageReceive;
	/// <summary>
	/// Gates spike damage. It stays false through death, the respawn blink and the shield, and
	/// becomes true again only when those coroutines end before the stage is finished.
	/// </summary>
	public bool canReceiveDamage;
	public GameObject fade;
	/// <summary>
	/// perfect chooses the 200 or 50 timer multiplier and is cleared by any damage. stageClear
	/// latches so the finish block in Update runs once.
	/// </summary>
	public bool perfect, stageClear;
	public GameObject gameOverIcon, stageCompleteIcon, timerBonusIcon, timerCheck;
	/// <summary>
	/// These are static fields, so their values outlive a scene reload. Start resets only some of
	/// them, and gameStarted, gameFinished and canPause change only in GameStarted and the trigger
	/// code.
	/// </summary>
	public static bool playerDead, gamePaused, canPause, gameStarted, gameFinished, gameOver;

	[SerializeField]
	private bool canJump, delayJump;
	[SerializeField]
	private bool onAir;
	[SerializeField]
	private float jumpForce = 1f, playerSpeed = 1f;
	
	[SerializeField]
	private bool canWalk, canLeft, canRight;
	/// <summary>
	/// True while facing left. PlayerDeath reads it to knock the body away from the facing
	/// direction.
	/// </summary>
	public bool reverseSprite;
	[SerializeField]
	private bool leftRay, leftRayOn, centerRay, rightRay, rightRayOn;
	public LayerMask rayLayerMask;
	
	/// <summary>
	/// Three objects that PlayerShadow activates one at a time, in index order.
	/// </summary>
	public GameObject[] playerShadow;
	public GameObject playerImmunityShiny;
	public GameObject OneUpScore;
	public GameObject oneUpExtraIcon;

	public AudioClip jumpSFX, deadSFX, powerUpSFX, cloudExplosionSFX, oneUpScoreSFX;

	/// <summary>
	/// Localized texts, picked in Start from the arrays below by Data_Settings.languageSet.
	/// </summary>
	public string perfectBonus, timeBonus, thanks;
	public string[] perfectBonusText;
	public string[] timeBonusText;
	public string[] ThanksText;

	[Space]
	public bool tutorial;
	public bool onSecretStageDevsHut;

	void Start()
	{
		playerDead = false;
		damageReceive = false;
		gamePaused = false;
		// Kids mode starts without the perfect bonus, and the white timer text shows that. Green
		// marks a perfect run that is still possible.
		if (!Data_Settings.kidsMode)
		{
			perfect = true;
			timerCheck.GetComponent<Timer_Controller>().timerText.GetComponent<TextMesh>().color = Color.green;
		}
		else if (Data_Settings.kidsMode)
		{
			perfect = false;
			timerCheck.GetComponent<Timer_Controller>().timerText.GetComponent<TextMesh>().color = Color.white;
		}
		stageClear = false;
		if (!tutorial)
		{
            // Lives carry over from the previous stage through Data_Settings, and GameFinished
            // writes them back.
            playerLives = Data_Settings.playerLivesSaved;
		}
		else if (tutorial)
		{
			playerLives = 4;
		}
		canReceiveDamage = true;
		canJump = true;
		canWalk = true;
		gameOver = false;
		gameOverIcon.SetActive(false);
		stageCompleteIcon.SetActive(false);
		timerBonusIcon.SetActive(false);
		playerImmunityShiny.SetActive(false);
		PlayerLivesCount();
		gameObject.GetComponent<Animator>().SetBool("Running", false);
		gameObject.GetComponent<Animator>().SetBool("Jump", true);
		gameObject.GetComponent<Animator>().SetBool("Damaged", false);
		gameObject.GetComponent<Animator>().SetBool("Dead", false);
		gameObject.GetComponent<Animator>().SetBool("Finish", false);
		// The body stays kinematic, hanging in place, until GameStarted turns physics on.
		gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
		Cursor.visible = false;

		// A languageSet below 0 falls to index 0, and 10 or above uses index 10. Each text array
		// therefore needs at least 11 entries.
		if (Data_Settings.languageSet <= 0)
		{
			perfectBonus = perfectBonusText[0];
			timeBonus = timeBonusText[0];
			thanks = ThanksText[0];
		}
		else if (Data_Settings.languageSet == 1)
		{
			perfectBonus = perfectBonusText[1];
			timeBonus = timeBonusText[1];
			thanks = ThanksText[1];
		}
		else if (Data_Settings.languageSet == 2)
		{
			perfectBonus = perfectBonusText[2];
			timeBonus = timeBonusText[2];
			thanks = ThanksText[2];
		}
		else if (Data_Settings.languageSet == 3)
		{
			perfectBonus = perfectBonusText[3];
			timeBonus = timeBonusText[3];
			thanks = ThanksText[3];
		}
		else if (Data_Settings.languageSet == 4)
		{
			perfectBonus = perfectBonusText[4];
			timeBonus = timeBonusText[4];
			thanks = ThanksText[4];
		}
		else if (Data_Settings.languageSet == 5)
		{
			perfectBonus = perfectBonusText[5];
			timeBonus = timeBonusText[5];
			thanks = ThanksText[5];
		}
		else if (Data_Settings.languageSet == 6)
		{
			perfectBonus = perfectBonusText[6];
			timeBonus = timeBonusText[6];
			thanks = ThanksText[6];
		}
		else if (Data_Settings.languageSet == 7)
		{
			perfectBonus = perfectBonusText[7];
			timeBonus = timeBonusText[7];
			thanks = ThanksText[7];
		}
		else if (Data_Settings.languageSet == 8)
		{
			perfectBonus = perfectBonusText[8];
			timeBonus = timeBonusText[8];
			thanks = ThanksText[8];
		}
		else if (Data_Settings.languageSet == 9)
		{
			perfectBonus = perfectBonusText[9];
			timeBonus = timeBonusText[9];
			thanks = ThanksText[9];
		}
		else if (Data_Settings.languageSet >= 10)
		{
			perfectBonus = perfectBonusText[10];
			timeBonus = timeBonusText[10];
			thanks = ThanksText[10];
		}
	}

	void GameStarted()
	{
		gameStarted = true;
		gameFinished = false;
		canPause = true;
		// Turns physics back on and gives a small impulse up and to the right to open the stage.
		gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
		gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0.2f, 0.8f), ForceMode2D.Impulse);
	}

	void GameFinished()
	{
		// Stores lives for the next stage. The score-based 1-UP code writes it again if a life
		// arrives after the finish.
		Data_Settings.playerLivesSaved = playerLives;
		playerImmunityShiny.SetActive(false);
		gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
		gameObject.GetComponent<Animator>().SetBool("Running", false);
		gameObject.GetComponent<Animator>().SetBool("Jump", false);
		gameObject.GetComponent<Animator>().SetBool("Damaged", false);
		gameObject.GetComponent<Animator>().SetBool("Dead", false);
		gameObject.GetComponent<Animator>().SetBool("Finish", true);
		// Lowers the music to at most 0.2 during the finish animation, and leaves quieter settings
		// alone.
		if (Camera.main.GetComponent<AudioSource>().volume > 0.2f)
		{
			Camera.main.GetComponent<AudioSource>().volume = 0.2f;
		}
		// Clears pause and restores time scale, so a finish reached while paused still plays out
		// and the scheduled fade runs.
		if (gamePaused)
		{
			gamePaused = false;
			Time.timeScale = 1;
		}
	}

	void Update()
	{
		// Movements runs before Jump, so Jump sees this frame's wall flags (leftRayOn and
		// rightRayOn) when it decides whether to cast the diagonal probes.
		if (!playerDead && !gamePaused && gameStarted && !gameFinished)
		{
			Movements();
			Jump();
		}

		// Stage Finished? Play the Animation and Load the Next Scene
		if (!playerDead && !gamePaused && gameStarted && gameFinished && !stageClear)
		{
			// Latch set first so the bonus is counted only once, even though gameFinished stays
			// true on every later frame.
			stageClear = true;
			stageCompleteIcon.SetActive(true);
			stageCompleteIcon.GetComponent<MeshRenderer>().sortingLayerName = "HUD";
			stageCompleteIcon.GetComponent<MeshRenderer>().sortingOrder = 7;

			if (perfect && !onSecretStageDevsHut)
			{
				timerBonusIcon.SetActive(true);
				timerBonusIcon.GetComponent<MeshRenderer>().sortingLayerName = "HUD";
				timerBonusIcon.GetComponent<MeshRenderer>().sortingOrder = 7;

				// Worked example: with timerDisplay 87, the text reads "087 x 200 = 17400" and
				// 17400 is added to the score. The non-perfect branch below pays 87 x 50 = 4350.
				timerBonusIcon.GetComponent<TextMesh>().text = perfectBonus + timerCheck.GetComponent<Timer_Controller>().timerDisplay.ToString("000") + " x 200 = " + timerCheck.GetComponent<Timer_Controller>().timerDisplay * 200;
				timerBonusIcon.GetComponent<TextMesh>().color = Color.yellow;

				Score_Controller.currentScoreTotal += (timerCheck.GetComponent<Timer_Controller>().timerDisplay * 200);
				Score_Controller.updateScore = true;
			}
			else if (!perfect && !onSecretStageDevsHut)
			{
				timerBonusIcon.SetActive(true);
				timerBonusIcon.GetComponent<MeshRenderer>().sortingLayerName = "HUD";
				timerBonusIcon.GetComponent<MeshRenderer>().sortingOrder = 7;

				timerBonusIcon.GetComponent<TextMesh>().text = timeBonus + timerCheck.GetComponent<Timer_Controller>().timerDisplay.ToString("000") + " x 50 = " + timerCheck.GetComponent<Timer_Controller>().timerDisplay * 50;
				timerBonusIcon.GetComponent<TextMesh>().color = Color.white;

				Score_Controller.currentScoreTotal += (timerCheck.GetComponent<Timer_Controller>().timerDisplay * 50);
				Score_Controller.updateScore = true;
			}
			else if (onSecretStageDevsHut)
			{
				// The secret stage shows the thanks text and adds no bonus.
				timerBonusIcon.SetActive(true);
				timerBonusIcon.GetComponent<MeshRenderer>().sortingLayerName = "HUD";
				timerBonusIcon.GetComponent<MeshRenderer>().sortingOrder = 7;

				timerBonusIcon.GetComponent<TextMesh>().text = thanks;
			}
			// After five seconds FadeLoad starts the fade animator's "Out" state. The same call is
			// used after game over.
			Invoke("FadeLoad", 5);
		}

		// Check Death & Respawn (Fix Player animation when players falls from somewhere else, not by damage)
		if (playerDead)
		{
			Debug.DrawRay(new Vector2(gameObject.transform.position.x - 0.06f, gameObject.transform.position.y - 0.05f), new Vector2(0, -0.04f), Color.yellow);
			Debug.DrawRay(new Vector2(gameObject.transform.position.x + 0.06f, gameObject.transform.position.y - 0.05f), new Vector2(0, -0.04f), Color.yellow);
			if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x - 0.06f, gameObject.transform.position.y - 0.05f), new Vector2(0, -0.05f), 0.05f, rayLayerMask) ||
				Physics2D.Raycast(new Vector2(gameObject.transform.position.x + 0.06f, gameObject.transform.position.y - 0.05f), new Vector2(0, -0.05f), 0.05f, rayLayerMask))
			{
				gameObject.GetComponent<Animator>().SetBool("Running", false);
				gameObject.GetComponent<Animator>().SetBool("Jump", false);
				gameObject.GetComponent<Animator>().SetBool("Damaged", false);
				gameObject.GetComponent<Animator>().SetBool("Dead", true);
				gameObject.GetComponent<Animator>().SetBool("Finish", false);
			}
			else
			{
				gameObject.GetComponent<Animator>().SetBool("Running", false);
				gameObject.GetComponent<Animator>().SetBool("Jump", false);
				gameObject.GetComponent<Animator>().SetBool("Damaged", true);
				gameObject.GetComponent<Animator>().SetBool("Dead", false);
				gameObject.GetComponent<Animator>().SetBool("Finish", false);
			}
		}

		// Input to Pause
		if (Input.GetButtonDown("Submit") && gameStarted && !gameFinished && !gameOver && !playerDead && canPause ||
			Input.GetKeyDown(KeyCode.Escape) && gameStarted && !gameFinished && !gameOver && !playerDead && canPause)
		{
			gamePaused = !gamePaused;
			if (gamePaused)
			{
				Time.timeScale = 0;
				Camera.main.GetComponent<Camera_Controller>().Invoke("SoundSettings", 0);
			}
			else if(!gamePaused)
			{
				Time.timeScale = 1;
				Camera.main.GetComponent<Camera_Controller>().Invoke("SoundSettings", 0);
			}
		}

		// Receive Damage
		if (!playerDead && damageReceive)
		{
			// Stops any blink or shield coroutine, and forces the sprite visible because a stopped
			// blink may have left it hidden.
			StopAllCoroutines();
			GetComponent<SpriteRenderer>().enabled = true;
			playerDead = true;
			canReceiveDamage = false;
			// Any death ends the perfect bonus for this stage, and the timer text turns white.
			perfect = false;
			timerCheck.GetComponent<Timer_Controller>().timerText.GetComponent<TextMesh>().color = Color.white;
			timerCheck.GetComponent<Timer_Controller>().Invoke("TimerCheck", 0);
			PlayerDeath();
		}

		// Check Points for 1-UP
		if (Score_Controller.currentScoreTotal >= 100000 && !Data_Settings.extraLive1)
		{
			Data_Settings.extraLive1 = true;
			if (playerLives <= 3)
			{
				playerLives += 1;
				Score_Controller.extraScoreLive = true;
				// If the icon is already showing, it is switched off and on again so that it shows
				// anew for this 1-UP.
				if (!oneUpExtraIcon.activeInHierarchy)
				{
					oneUpExtraIcon.SetActive(true);
				}
				else if (oneUpExtraIcon.activeInHierarchy)
				{
					oneUpExtraIcon.SetActive(false);
					if (!oneUpExtraIcon.activeInHierarchy)
					{
						oneUpExtraIcon.SetActive(true);
					}
				}

				gameObject.GetComponent<AudioSource>().PlayOneShot(powerUpSFX);
				PlayerLivesCount();
				// GameFinished already saved lives, so a 1-UP earned after the finish has to be
				// saved again to carry over.
				if (gameFinished)
				{
					Data_Settings.playerLivesSaved = playerLives;
				}
				// Reaching 4 lives sets a Steam achievement, and master mode adds a second one.
				// Tutorial runs never count, and kids mode skips the first.
				if (playerLives >= 4 && !tutorial && !Data_Settings.kidsMode)
				{
					SteamUserStats.SetAchievement("RAVVA_ACH_6");
					SteamUserStats.StoreStats();
				}
				if (playerLives >= 4 && !tutorial && Data_Settings.masterMode)
				{
					SteamUserStats.SetAchievement("RAVVA_ACH_12");
					SteamUserStats.StoreStats();
				}
			}
		}

		// Check Points for 1-UP
		if (Score_Controller.currentScoreTotal >= 250000 && !Data_Settings.extraLive2)
		{
			Data_Settings.extraLive2 = true;
			if (playerLives <= 3)
			{
				playerLives += 1;
				Score_Controller.extraScoreLive = true;
				if (!oneUpExtraIcon.activeInHierarchy)
				{
					oneUpExtraIcon.SetActive(true);
				}
				else if (oneUpExtraIcon.activeInHierarchy)
				{
					oneUpExtraIcon.SetActive(false);
					if (!oneUpExtraIcon.activeInHierarchy)
					{
						oneUpExtraIcon.SetActive(true);
					}
				}

				gameObject.GetComponent<AudioSource>().PlayOneShot(powerUpSFX);
				PlayerLivesCount();
				if (gameFinished)
				{
					Data_Settings.playerLivesSaved = playerLives;
				}
				if (playerLives >= 4 && !tutorial && !Data_Settings.kidsMode)
				{
					SteamUserStats.SetAchievement("RAVVA_ACH_6");
					SteamUserStats.StoreStats();
				}
				if (playerLives >= 4 && !tutorial && Data_Settings.masterMode)
				{
					SteamUserStats.SetAchievement("RAVVA_ACH_12");
					SteamUserStats.StoreStats();
				}
			}
		}

		// Check Points for 1-UP
		if (Score_Controller.currentScoreTotal >= 500000 && !Data_Settings.extraLive3)
		{
			Data_Settings.extraLive3 = true;
			if (playerLives <= 3)
			{
				playerLives += 1;
				Score_Controller.extraScoreLive = true;
				if (!oneUpExtraIcon.activeInHierarchy)
				{
					oneUpExtraIcon.SetActive(true);
				}
				else if (oneUpExtraIcon.activeInHierarchy)
				{
					oneUpExtraIcon.SetActive(false);
					if (!oneUpExtraIcon.activeInHierarchy)
					{
						oneUpExtraIcon.SetActive(true);
					}
				}

				gameObject.GetComponent<AudioSource>().PlayOneShot(powerUpSFX);
				PlayerLivesCount();
				if (gameFinished)
				{
					Data_Settings.playerLivesSaved = playerLives;
				}
				if (playerLives >= 4 && !tutorial && !Data_Settings.kidsMode)
				{
					SteamUserStats.SetAchievement("RAVVA_ACH_6");
					SteamUserStats.StoreStats();
				}
				if (playerLives >= 4 && !tutorial && Data_Settings.masterMode)
				{
					SteamUserStats.SetAchievement("RAVVA_ACH_12");
					SteamUserStats.StoreStats();
				}
			}
		}
	}

	void PlayerDeath()
	{
		playerImmunityShiny.SetActive(false);
		// Velocity is zeroed first so the knockback impulse is the same every time. Facing right
		// (reverseSprite false) pushes the body left, and the reverse when facing left. The
		// respawn decision follows 2 seconds later.
		if (!reverseSprite)
		{
			gameObject.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-0.5f, 1.2f), ForceMode2D.Impulse);
			Invoke("PlayerRespawn", 2.0f);
		}
		else if (reverseSprite)
		{
			gameObject.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0.5f, 1.2f), ForceMode2D.Impulse);
			Invoke("PlayerRespawn", 2.0f);
		}
	}
	void PlayerRespawn()
	{
		// 0 still counts as a life in hand. For example, dying with 0 lives respawns the player
		// and drops lives to -1, which hides every icon, and the next death with -1 leads to game
		// over.
		if (playerLives >= 0)
		{
			StopAllCoroutines();
			gameObject.GetComponent<Animator>().SetBool("Running", false);
			gameObject.GetComponent<Animator>().SetBool("Jump", true);
			gameObject.GetComponent<Animator>().SetBool("Damaged", false);
			gameObject.GetComponent<Animator>().SetBool("Dead", false);
			gameObject.GetComponent<Animator>().SetBool("Finish", false);
			playerDead = false;
			damageReceive = false;
			canReceiveDamage = false;
			// Kids mode never uses up a life, so the game-over branch cannot be reached there.
			if (!Data_Settings.kidsMode)
			{
				playerLives -= 1;
			}
			// Respawning drops the combat power-up and refreshes the orb HUD on Player_Combat.
			gameObject.GetComponent<Player_Combat>().powerUpPlus = false;
			gameObject.GetComponent<Player_Combat>().Invoke("HUDOrbFunction", 0);
			PlayerLivesCount();

			timerCheck.GetComponent<Timer_Controller>().Invoke("TimerCheck", 0);
			// Resets the countdown to 300 and clears the low-time state. The body is not moved,
			// and it only gets an upward bounce.
			timerCheck.GetComponent<Timer_Controller>().timerDown = 300;
			timerCheck.GetComponent<TextMesh>().color = Color.white;
			timerCheck.GetComponent<Timer_Controller>().timerLow = false;

			gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1.5f), ForceMode2D.Impulse);
			// canReceiveDamage stays false until ImuneBlink finishes.
			StartCoroutine(ImuneBlink());
		}
		else
		{
			// Game over hides the player and shows the game over icon on the HUD layer, then fades
			// after 5 seconds.
			gameObject.SetActive(false);
			gameOver = true;
			gameOverIcon.SetActive(true);
			gameOverIcon.GetComponent<MeshRenderer>().sortingLayerName = "HUD";
			gameOverIcon.GetComponent<MeshRenderer>().sortingOrder = 7;
			Invoke("FadeLoad", 5f);
		}
	}
	void FadeLoad()
	{
		fade.GetComponent<Animator>().SetBool("Out", true);
	}

	void PlayerImmunity()
	{
		// Does nothing while a shield is already showing, so a second pickup does not restart the
		// 7-second timer. Any running blink is stopped and replaced by the shield.
		if (!playerImmunityShiny.activeInHierarchy)
		{
			StopAllCoroutines();
			GetComponent<SpriteRenderer>().enabled = true;
			canReceiveDamage = false;
			gameObject.GetComponent<AudioSource>().PlayOneShot(powerUpSFX);
			playerImmunityShiny.SetActive(true);
			StartCoroutine(ImuneShield());
		}
	}

	void Player1UP()
	{
		// Master mode never grants lives from this call, and lives are capped at 4. In either case
		// the pickup turns into 5000 points with a floating score object.
		if (!Data_Settings.masterMode)
		{
			if (playerLives <= 3)
			{
				playerLives += 1;
				if (!oneUpExtraIcon.activeInHierarchy)
				{
					oneUpExtraIcon.SetActive(true);
				}
				else if (oneUpExtraIcon.activeInHierarchy)
				{
					oneUpExtraIcon.SetActive(false);
					if (!oneUpExtraIcon.activeInHierarchy)
					{
						oneUpExtraIcon.SetActive(true);
					}
				}
				gameObject.GetComponent<AudioSource>().PlayOneShot(powerUpSFX);
				if (playerLives >= 4 && !tutorial && !Data_Settings.kidsMode)
				{
					SteamUserStats.SetAchievement("RAVVA_ACH_6");
					SteamUserStats.StoreStats();
				}
				PlayerLivesCount();
			}
			else if (playerLives >= 4)
			{
				Score_Controller.currentScoreTotal += 5000;
				Score_Controller.updateScore = true;
				gameObject.GetComponent<AudioSource>().PlayOneShot(oneUpScoreSFX);
				Instantiate(OneUpScore, gameObject.transform.position, OneUpScore.transform.rotation);
			}
		}
		else if (Data_Settings.masterMode)
		{
			Score_Controller.currentScoreTotal += 5000;
			Score_Controller.updateScore = true;
			gameObject.GetComponent<AudioSource>().PlayOneShot(oneUpScoreSFX);
			Instantiate(OneUpScore, gameObject.transform.position, OneUpScore.transform.rotation);
		}
	}

	void BulletPlusSFX()
	{
		gameObject.GetComponent<AudioSource>().PlayOneShot(powerUpSFX);
	}

	void Jump()
	{
		// This uses the probe flags left from the previous frame, because they are updated further
		// down.
		if (leftRay || centerRay || rightRay)
		{
			canJump = true;
			onAir = false;
		}
		else if (!leftRay && !centerRay && !rightRay)
		{
			canJump = false;
			onAir = true;
		}

		// Diagonal probes point outward and down from each side. They are cast only while that
		// side has no wall, and otherwise keep their last value.
		if (leftRayOn)
		{
			Debug.DrawRay(new Vector2(gameObject.transform.position.x - 0.065f, gameObject.transform.position.y - 0.05f), new Vector2(-0.02f, -0.05f), Color.red);
			if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x - 0.065f, gameObject.transform.position.y - 0.05f), new Vector2(-0.02f, -0.05f), 0.05f, rayLayerMask))
			{
				leftRay = true;
				if (!leftRayOn)
				{
					leftRay = false;
				}
			}
			else
			{
				leftRay = false;
			}
		}

		Debug.DrawRay(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - 0.05f), new Vector2(0, -0.05f), Color.red);
		// A straight-down probe under the centre. Raycast normalizes the direction, so the 0.05
		// distance argument sets the reach.
		if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - 0.05f), new Vector2(0, -0.05f), 0.05f, rayLayerMask))
		{
			centerRay = true;
		}
		else
		{
			centerRay = false;
		}

		if (rightRayOn)
		{
			Debug.DrawRay(new Vector2(gameObject.transform.position.x + 0.065f, gameObject.transform.position.y - 0.05f), new Vector2(0.02f, -0.05f), Color.red);
			if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x + 0.065f, gameObject.transform.position.y - 0.05f), new Vector2(+0.02f, -0.05f), 0.05f, rayLayerMask))
			{
				rightRay = true;
				if (!rightRayOn)
				{
					rightRay = false;
				}
			}
			else
			{
				rightRay = false;
			}
		}

		Debug.DrawRay(new Vector2(gameObject.transform.position.x - 0.055f, gameObject.transform.position.y - 0.05f), new Vector2(0, -0.05f), Color.green);
		Debug.DrawRay(new Vector2(gameObject.transform.position.x + 0.055f, gameObject.transform.position.y - 0.05f), new Vector2(0, -0.05f), Color.green);
		// Two vertical probes at ±0.055 have the final say on onAir and the Jump animation flag. A
		// jump needs both this and canJump from the three probes.
		if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x - 0.055f, gameObject.transform.position.y - 0.05f), new Vector2(0, -0.05f), 0.05f, rayLayerMask) ||
			Physics2D.Raycast(new Vector2(gameObject.transform.position.x + 0.055f, gameObject.transform.position.y - 0.05f), new Vector2(0, -0.05f), 0.05f, rayLayerMask))
		{
			onAir = false;
			gameObject.GetComponent<Animator>().SetBool("Jump", false);
		}
		else
		{
			onAir = true;
			gameObject.GetComponent<Animator>().SetBool("Jump", true);
		}
		
		// Either jump button works. Velocity is zeroed before the impulse so the jump height does
		// not depend on any fall in progress.
		if (Input.GetButtonDown("Jump") && canJump == true && onAir == false && delayJump == false && !gamePaused ||
			Input.GetButtonDown("(Alt)Jump") && canJump == true && onAir == false && delayJump == false && !gamePaused)
		{
			canJump = false;
			onAir = true;
			delayJump = true;
			gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
			gameObject.GetComponent<Animator>().SetBool("Jump", true);
			gameObject.GetComponent<AudioSource>().PlayOneShot(jumpSFX);
			gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, jumpForce), ForceMode2D.Impulse);
			Invoke("JumpDelay", 0.3f);
		}
	}
	void JumpDelay()
	{
		delayJump = false;
	}

	void PlayerExtraJump()
	{
		// A forced jump from an Extra_Jump tile. It follows the same steps as a normal jump, with
		// 0.25 added to the impulse and no ground check. The trigger plays its sound.
		canJump = false;
		onAir = true;
		delayJump = true;
		gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
		gameObject.GetComponent<Animator>().SetBool("Jump", true);
		gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, jumpForce + 0.25f), ForceMode2D.Impulse);
		Invoke("JumpDelay", 0.3f);
	}

	void PlayerShadow()
	{
		// Turns on the first inactive shadow in order 0, 1, 2. Once all three are active, the call
		// does nothing.
		if (!playerShadow[0].activeInHierarchy)
		{
			playerShadow[0].SetActive(true);
		}
		else if (!playerShadow[1].activeInHierarchy && playerShadow[0].activeInHierarchy)
		{
			playerShadow[1].SetActive(true);
		}
		else if (!playerShadow[2].activeInHierarchy && playerShadow[0].activeInHierarchy && playerShadow[1].activeInHierarchy)
		{
			playerShadow[2].SetActive(true);
		}
	}

	void ColliderShrink()
	{
		// Toggles the collider width between 0.1 and 0.09. The exact float comparison means any
		// other width is left as it is.
		if (gameObject.GetComponent<BoxCollider2D>().size.x == 0.1f)
		{
			gameObject.GetComponent<BoxCollider2D>().size = new Vector2(0.09f, gameObject.GetComponent<BoxCollider2D>().size.y);
		}
		else if (gameObject.GetComponent<BoxCollider2D>().size.x == 0.09f)
		{
			gameObject.GetComponent<BoxCollider2D>().size = new Vector2(0.1f, gameObject.GetComponent<BoxCollider2D>().size.y);
		}
	}

	void Movements()
	{
		// While airborne with only one diagonal probe touching a ledge and both sides clear of
		// walls, the body slides 0.001 per frame away from that ledge's side.
		if (canLeft && leftRay && leftRayOn && !centerRay && !rightRay && rightRayOn && onAir)
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x + 0.001f, gameObject.transform.position.y, gameObject.transform.position.z);
		}
		else if (canRight && !leftRay && leftRayOn && !centerRay && rightRay && rightRayOn && onAir)
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x - 0.001f, gameObject.transform.position.y, gameObject.transform.position.z);
		}

		Debug.DrawRay(new Vector2(gameObject.transform.position.x - 0.07f, gameObject.transform.position.y + 0.02f), new Vector2(-0.021f, 0), Color.blue);
		Debug.DrawRay(new Vector2(gameObject.transform.position.x - 0.07f, gameObject.transform.position.y - 0.07f), new Vector2(-0.021f, 0), Color.blue);
		// Wall probes are two horizontal rays 0.021 long, one at head height (+0.02) and one at
		// foot height (-0.07), starting 0.07 to each side.
		if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x - 0.07f, gameObject.transform.position.y + 0.02f), new Vector2(-0.021f, 0), 0.021f, rayLayerMask) ||
			Physics2D.Raycast(new Vector2(gameObject.transform.position.x - 0.07f, gameObject.transform.position.y - 0.07f), new Vector2(-0.021f, 0), 0.021f, rayLayerMask))
		{
			canLeft = false;
			leftRayOn = false;
		}
		else
		{
			canLeft = true;
			leftRayOn = true;
		}

		Debug.DrawRay(new Vector2(gameObject.transform.position.x + 0.07f, gameObject.transform.position.y + 0.02f), new Vector2(+0.021f, 0), Color.blue);
		Debug.DrawRay(new Vector2(gameObject.transform.position.x + 0.07f, gameObject.transform.position.y - 0.07f), new Vector2(+0.021f, 0), Color.blue);
		if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x + 0.07f, gameObject.transform.position.y + 0.02f), new Vector2(+0.021f, 0), 0.021f, rayLayerMask) ||
			Physics2D.Raycast(new Vector2(gameObject.transform.position.x + 0.07f, gameObject.transform.position.y - 0.07f), new Vector2(+0.021f, 0), 0.021f, rayLayerMask))
		{
			canRight = false;
			rightRayOn = false;
		}
		else
		{
			canRight = true;
			rightRayOn = true;
		}

		if (canWalk == true)
		{
			// Left Movement
			if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A) || Input.GetAxis("Horizontal") < 0 || Input.GetAxis("Horizontal(D)") < 0)
			{
				gameObject.GetComponent<Animator>().SetBool("Running", true);

				reverseSprite = true;
				gameObject.transform.rotation = new Quaternion(0, 0, 0, 0);
				if (canLeft)
				{
					// The step is playerSpeed × smoothDeltaTime, so speed is in units per second.
					// At 1 unit per second and 0.016 s per frame, that is 0.016 per frame.
					gameObject.transform.position = new Vector3(gameObject.transform.position.x - playerSpeed * Time.smoothDeltaTime,
						gameObject.transform.position.y, gameObject.transform.position.z);
				}
			}

			// Right Movement
			else if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D) || Input.GetAxis("Horizontal") > 0 || Input.GetAxis("Horizontal(D)") > 0)
			{
				gameObject.GetComponent<Animator>().SetBool("Running", true);

				reverseSprite = false;
				gameObject.transform.rotation = new Quaternion(0, 180, 0, 0);
				if (canRight)
				{
					gameObject.transform.position = new Vector3(gameObject.transform.position.x + playerSpeed * Time.smoothDeltaTime,
						gameObject.transform.position.y, gameObject.transform.position.z);
				}
			}

			// Legs Stopping
			else if (((Input.GetAxis("Horizontal") > -0.3f) && (Input.GetAxis("Horizontal") < 0.3f)) || Input.GetAxis("Horizontal(D)") == 0)
			{
				gameObject.GetComponent<Animator>().SetBool("Running", false);
			}
		}
	}

	void PlayerLivesCount()
	{
		//Player Lives
		if (playerLives <= -1)
		{
			playerLivesIcons[0].SetActive(false);
			playerLivesIcons[1].SetActive(false);
			playerLivesIcons[2].SetActive(false);
			playerLivesIcons[3].SetActive(false);
			playerLivesIcons[4].SetActive(false);
		}
		else if (playerLives == 0)
		{
			playerLivesIcons[0].SetActive(true);
			playerLivesIcons[1].SetActive(false);
			playerLivesIcons[2].SetActive(false);
			playerLivesIcons[3].SetActive(false);
			playerLivesIcons[4].SetActive(false);
		}
		else if (playerLives == 1)
		{
			playerLivesIcons[0].SetActive(true);
			playerLivesIcons[1].SetActive(true);
			playerLivesIcons[2].SetActive(false);
			playerLivesIcons[3].SetActive(false);
			playerLivesIcons[4].SetActive(false);
		}
		else if (playerLives == 2)
		{
			playerLivesIcons[0].SetActive(true);
			playerLivesIcons[1].SetActive(true);
			playerLivesIcons[2].SetActive(true);
			playerLivesIcons[3].SetActive(false);
			playerLivesIcons[4].SetActive(false);
		}
		else if (playerLives == 3)
		{
			playerLivesIcons[0].SetActive(true);
			playerLivesIcons[1].SetActive(true);
			playerLivesIcons[2].SetActive(true);
			playerLivesIcons[3].SetActive(true);
			playerLivesIcons[4].SetActive(false);
		}
		else if (playerLives >= 4)
		{
			playerLivesIcons[0].SetActive(true);
			playerLivesIcons[1].SetActive(true);
			playerLivesIcons[2].SetActive(true);
			playerLivesIcons[3].SetActive(true);
			playerLivesIcons[4].SetActive(true);
		}
	}

	IEnumerator ImuneBlink()
	{
		// 83 cycles of 0.03 s off and 0.03 s on give about 4.98 seconds of blinking. Damage comes
		// back only if the stage is not finished by then.
		for (int blink = 0; blink < 83; blink++)
		{
			yield return new WaitForSeconds(0.03f);
			GetComponent<SpriteRenderer>().enabled = false;
			yield return new WaitForSeconds(0.03f);
			GetComponent<SpriteRenderer>().enabled = true;
		}
		if (playerImmunityShiny.activeInHierarchy)
		{
			playerImmunityShiny.SetActive(false);
		}
		if (!gameFinished)
		{
			canReceiveDamage = true;
		}
	}

	IEnumerator ImuneShield()
	{
		// The shield lasts 7 seconds. Damage is re-enabled at the end unless the stage has
		// finished.
		yield return new WaitForSeconds(7);
		if (playerImmunityShiny.activeInHierarchy)
		{
			playerImmunityShiny.SetActive(false);
		}
		if (!gameFinished)
		{
			canReceiveDamage = true;
		}
	}

	void OnTriggerStay2D(Collider2D obj)
	{
		// OnTriggerStay2D fires on every physics step while overlapping, so the canReceiveDamage,
		// playerDead and gameFinished guards keep each contact from firing more than once. Spikes
		// only raise damageReceive, and the death itself is handled in Update.
		if (obj.gameObject.CompareTag("Spikes") && canReceiveDamage && !playerDead && gameStarted && !gameFinished)
		{
			damageReceive = true;
			gameObject.GetComponent<AudioSource>().PlayOneShot(deadSFX);
			gameObject.GetComponent<Animator>().SetBool("Running", false);
			gameObject.GetComponent<Animator>().SetBool("Jump", false);
			gameObject.GetComponent<Animator>().SetBool("Damaged", true);
			gameObject.GetComponent<Animator>().SetBool("Dead", false);
			gameObject.GetComponent<Animator>().SetBool("Finish", false);
		}

		if (obj.gameObject.CompareTag("Exit") && !playerDead && gameStarted && !gameFinished)
		{
			// Every exit resets the active orb to 0 and refreshes the HUD before finishing. The
			// secret exits also set a flag on Fade_Controller.
			gameObject.GetComponent<Player_Combat>().orbActive = 0;
			gameObject.GetComponent<Player_Combat>().Invoke("PlayerOrbSelected", 0);
			gameObject.GetComponent<Player_Combat>().Invoke("HUDOrbFunction", 0);
			gameFinished = true;
			GameFinished();
		}

		if (obj.gameObject.CompareTag("Secret_Exit") && !playerDead && gameStarted && !gameFinished)
		{
			fade.GetComponent<Fade_Controller>().secretExitDevsHut = true;
			gameObject.GetComponent<Player_Combat>().orbActive = 0;
			gameObject.GetComponent<Player_Combat>().Invoke("PlayerOrbSelected", 0);
			gameObject.GetComponent<Player_Combat>().Invoke("HUDOrbFunction", 0);
			gameFinished = true;
			GameFinished();
		}

		if (obj.gameObject.CompareTag("Secret_Exit_2") && !playerDead && gameStarted && !gameFinished)
		{
			fade.GetComponent<Fade_Controller>().secretExitEnding = true;
			gameObject.GetComponent<Player_Combat>().orbActive = 0;
			gameObject.GetComponent<Player_Combat>().Invoke("PlayerOrbSelected", 0);
			gameObject.GetComponent<Player_Combat>().Invoke("HUDOrbFunction", 0);
			gameFinished = true;
			GameFinished();
			// The bonus runs one second later. Because the finish block runs in the next Update,
			// the doubling covers the timer bonus already added.
			Invoke("SecretEndingMasterBonus", 1);
		}

		if (obj.gameObject.CompareTag("Extra_Jump") && !playerDead && gameStarted && !gameFinished)
		{
			PlayerExtraJump();
			gameObject.GetComponent<AudioSource>().PlayOneShot(cloudExplosionSFX);
			// The tile is hidden through a zero-delay Invoke, so the overlap may fire again before
			// it disappears.
			obj.gameObject.GetComponent<Extra_Jump>().Invoke("HideTile", 0);
		}

		// The Red_Zone check has no state guard and loads the title screen at once.
		if (obj.gameObject.CompareTag("Red_Zone"))
		{
			SceneManager.LoadScene("Title_Screen");
		}
	}

	void SecretEndingMasterBonus()
	{
		if (Data_Settings.masterMode)
		{
			// Master mode doubles the total score. For example, 120000 becomes 240000.
			Score_Controller.currentScoreTotal += Score_Controller.currentScoreTotal;
			Score_Controller.updateScore = true;
		}
	}
}
