using System.Linq;
using UnityEngine;
using Xunit;

public class MonsterTests : Stage
{
	// A monster as its prefab holds it: body, hit box, and a damage box that hurts the player like spikes.
	T Monster<T>(string name, float x, float y, float w = 0.14f, float h = 0.2f) where T : MonoBehaviour, new()
	{
		var monster = Make(name, x, y);
		monster.AddComponent<SpriteRenderer>();
		monster.AddComponent<Animator>();
		monster.AddComponent<AudioSource>();
		monster.AddComponent<Rigidbody2D>();
		Box(monster, w, h);
		Box(monster, w, h, true);
		var damage = Make(name + "Damage", x, y, "Spikes", monster);
		Box(damage, w * 0.8f, h * 0.8f, true);
		var script = monster.AddComponent<T>();
		foreach (var box in new[] { "damageBox", "attackBox" })
			if (typeof(T).GetField(box)?.FieldType == typeof(GameObject))
				Set(script, box, damage);
		if (typeof(T).GetField("monsterWall") != null)
			Set(script, "monsterWall", (LayerMask)(1 << Ground));
		return script;
	}

	Crawler Crawler(float x, GameObject parent = null, bool active = true)
	{
		var crawler = Monster<Crawler>("Crawler", x, 0.1f);
		crawler.transform.parent = parent?.transform;
		if (!active)
			crawler.gameObject.SetActive(false);
		(crawler.mainHealth, crawler.monsterSpeed) = (3, 0.3f);
		crawler.slowFreeze = Make("SlowFreeze", parent: crawler.gameObject);
		crawler.slowFreeze.AddComponent<SpriteRenderer>();
		crawler.scoreUp100 = EngineHost.Prefab("ScoreUp100");
		return crawler;
	}

	[Fact]
	public void CrawlerWalksTurnsAtWallsIsSlowedByBlueAndDiesForAHundred()
	{
		BuildStage();
		Make("Treasures");
		Floor(1, 0.5f, 0.2f, 1);
		Floor(4, 0.5f, 0.2f, 1);
		var crawler = Crawler(2.45f);
		Play();
		float start = crawler.transform.position.x;
		EngineHost.Run(0.5f);
		Assert.Equal(0.1f, crawler.transform.position.y, 2);
		Assert.Equal(0.15f, System.Math.Abs(crawler.transform.position.x - start), 2);
		float turned = crawler.transform.rotation.y;
		EngineHost.Run(4f);
		Assert.NotEqual(turned, crawler.transform.rotation.y);
		Assert.InRange(crawler.transform.position.x, 1.1f, 3.9f);

		Hit(crawler.gameObject, "P_Normal");
		Assert.Equal(2, crawler.health);
		EngineHost.Run(0.05f);
		Assert.Equal(Color.white, crawler.GetComponent<SpriteRenderer>().color);
		Hit(crawler.gameObject, "P_Blue");
		Assert.Equal((0.1f, 0.5f), (crawler.monsterSpeed, crawler.GetComponent<Animator>().speed));
		Assert.True(crawler.slowFreeze.activeSelf);
		EngineHost.Run(5.5f);
		Assert.Equal(0.3f, crawler.monsterSpeed);
		Hit(crawler.gameObject, "P_Plus");
		Assert.True(crawler.GetComponent<Animator>().GetBool("Dead"));
		Assert.Equal(100, Score_Controller.currentScoreTotal);
		crawler.SendMessage("ScoreUp");
		Assert.Equal(GameObject.Find("Treasures").transform, GameObject.Find("ScoreUp100(Clone)").transform.parent);
		Hit(crawler.gameObject, "P_Plus");
		Assert.Equal(100, Score_Controller.currentScoreTotal);
	}

	[Fact]
	public void ChaserRagesLeapsAtThePlayerFleesABombAndDiesToShots()
	{
		BuildStage();
		var chaser = Monster<Chaser>("Chaser", 1.4f, 0.1f, 0.2f, 0.2f);
		(chaser.player, chaser.health, chaser.monsterSpeed, chaser.monsterJumpForce, chaser.reverse) = (player, 2, 0.1f, 1.5f, true);
		chaser.jumpAttackSFX = Clip("jumpAttack");
		var fear = Make("Fear", 1.4f, 0.1f, parent: chaser.gameObject);
		Box(fear, 0.6f, 0.6f, true);
		fear.AddComponent<Fear_Status>().chaserScript = chaser;
		Play();
		Assert.True(chaser.rageModePoint);
		Assert.False(chaser.rageMode);
		EngineHost.Run(1.1f);
		Assert.True(chaser.rageMode);
		EngineHost.Run(1f);
		Assert.Contains(chaser.jumpAttackSFX, chaser.GetComponent<AudioSource>().played);
		Assert.True(chaser.transform.position.x < 1.2f);

		Hit(fear, "G_Bomb_Explosion", 0.3f, 0.3f);
		Assert.True(chaser.health <= 0 || chaser.reverse == chaser.transform.position.x < player.transform.position.x);
		chaser.health = 2;
		EngineHost.Run(0.1f);
		Hit(chaser.gameObject, "P_Normal");
		EngineHost.Run(0.1f);
		Hit(chaser.gameObject, "P_Normal");
		Assert.True(chaser.monsterDead);
		Assert.Equal(1000, Score_Controller.currentScoreTotal);
	}

