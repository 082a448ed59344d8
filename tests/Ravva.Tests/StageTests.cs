/*
 * Exercises stage play through the Stage test base: each test builds a stage, sets static game
 * state such as Data_Settings, Player_Controller and Score_Controller fields, then drives frames
 * and input through EngineHost and checks objects, HUD text and saved data. Stage flow is partly
 * driven by sending messages such as StageReady, PlayerActive, CheckStageAchievements and
 * StatusFinishCheck by hand, in the order the tests use them. Several tests call BuildStage again
 * partway through to start a second case from a rebuilt stage.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests : Stage
{
	/// <summary>
	/// Snapshot of which life icons are active, in icon order. The icon count runs one ahead of
	/// playerLives: two lives light three icons, one life lights two.
	/// </summary>
	bool[] Lives => controller.playerLivesIcons.Select(l => l.activeSelf).ToArray();

	[Fact]
	public void StageStartShowsReadyThenThePlayerWithItsLivesAndTheHudInTheChosenLanguage()
	{
		BuildStage();
		// Set before Open, so the HUD checked after the first frame shows the portuguese keys for
		// both the timer and the stage label.
		Data_Settings.languageSet = 1;
		Open();
		EngineHost.Frame();
		Assert.Equal(("portuguese0", "portuguese9 1-1"), (hud.timer.text, hud.stage.text));
		// Stage start is driven by hand here. StageReady shows the ready sign while the player is
		// still hidden, then PlayerActive swaps the two.
		fade.SendMessage("StageReady");
		Assert.True(ready.activeSelf);
		Assert.False(player.activeSelf);
		ready.SendMessage("PlayerActive");
		EngineHost.Frame();
		Assert.True(player.activeSelf);
		Assert.False(ready.activeSelf);
		Assert.Equal(new[] { true, true, true, false, false }, Lives);
		Assert.Equal("perfectBonusText1", controller.perfectBonus);
		// gameStarted is static and stays false until the player gets GameStarted, which also
		// makes its body non-kinematic.
		Assert.False(Player_Controller.gameStarted);
		player.SendMessage("GameStarted");
		Assert.True(Player_Controller.gameStarted);
		Assert.False(player.GetComponent<Rigidbody2D>().isKinematic);
	}

	[Fact]
	public void TutorialPlayerHasFourLives()
	{
		BuildStage(tutorial: true);
		Play();
		// All five icons are lit: four lives plus the current one, by the same offset that Lives
		// shows.
		Assert.All(controller.playerLivesIcons, l => Assert.True(l.activeSelf));
	}

	[Fact]
	public void PlayerRunsTurnsStopsAtWallsAndJumpsOnlyFromTheGround()
	{
		BuildStage();
		// A Wall-tagged block to the right is what stops the run at x between 0.40 and 0.46.
		Floor(0.6f, 0.1f, 0.2f, 0.4f, "Wall");
		Play();
		float x = player.transform.position.x;
		// 0.08 is the resting height on the floor. It is checked again after the jump to confirm
		// the player has landed.
		Assert.Equal(0.08f, player.transform.position.y, 3);
		EngineHost.HoldKey(KeyCode.RightArrow, true);
		EngineHost.Run(0.2f);
		Assert.InRange(player.transform.position.x, x + 0.2f, x + 0.25f);
		// Facing right shows as rotation 180. Pushing the Horizontal(D) axis to -1 then sets
		// reverseSprite.
		Assert.Equal(180, player.transform.rotation.y);
		Assert.True(player.GetComponent<Animator>().GetBool("Running"));
		EngineHost.Run(1f);
		Assert.InRange(player.transform.position.x, 0.40f, 0.46f);
		EngineHost.HoldKey(KeyCode.RightArrow, false);
		EngineHost.SetAxis("Horizontal(D)", -1);
		EngineHost.Run(0.1f);
		Assert.True(controller.reverseSprite);
		EngineHost.SetAxis("Horizontal(D)", 0);
		EngineHost.Frame();
		Assert.False(player.GetComponent<Animator>().GetBool("Running"));

		// A ground jump gives upward velocity over 1.5 and one jump sound. The Alt jump 0.1 s
		// later, while still airborne, adds neither. After landing the Alt button does jump, for
		// two sounds in all.
		EngineHost.Press("Jump");
		EngineHost.Frame();
		Assert.True(player.GetComponent<Rigidbody2D>().velocity.y > 1.5f);
		Assert.Contains(controller.jumpSFX, player.GetComponent<AudioSource>().played);
		EngineHost.Run(0.1f);
		EngineHost.Press("(Alt)Jump");
		EngineHost.Frame();
		Assert.True(player.GetComponent<Rigidbody2D>().velocity.y < 1.5f);
		Assert.Single(player.GetComponent<AudioSource>().played, controller.jumpSFX);
		EngineHost.Run(1f);
		Assert.Equal(0.08f, player.transform.position.y, 3);
		EngineHost.Press("(Alt)Jump");
		EngineHost.Frame();
		Assert.Equal(2, player.GetComponent<AudioSource>().played.Count(c => c == controller.jumpSFX));
	}

	[Fact]
	public void SpikesKillThePlayerWhoRespawnsWithOneLifeLessUntilGameOver()
	{
		BuildStage();
		Play();
		// Touching spikes kills at once and stops the timer. The spikes are destroyed so the
		// respawned player is not standing in them.
		var spikes = Touch("Spikes", 0.1f);
		Assert.True(Player_Controller.playerDead);
		Assert.False(timer.timeActive);
		Object.Destroy(spikes);
		// The life is taken between 1.9 s and 2.1 s after death. Respawn restarts the timer near
		// 300 and starts a damage-immune spell that has ended within 5.5 s.
		EngineHost.Run(1.9f);
		Assert.Equal(2, controller.playerLives);
		EngineHost.Run(0.2f);
		Assert.False(Player_Controller.playerDead);
		Assert.Equal(1, controller.playerLives);
		Assert.InRange(timer.timerDown, 299.5f, 300f);
		Assert.True(timer.timeActive);
		Assert.Equal(new[] { true, true, false, false, false }, Lives);
		Assert.False(controller.canReceiveDamage);
		EngineHost.Run(5.5f);
		Assert.True(controller.canReceiveDamage);

		// With playerLives at 0 a hit still respawns the player, leaving -1. Only the hit after
		// that is game over, which hides the player and shows the icon. The fade Out starts
		// between 4.8 s and 5.1 s later.
		controller.playerLives = 0;
		Player_Controller.damageReceive = true;
		EngineHost.Run(2.1f);
		Assert.Equal(-1, controller.playerLives);
		Player_Controller.damageReceive = true;
		EngineHost.Run(2.1f);
		Assert.True(Player_Controller.gameOver && controller.gameOverIcon.activeSelf);
		Assert.False(player.activeSelf);
		EngineHost.Run(4.8f);
		Assert.False(fade.GetComponent<Animator>().GetBool("Out"));
		EngineHost.Run(0.3f);
		Assert.True(fade.GetComponent<Animator>().GetBool("Out"));
	}

	[Fact]
	public void KidsModeLosesNoLife()
	{
		BuildStage();
		// With kidsMode set before Play, a hit that would cost a life leaves playerLives at 2.
		Data_Settings.kidsMode = true;
		Play();
		Player_Controller.damageReceive = true;
		EngineHost.Run(2.1f);
		Assert.Equal(2, controller.playerLives);
	}

	[Fact]
	public void SubmitPausesAndResumesTheGameAndTheCameraMusic()
	{
		BuildStage();
		Open();
		EngineHost.Frame();
		// Submit before Play leaves timeScale at 1, so pausing needs a running game.
		EngineHost.Press("Submit");
		EngineHost.Frame();
		Assert.Equal(1, Time.timeScale);
		Play();
		EngineHost.Press("Submit");
		EngineHost.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.False(camera.GetComponent<AudioSource>().isPlaying);
		// Captured while paused: a key held for 1 s moves neither the timer nor the player. Escape
		// resumes play and restarts the camera music.
		var (left, x) = (timer.timerDown, player.transform.position.x);
		EngineHost.HoldKey(KeyCode.RightArrow, true);
		EngineHost.Run(1f);
		Assert.Equal((left, x), (timer.timerDown, player.transform.position.x));
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.True(camera.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ExitAddsThePerfectTimeBonusSavesTheLivesAndTheFadeLoadsTheNextStage()
	{
		BuildStage();
		Play();
		// Worked bonus: 120.5 s left counts as 120 whole seconds, and 120 x 200 = 24000. Added to
		// the 1000 already scored, that gives 25000, shown seven digits wide as 0025000.
		timer.timerDown = 120.5f;
		Score_Controller.currentScoreTotal = 1000;
		Touch("Exit", 0.1f);
		Assert.Equal(25000, Score_Controller.currentScoreTotal);
		Assert.Equal("perfectBonusText0120 x 200 = 24000", controller.timerBonusIcon.GetComponent<TextMesh>().text);
		Assert.Equal("0025000", score.currentScore.GetComponent<TextMesh>().text);
		Assert.True(controller.stageCompleteIcon.activeSelf);
		// Remaining lives are saved at the exit, before the fade loads the next scene.
		Assert.Equal(2, Data_Settings.playerLivesSaved);
		EngineHost.Run(5f);
		Assert.True(fade.GetComponent<Animator>().GetBool("Out"));
		// Achievement 1 is granted only once fader.stage1 is set, so the first check leaves it
		// off.
		fade.SendMessage("CheckStageAchievements");
		Assert.False(Ach(1));
		fader.stage1 = true;
		fade.SendMessage("CheckStageAchievements");
		Assert.True(Ach(1));
		fade.SendMessage("StatusFinishCheck");
		EngineHost.Frame();
		Assert.Equal("Stage_1_2", Loaded);
		// Clearing stageSaved and reloading brings back 2, so the next stage was written to saved
		// data and not only held in memory.
		Data_Settings.stageSaved = 0;
		Data_Settings.Load();
		Assert.Equal(2, Data_Settings.stageSaved);
	}

	[Fact]
	public void DamagedPlayerGetsTheSmallBonusAndSecretExitsLeadToTheirStages()
	{
		BuildStage();
		Play();
		// Setting perfect to false marks a damaged run. The same 120.5 s left now ends at 6000
		// rather than with the 24000 bonus, and this exit saves stage 11.
		controller.perfect = false;
		timer.timerDown = 120.5f;
		Touch("Secret_Exit", 0.1f);
		Assert.Equal(6000, Score_Controller.currentScoreTotal);
		fade.SendMessage("StatusFinishCheck");
		EngineHost.Frame();
		Assert.Equal(11, Data_Settings.stageSaved);

		// The second case runs in master mode, starts at 1000 and also ends at 6000. Secret_Exit_2
		// loads its ending scene and sets stageSaved to -1.
		BuildStage();
		Data_Settings.masterMode = true;
		Score_Controller.currentScoreTotal = 1000;
		Play();
		timer.timerDown = 10.5f;
		Touch("Secret_Exit_2", 1.1f);
		Assert.Equal(6000, Score_Controller.currentScoreTotal);
		fade.SendMessage("StatusFinishCheck");
		EngineHost.Frame();
		Assert.Equal(("Stage_Secret_Ending_2", -1), (Loaded, Data_Settings.stageSaved));
	}

	[Fact]
	public void GameOverLoadsTheGameOverSceneOrTheTitleInMasterModeAndResetsTheRun()
	{
		BuildStage();
		Play();
		Score_Controller.currentScoreTotal = 5000;
		// gameOver is forced directly. The reset message zeroes the score and saves one life, and
		// neither achievement 0 nor 1 is granted.
		Player_Controller.gameOver = true;
		fade.SendMessage("CheckStageAchievements");
		fade.SendMessage("IfPlayerDieResetScoreLivesAndStuff");
		Assert.Equal((0, 1), (Score_Controller.currentScoreTotal, Data_Settings.playerLivesSaved));
		fade.SendMessage("StatusFinishCheck");
		EngineHost.Frame();
		Assert.Equal("Game_Over", Loaded);
		Assert.False(Ach(0) || Ach(1));

		// In master mode a game over goes to the title screen, not the Game_Over scene.
		BuildStage();
		Data_Settings.masterMode = true;
		Play();
		Player_Controller.gameOver = true;
		fade.SendMessage("StatusFinishCheck");
		EngineHost.Frame();
		Assert.Equal("Title_Screen", Loaded);

		BuildStage();
		Play();
		// Red_Zone needs no fade message: the title screen is already loaded within the 0.1 s
		// touch.
		Touch("Red_Zone", 0.1f);
		Assert.Equal("Title_Screen", Loaded);
	}

	[Fact]
	public void TimerCountsDownWhilePlayingWarnsAtSixtyAndKillsAtZero()
	{
		BuildStage();
		Open();
		// The timer does not count before Play: after 1 s open it still reads 500.
		EngineHost.Run(1f);
		Assert.Equal(500f, timer.timerDown);
		Play();
		Assert.Equal("499", timerObject.GetComponent<TextMesh>().text);
		// Near 60 s the timer is flagged low and turns yellow, and its renderer is off on this
		// frame.
		timer.timerDown = 60.91f;
		EngineHost.Frame();
		Assert.True(timer.timerLow);
		Assert.Equal(Color.yellow, timerObject.GetComponent<TextMesh>().color);
		Assert.False(timerObject.GetComponent<MeshRenderer>().enabled);
		// Counting past zero shows 000 in red and kills the player.
		timer.timerDown = 0.05f;
		EngineHost.Run(0.2f);
		Assert.Equal(("000", Color.red), (timerObject.GetComponent<TextMesh>().text, timerObject.GetComponent<TextMesh>().color));
		Assert.True(Player_Controller.playerDead);
	}

	[Fact]
	public void ScoreShowsSevenDigitsRaisesTheHighScoreAndGivesOneLifePerMilestone()
	{
		BuildStage();
		Play();
		// At 100000 one life is added (2 to 3), the extra life icon shows, and the high score
		// rises from 90000. On the next frame the score renderer is off.
		Score_Controller.currentScoreTotal = 100000;
		Score_Controller.updateScore = true;
		Data_Settings.highScoreSaved = 90000;
		EngineHost.Frame();
		Assert.Equal("0100000", score.currentScore.GetComponent<TextMesh>().text);
		Assert.Equal(100000, Data_Settings.highScoreSaved);
		Assert.Equal(3, controller.playerLives);
		Assert.True(controller.oneUpExtraIcon.activeSelf);
		EngineHost.Frame();
		Assert.False(score.currentScore.GetComponent<MeshRenderer>().enabled);
		// A second later there are still 3 lives, so the milestone pays once and not once per
		// frame.
		EngineHost.Run(1f);
		Assert.Equal(3, controller.playerLives);
		// At 250000 the next life and achievement 6 are given. At 500000 extraLive3 is set, but
		// lives stay at 4.
		Score_Controller.currentScoreTotal = 250000;
		EngineHost.Frame();
		Assert.Equal(4, controller.playerLives);
		Assert.True(Ach(6));
		Score_Controller.currentScoreTotal = 500000;
		EngineHost.Frame();
		Assert.Equal(4, controller.playerLives);
		Assert.True(Data_Settings.extraLive3);

		BuildStage();
		// Kids mode draws the score in gray.
		Data_Settings.kidsMode = true;
		Play();
		Assert.Equal(Color.gray, score.currentScore.GetComponent<TextMesh>().color);
	}

	[Fact]
	public void FrameRateDisplayAndEditorOnlySprites()
	{
		// No BuildStage: only the display and the marker are created.
		var display = Text("FPS");
		display.AddComponent<Frame_Rate_Display>();
		var marker = Make("Marker");
		marker.AddComponent<SpriteRenderer>();
		marker.AddComponent<SpriteRenderer_Off_OnPlay>();
		Open();
		// The text is the frame rate from the frame time: 0.01 s gives 100 in green and 0.05 s
		// gives 20 in red. The marker's sprite is already off after the first frame.
		EngineHost.Frame(0.01f);
		Assert.Equal(("100", Color.green), (display.GetComponent<TextMesh>().text, display.GetComponent<TextMesh>().color));
		Assert.False(marker.GetComponent<SpriteRenderer>().enabled);
		EngineHost.Frame(0.05f);
		Assert.Equal(("20", Color.red), (display.GetComponent<TextMesh>().text, display.GetComponent<TextMesh>().color));
	}
}
