// One test a job, on scene 0 of the example, driven by the lines that the example reads. The tests
// share the engine's scene and the player's static counts, so they sit in one class and run in turn.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test, so the constructor reloads scene 0 before every one.
/// </summary>
public class GameTests
{
	public GameTests()
	{
		Host.Start();
	}

	/// <summary>
	/// Each line goes to Host.Step and its printed scene is dropped; a line naming no active object
	/// only returns an error text, so a wrong name shows up through the assertions alone.
	/// </summary>
	private static void Steps(params string[] lines)
	{
		foreach (string line in lines)
		{
			Host.Step(line);
		}
	}

	/// <summary>
	/// An object under an inactive parent counts as inactive, and a killed object has left the
	/// scene.
	/// </summary>
	private static bool Active(string name)
	{
		return GameObject.Find(name) != null;
	}

	/// <summary>
	/// Counts every active object of that name, where Find stops at the first; clones carry the
	/// "(Clone)" suffix.
	/// </summary>
	private static int Count(string name)
	{
		return Engine.scene.Count(o => o.name == name && o.activeInHierarchy);
	}

	private static Rigidbody2D Body(string name)
	{
		// Find gives null when no active object has the name, so this fails on a missing object.
		return (Rigidbody2D)GameObject.Find(name).GetComponent(typeof(Rigidbody2D));
	}

	[Fact]
	public void DockingOpensTheMenuAndSlowsTheShipUntilItLeaves()
	{
		Steps("spawn smallAsteroid", "enter foundry smallAsteroid(Clone)");
		Assert.False(Active("foundryMenu"));
		Assert.True(Active("foundryLocator"));

		// The body takes playerMovement.linearDrag in Update, and Step runs a frame after each
		// line, so the docking value has reached the body by the assertion.
		Steps("enter foundry player", "click sellOreButton", "click storeButton");
		Assert.True(Active("foundryMenu"));
		Assert.False(Active("foundryLocator"));
		Assert.Equal(1f, Body("player").drag);

		Steps("exit foundry player");
		Assert.Equal(0.2f, Body("player").drag);
		Assert.False(Active("foundryMenu") || Active("foundryOreMenu") || Active("store"));
		Assert.True(Active("foundryLocator"));
	}

	[Fact]
	public void StationAndRingSpinOpposite()
	{
		// The stub never damps, so after Host.Start's one frame these are exactly the torques
		// given so far.
		Assert.Equal(2f, Body("foundry").angularVelocity);
		Assert.Equal(-3f, Body("foundryRing1").angularVelocity);
	}

	[Fact]
	public void LocatorPointsFromShipToStationThenRestsOnTheOreHolder()
	{
		// The ship moves from (0, -10) to (3, 4), and the station is at the origin. The direction
		// to it is (-3, -4), length 5, giving up (-0.6, -0.8).
		Steps("move player 3 4");
		Vector3 up = GameObject.Find("foundryLocator").transform.up;
		Assert.Equal(-0.6f, up.x, 3);
		Assert.Equal(-0.8f, up.y, 3);

		// The wait rounds 0.02 / 0.02 to one frame, added to the frame the enter line runs.
		Steps("spawn smallAsteroid", "enter smallAsteroid(Clone) player", "wait 0.02");
		Assert.Equal(GameObject.Find("foundryOreHolder").transform.position, GameObject.Find("foundryLocator").transform.position);
	}

	[Fact]
	public void StationMenusOpenAndClose()
	{
		Steps("enter foundry player", "click storeButton");
		Assert.True(Active("store") && Active("storeCloseButton"));
		Steps("click storeCloseButton");
		Assert.False(Active("store") || Active("storeCloseButton"));
		Steps("click sellOreButton");
		Assert.True(Active("foundryOreMenu"));
		Steps("click oreBack");
		Assert.False(Active("foundryOreMenu"));
	}

	[Fact]
	public void SellingAllPaysEachOreAndOneButtonNeedsStock()
	{
		player.Copper = 3;
		player.Gold = 2;
		Steps("enter foundry player", "click sellOreButton", "click sellAllButton");
		Assert.Equal(23, player.Kascade);
		Assert.Equal(0, player.Copper + player.Gold);
		// With no gold left, a one-gold sale must change neither the money nor the count.
		Steps("click goldOneButton");
		Assert.Equal(23, player.Kascade);
		Assert.Equal(0, player.Gold);
	}