	[Fact]
	public void SuperChaserStaysEnragedBlinksBeforeJumpingAndShowsTheCrystal()
	{
		BuildStage();
		var chaser = Monster<Super_Chaser>("SuperChaser", 1.3f, 0.1f, 0.2f, 0.2f);
		(chaser.player, chaser.health, chaser.monsterJumpFowardForce) = (player, 3, 0.5f);
		chaser.finishCrystal = Make("Crystal", 3, 0.2f);
		chaser.jumpAttackSFX = Clip("jumpAttack");
		Play();
		Assert.False(chaser.finishCrystal.activeSelf);
		Assert.True(chaser.rageMode);
		for (int i = 0; i < 300 && !chaser.jumpSign; i++)
			EngineHost.Frame();
		Assert.True(chaser.jumpSign);
		Assert.False(chaser.GetComponent<SpriteRenderer>().enabled);
		EngineHost.Run(1f);
		Assert.Contains(chaser.jumpAttackSFX, chaser.GetComponent<AudioSource>().played);
		EngineHost.Run(10f);
		Assert.True(chaser.rageMode);
		chaser.health = 0;
		EngineHost.Frame();
		Assert.Equal(10000, Score_Controller.currentScoreTotal);
		chaser.SendMessage("SetOff");
		Assert.True(chaser.finishCrystal.activeSelf);
	}

	[Fact]
	public void FattyAttacksEveryThreeSecondsWhileThePlayerIsInItsAreaThrowingFireballs()
	{
		BuildStage();
		var fatty = Monster<Fatty>("Fatty", 1, 0.15f, 0.3f, 0.3f);
		fatty.player = player;
		fatty.attackArea = Make("FattyArea", 1, 0.5f, parent: fatty.gameObject);
		Box(fatty.attackArea, 2.4f, 1, true);
		fatty.attackArea.AddComponent<Fatty_Area>().fatty = fatty.gameObject;
		fatty.fireBall = Make("Fireball", 1, 0.2f, parent: fatty.gameObject, active: false);
		fatty.fireBall.AddComponent<Rigidbody2D>().gravityScale = 0.5f;
		fatty.fireBall.AddComponent<AudioSource>();
		Box(fatty.fireBall, 0.05f, 0.05f, true);
		var fireball = fatty.fireBall.AddComponent<Fatty_Fireball>();
		(fireball.player, fireball.fatty, fireball.fireballSpot, fireball.fireballSFX) = (player, fatty.gameObject, Make("FireballSpot", 0.9f, 0.25f, parent: fatty.gameObject).transform, Clip("fireball"));
		Play();
		var animator = fatty.GetComponent<Animator>();
		Assert.True(animator.GetBool("Atk"));
		animator.ResetTrigger("Atk");
		fatty.SendMessage("SpriteRotation");
		fatty.SendMessage("FireballSpawn");
		Assert.True(fatty.inverse);
		Assert.Null(fatty.fireBall.transform.parent);
		Assert.True(fatty.fireBall.GetComponent<Rigidbody2D>().velocity.x < 0);
		EngineHost.Run(2.9f);
		Assert.False(animator.GetBool("Atk"));
		Assert.True(fatty.fireBall.activeSelf);
		EngineHost.Run(0.2f);
		Assert.False(fatty.fireBall.activeSelf);
		Assert.Equal(fatty.transform, fatty.fireBall.transform.parent);
		Assert.True(animator.GetBool("Atk"));
		animator.ResetTrigger("Atk");
		fatty.SendMessage("FireballSpawn");
		fatty.fireBall.SendMessage("OnBecameInvisible");
		EngineHost.Frame();
		Assert.False(fatty.fireBall.activeSelf);

		EngineHost.HoldKey(KeyCode.LeftArrow, true);
		EngineHost.Run(1.5f);
		Assert.False(fatty.canAttack);
		EngineHost.Run(3f);
		Assert.False(animator.GetBool("Atk"));
	}
}
