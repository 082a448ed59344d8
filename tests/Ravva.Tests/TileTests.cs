/*
 * Checks the stage's tile behaviours: breakable and secret tiles, crumbling floor, moving
 * platforms, spikes, saws and jump clouds. The Tile helper builds each one from the same parts,
 * and each test then drives play through EngineHost. Damage is applied with Hit using a shot or
 * source name, and some steps are triggered by sending animation-event messages such as SetOff,
 * ExplosionCollider or ChangeTag by hand.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TileTests : Stage
{
	/// <summary>
	/// Places a named object at x, y with an Animator, AudioSource and SpriteRenderer, plus one
	/// BoxCollider2D per tuple. T is added last, so all of these already exist when the script is
	/// attached.
	/// </summary>
	GameObject Tile<T>(string name, float x, float y, params (float w, float h, bool trigger)[] boxes) where T : MonoBehaviour, new()
	{
		var tile = Make(name, x, y);
		tile.AddComponent<Animator>();
		tile.AddComponent<AudioSource>();
		tile.AddComponent<SpriteRenderer>();
		foreach (var (w, h, trigger) in boxes)
			Box(tile, w, h, trigger);
		tile.AddComponent<T>();
		return tile;
	}

	static BoxCollider2D[] Boxes(GameObject go) => go.GetComponents<BoxCollider2D>();

	[Fact]
	public void BreakableTilesBreakByTheirRules()
	{
		BuildStage();
		var plain = Tile<Breakable_Tile>("Plain", 1, 0.5f, (0.16f, 0.16f, false), (0.18f, 0.18f, true));
		var strong = Tile<Breakable_Tile>("Strong", 2, 0.5f, (0.16f, 0.16f, false), (0.18f, 0.18f, true));
		var plus = Tile<Breakable_Tile>("Plus", 3, 0.5f, (0.16f, 0.16f, false), (0.18f, 0.18f, true));
		// Each script gets its own colliders, which a break then disables.
		foreach (var tile in new[] { plain, strong, plus })
			tile.GetComponent<Breakable_Tile>().colliders = Boxes(tile);
		// Only plain and plus are default blocks. Strong stays false, so normal and plus shots
		// leave it untouched and only bomb explosions damage it.
		plain.GetComponent<Breakable_Tile>().defaultBlock = plus.GetComponent<Breakable_Tile>().defaultBlock = true;
		Play();
		// The first hit only cracks the tile. A second hit 0.1 s later breaks it and turns off
		// every collider, and SetOff then deactivates the object.
		Hit(plain, "P_Normal");
		Assert.True(plain.GetComponent<Animator>().GetBool("Crack"));
		Assert.False(plain.GetComponent<Animator>().GetBool("Break"));
		EngineHost.Run(0.1f);
		Hit(plain, "P_Normal");
		Assert.True(plain.GetComponent<Animator>().GetBool("Break"));
		Assert.All(Boxes(plain), b => Assert.False(b.enabled));
		plain.SendMessage("SetOff");
		Assert.False(plain.activeSelf);
		// A P_Plus shot breaks a default block outright, playing Break with no crack step.
		Hit(plus, "P_Plus");
		Assert.Equal("Break", plus.GetComponent<Animator>().playing);

		Hit(strong, "P_Normal");
		Hit(strong, "P_Plus");
		Assert.False(strong.GetComponent<Animator>().GetBool("Crack"));
		// Strong takes two bomb explosions 0.1 s apart, like plain takes two normal shots.
		Hit(strong, "G_Bomb_Explosion");
		Assert.False(strong.GetComponent<Animator>().GetBool("Break"));
		EngineHost.Run(0.1f);
		Hit(strong, "G_Bomb_Explosion");
		Assert.True(strong.GetComponent<Animator>().GetBool("Break"));
	}

	[Fact]
	public void SecretTilesBreakInAChainAndRevealTheirTreasure()
	{
		BuildStage();
		GameObject Secret(string name, float x)
		{
			// Three boxes: a solid one, a trigger of the same size and a wider 0.4 trigger. The
			// script receives all three, plus a treasure placed on the tile that stays hidden
			// until the break.
			var tile = Tile<Breakable_Tile_Secret>(name, x, 0.5f, (0.16f, 0.16f, false), (0.16f, 0.16f, true), (0.4f, 0.4f, true));
			var script = tile.GetComponent<Breakable_Tile_Secret>();
			(script.colliders, script.treasure) = (Boxes(tile), Make(name + "Treasure", x, 0.5f));
			return tile;
		}
		var first = Secret("First", 1);
		var second = Secret("Second", 1.16f);
		var far = Secret("Far", 2);
		Play();
		Assert.False(first.GetComponent<Breakable_Tile_Secret>().treasure.activeSelf);
		// Sonar only hides the sprite, while P_Red starts the break and retags the tile as Secret.
		Hit(first, "Sonar");
		Assert.False(first.GetComponent<SpriteRenderer>().enabled);
		Hit(first, "P_Red");
		Assert.Equal(("Break", "Secret"), (first.GetComponent<Animator>().playing, first.tag));
		// ExplosionCollider shows the treasure. The tile 0.16 away starts breaking too, while the
		// one a full unit away does not play anything.
		first.SendMessage("ExplosionCollider");
		EngineHost.Frame();
		Assert.True(first.GetComponent<Breakable_Tile_Secret>().treasure.activeSelf);
		Assert.Equal("Break", second.GetComponent<Animator>().playing);
		Assert.Null(far.GetComponent<Animator>().playing);
	}

	[Fact]
	public void FloorTileCracksUnderThePlayerAndBreaksLater()
	{
		BuildStage();
		// The floor tile's mask 1 << 9 selects layer 9, so it reacts only to the player moved onto
		// that layer.
		player.layer = 9;
		var tile = Tile<Breakable_Floor_Tile>("FloorTile", 0, -0.08f, (0.16f, 0.16f, false));
		tile.layer = Ground;
		tile.GetComponent<Breakable_Floor_Tile>().rayLayerMask = 1 << 9;
		var away = Tile<Breakable_Floor_Tile>("FarTile", 2, -0.08f, (0.16f, 0.16f, false));
		away.GetComponent<Breakable_Floor_Tile>().rayLayerMask = 1 << 9;
		Open();
		EngineHost.Frame();
		// Nothing cracks before Play. Once the player stands on the tile it cracks, while the tile
		// at x = 2 does not.
		Assert.False(tile.GetComponent<Breakable_Floor_Tile>().cracked);
		Play();
		Assert.True(tile.GetComponent<Animator>().GetBool("Crack"));
		Assert.False(away.GetComponent<Animator>().GetBool("Crack"));
		// The break comes between 0.4 s and 0.6 s after the crack.
		EngineHost.Run(0.4f);
		Assert.False(tile.GetComponent<Animator>().GetBool("Break"));
		EngineHost.Run(0.2f);
		Assert.True(tile.GetComponent<Animator>().GetBool("Break"));
	}

	[Fact]
	public void MovingTileCarriesThePlayerAndLetsGoWhenThePlayerLeaves()
	{
		BuildStage();
		var tile = Tile<Moving_Tile>("MovingTile", 0, 0.1f, (0.3f, 0.2f, true));
		var moving = tile.GetComponent<Moving_Tile>();
		(moving.speed, moving.spot1, moving.spot2) = (0.5f, Make("Spot1", 0, 0.1f).transform, Make("Spot2", 1, 0.1f).transform);
		Play();
		// The trigger box around the player's spot makes the tile the player's parent, so the
		// player rides along.
		Assert.Equal(tile.transform, player.transform.parent);
		EngineHost.Run(1.2f);
		// After 1.2 s the tile has turned back, and 0.5 s later it is already short of Spot2 at x
		// = 1.
		Assert.True(moving.reverse);
		EngineHost.Run(0.5f);
		Assert.True(tile.transform.position.x < 1f);
		// Walking left for 1 s takes the player off the tile and clears the parent.
		EngineHost.HoldKey(KeyCode.LeftArrow, true);
		EngineHost.Run(1f);
		Assert.Null(player.transform.parent);
	}

	[Fact]
	public void SpikeTileStopsShotsUntilABlueShotFreezesIt()
	{
		BuildStage();
		Arm();
		var spike = Tile<Spike_Tile>("Spike", 1, 0.18f, (0.16f, 0.4f, true));
		Play();
		EngineHost.Press("Fire1");
		EngineHost.Run(0.1f);
		// combat.normal[0] is the shot just fired. Against the spike it plays Hit but stays
		// active, so it is disabled by hand before the next shot.
		var shot = combat.normal[0];
		EngineHost.Run(0.2f);
		Assert.True(shot.GetComponent<Animator>().GetBool("Hit"));
		Assert.True(shot.activeSelf);
		shot.SendMessage("DisableBullet");
		// Alpha2 selects the shot that freezes the spike. Alpha1 goes back to the normal shot,
		// which now destroys the frozen spike and is used up.
		EngineHost.PressKey(KeyCode.Alpha2);
		EngineHost.Run(0.1f);
		EngineHost.Press("Fire1");
		EngineHost.Run(0.3f);
		Assert.True(spike.GetComponent<Spike_Tile>().freezed);
		Assert.True(spike.GetComponent<Animator>().GetBool("Freezed"));
		EngineHost.PressKey(KeyCode.Alpha1);
		EngineHost.Run(0.1f);
		EngineHost.Press("Fire1");
		EngineHost.Run(0.3f);
		Assert.True(spike.GetComponent<Animator>().GetBool("Destroyed"));
		Assert.False(shot.activeSelf);
		// Going off screen clears the frozen state.
		spike.SendMessage("OnBecameInvisible");
		Assert.False(spike.GetComponent<Spike_Tile>().freezed);
	}

	[Fact]
	public void MovingSpikesWaitAtEachEndAndTheSawFollowsItsWaypoints()
	{
		var mover = Make("SpikeMove").AddComponent<Spike_Tile_Move>();
		(mover.speed, mover.waitDelay, mover.spot1, mover.spot2) = (1, 0.5f, Make("A", 0, 0).transform, Make("B", 1, 0).transform);
		var saw = Make("Saw").AddComponent<Dungeon_Saw>();
		(saw.active, saw.four, saw.speed) = (true, true, 2);
		saw.spots = new[] { Make("S0", 0, 0), Make("S1", 1, 0), Make("S2", 1, 1), Make("S3", 0, 1) }.Select(s => s.transform).ToArray();
		Open();
		EngineHost.Run(1f);
		Assert.Equal(1f, mover.transform.position.x, 3);
		Assert.Equal(saw.spots[2].position, saw.transform.position);
		EngineHost.Run(0.4f);
		Assert.Equal(1f, mover.transform.position.x, 3);
		EngineHost.Run(0.3f);
		Assert.True(mover.reverse);
		Assert.True(mover.transform.position.x < 1f);
		Assert.Equal(saw.spots[0].position.x, saw.transform.position.x, 1);
		EngineHost.Run(1f);
		Assert.Equal(0f, mover.transform.position.x, 3);
	}

	[Fact]
	public void CloudGivesAHigherJumpAndHidesAndThePlayerLeavesFadingShadows()
	{
		BuildStage();
		var cloud = Tile<Extra_Jump>("Cloud", 0.3f, 0.5f, (0.2f, 0.1f, true));
		// hidden starts the cloud on Hide_Tile, and Sonar plays Show_Tile. ChangeTag is sent by
		// hand before the player touches it.
		cloud.GetComponent<Extra_Jump>().hidden = true;
		foreach (var shadow in controller.playerShadow)
		{
			shadow.AddComponent<SpriteRenderer>();
			// Each shadow follows the player and switches itself off after 0.2 s.
			var script = shadow.AddComponent<Player_Shadow>();
			(script.player, script.delay) = (player, 0.2f);
		}
		player.GetComponent<SpriteRenderer>().sprite = new Sprite { name = "run" };
		Play();
		Assert.Equal("Hide_Tile", cloud.GetComponent<Animator>().playing);
		Hit(cloud, "Sonar");
		Assert.Equal("Show_Tile", cloud.GetComponent<Animator>().playing);
		cloud.SendMessage("ChangeTag");
		cloud.transform.position = player.transform.position;
		EngineHost.Run(0.05f);
		// Touching the shown cloud sets the upward velocity near 2.25, plays the cloud sound and
		// hides the cloud again.
		Assert.Equal(2.25f, player.GetComponent<Rigidbody2D>().velocity.y, 1);
		Assert.Equal("Hide_Tile", cloud.GetComponent<Animator>().playing);
		Assert.Contains(controller.cloudExplosionSFX, player.GetComponent<AudioSource>().played);

		// Two PlayerShadow messages light two shadows. Each copies the player's current sprite and
		// is unparented so it stays where it was left.
		player.SendMessage("PlayerShadow");
		player.SendMessage("PlayerShadow");
		var first = controller.playerShadow[0];
		Assert.True(first.activeSelf && controller.playerShadow[1].activeSelf);
		Assert.Equal(player.GetComponent<SpriteRenderer>().sprite, first.GetComponent<SpriteRenderer>().sprite);
		Assert.Null(first.transform.parent);
		// After 0.25 s, past the 0.2 s delay, the first shadow is off and parented back to the
		// player.
		EngineHost.Run(0.25f);
		Assert.False(first.activeSelf);
		Assert.Equal(player.transform, first.transform.parent);
	}
}