	[Fact]
	public void PartsTabsShowThePanelOfBothIndicators()
	{
		string[] panels = { "bodiesLevel1", "bodiesLevel2", "bodiesLevel3", "enginesLevel1", "enginesLevel2", "enginesLevel3", "wingsLevel1", "wingsLevel2", "wingsLevel3" };
		Steps("enter foundry player", "click storeButton", "click wingsButton", "click level3Button");
		Assert.Equal(new[] { "wingsLevel3" }, panels.Where(Active));
		Steps("click miscButton");
		Assert.Equal(new[] { "wingsLevel3" }, panels.Where(Active));
	}

	[Fact]
	public void ShotBreaksSmallAsteroidIntoFragmentsAndDust()
	{
		// The enter line runs one frame, so the hit's queued destroys take effect before the
		// counts. The fragment count is random, the dust count fixed.
		Steps("spawn smallAsteroid", "spawn singleBlast", "enter smallAsteroid(Clone) singleBlast(Clone)");
		Assert.InRange(Count("asteroidPieceSmall1(Clone)"), 3, 8);
		Assert.Equal(51, Count("dust(Clone)"));
		Assert.False(Active("smallAsteroid(Clone)") || Active("singleBlast(Clone)"));
	}

	[Fact]
	public void InnerRingRemovesAsteroidWithNothingSpawned()
	{
		Steps("spawn smallAsteroid", "enter smallAsteroid(Clone) foundryRing1");
		Assert.False(Active("smallAsteroid(Clone)"));
		Assert.Equal(0, Count("dust(Clone)") + Count("asteroidPieceSmall1(Clone)"));
		Assert.True(Active("foundryRing1"));
	}

	[Fact]
	public void ShipTouchingAsteroidIsDestroyedInABurst()
	{
		Steps("spawn smallAsteroid", "enter smallAsteroid(Clone) player");
		Assert.False(Active("player"));
		// 51 to 150 fragments from each of slots 1, 4 and 7, 51 from each of three dust bursts and
		// 201 from slot 0.
		Assert.InRange(Count("shipFragment(Clone)"), 507, 804);
	}

	[Fact]
	public void ShipFragmentDespawnsAndOreStaysMoving()
	{
		// 5.1 s rounds to 255 frames of 0.02 s.
		Steps("spawn shipFragment", "spawn ore", "wait 5.1");
		Assert.False(Active("shipFragment(Clone)"));
		// The stub never moves bodies, so only the velocity shows that the ore is still pushed.
		Assert.True(Body("ore(Clone)").velocity.y > 0);
	}

	[Fact]
	public void HudDrawsKascadeLeftwardAndPadsOre()
	{
		// Each frame clears GUI.labels before OnGUI refills them, so these are the last frame's
		// labels. "07" is Boo's string plus number, "0" followed by 7.
		player.Kascade = 1234;
		player.Copper = 7;
		Steps("wait 0.02");
		Assert.Contains(GUI.labels, l => l.text == "1234" && l.position.x == 164 && l.position.y == 575);
		Assert.Contains(GUI.labels, l => l.text == "07" && l.position.x == 468 && l.position.y == 534);
	}

	[Fact]
	public void DeathClearsCountsAndRestartBuildsSceneAnew()
	{
		player.Kascade = 5;
		player.Copper = 2;
		Steps("spawn smallAsteroid", "enter smallAsteroid(Clone) player");
		Assert.Equal(0, player.Kascade + player.Copper);
		// The fragments count 0 only once the scene is rebuilt, since LoadScene kills every object
		// in Engine.scene.
		Steps("click restartButton");
		Assert.True(Active("player"));
		Assert.Equal(0, Count("shipFragment(Clone)"));
	}

	[Fact]
	public void SingleBlastLeavesDustAndTrailAtItsRates()
	{
		// The spawn line runs one frame and the wait 30 more (0.6 / 0.02), so the counts cover 31
		// frames.
		Steps("spawn singleBlast", "wait 0.6");
		Assert.Equal(3, Count("energyDust(Clone)"));
		Assert.Equal(12, Count("energyTrail(Clone)"));
	}

	[Fact]
	public void SmallMissileOpensWithABurstOfDust()
	{
		// The clone is in the scene before the spawn line's single frame, so its Start and Update
		// both run in it, and all 15 appear then.
		Steps("spawn smallMissile");
		Assert.Equal(15, Count("energyDust(Clone)"));
	}
}
