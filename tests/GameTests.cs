/*
 * Xunit tests drive Game through loads, clicks and frames and then read the shared static scene.
 * Still must run before Place, as it fills the sheep and wolf prefabs that Place copies, and its
 * zeroed required counts let the tests place sheep and wolves by hand.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, as the tests share the engine's scene.
public class GameTests
{
	static Transform sheep, wolf;

	// The game scene, its spawners stilled.
	static void Still ()
	{
		Game.Load (2);
		respawnSheep s = Engine.scene[0].GetComponent<respawnSheep> ();
		respawnWolves w = Engine.scene[0].GetComponent<respawnWolves> ();
		s.requiredSheep = w.requiredWolf = 0;
		(sheep, wolf) = (s.sheepPrefab, w.wolfPrefab);
		// Copies made by Place inherit this Manager from the prefab.
		sheep.gameObject.GetComponent<feastOnSheep> ().Manager = Engine.scene[0];
	}

	static GameObject Place (Transform prefab, float x, float y) => ((Transform)Object.Instantiate (prefab, new Vector3 (x, y, 0), Quaternion.identity)).gameObject;

	static GameObject[] Tagged (string tag) => GameObject.FindGameObjectsWithTag (tag);

	static int Effects () => Engine.scene.Count (g => g.transform.position.Equals (new Vector3 (0, 0, 1)));

	static int Clicked (int level, float y)
	{
		Game.Load (level);
		Game.Click (400, y);
		return Game.level;
	}

	[Fact]
	public void ScreensLoadByClick ()
	{
		Game.Load (0);
		Game.Frame ();
		Assert.Equal ((0, 1, 1), (Game.level, Clicked (0, 10), Clicked (3, 500)));
		// From the menu, y 450 leads to level 2 and y 60 keeps level 1.
		Assert.Equal (new[] { 1, 2, 3, 0, 1 }, new[] { 480, 450, 360, 270, 60 }.Select (y => Clicked (1, y)));
		Assert.False (Application.quit);
		Clicked (1, 165);
		Assert.True (Application.quit);
	}

	[Fact]
	public void SheepAndWolvesRefill ()
	{
		Game.Load (2);
		Game.Frame ();
		Assert.InRange (Tagged ("Sheep").Length, 2, 4);
		Game.Frames (14);
		Assert.InRange (Tagged ("Sheep").Length, 6, 9);
		// Spawned sheep sit at y 4 and all ten wolves at y -4.
		Assert.All (Tagged ("Sheep"), s => Assert.Equal ((4f, Engine.scene[0]), (s.transform.position.y, s.GetComponent<feastOnSheep> ().Manager)));
		Assert.Equal (Enumerable.Repeat (-4f, 10), Tagged ("Wolf").Select (w => w.transform.position.y));
	}

	[Fact]
	public void StraySheep ()
	{
		Still ();
		GameObject lone = Place (sheep, 0, 0);
		Game.Frame ();
		Assert.True (lone.GetComponent<CircleCollider2D> ().enabled);
		GameObject mate = Place (sheep, 1.4f, 0), stray = Place (sheep, -1.2f, -1.2f);
		Game.Frame ();
		// Lone and mate are 1.4 apart, inside distanceToSheep 1.5, while the stray's nearest sheep
		// is about 1.70 away, so only its collider stays enabled.
		Assert.Equal (new[] { false, false, true }, new[] { lone, mate, stray }.Select (s => s.GetComponent<CircleCollider2D> ().enabled));
	}

	[Fact]
	public void WolvesEatStraysAndEffectsFade ()
	{
		Still ();
		GameObject spared = Place (sheep, -3, -3), flock = Place (sheep, 3, 3), mate = Place (sheep, 3.5f, 3);
		Place (sheep, 0, 0);
		Place (wolf, 0, 0.2f);
		Place (wolf, -3, -3).layer = 8;
		Place (wolf, 3, 3.2f);
		Game.Frame ();
		// The sheep at 0, 0 is eaten and its MeatAmount 10 becomes Hunger; spared, though alone,
		// sits by the layer 8 wolf and survives.
		Assert.Equal ((10f, 1, 1), (Game.tally.Hunger, Game.tally.SheepsKilled, Game.tally.SheepCounter));
		Assert.Equal (new[] { spared, flock, mate }, Tagged ("Sheep"));
		Game.Frames (3);
		Assert.Equal (3, Effects ());
		Game.Frame ();
		Assert.Equal (0, Effects ());
	}

	[Fact]
	public void WolvesWrapAndGatherLeaders ()
	{
		Still ();
		GameObject past = Place (wolf, 5.15f, -4.15f);
		Game.Frame ();
		// 5.15 past horz 5 reappears at -5.05, and -4.15 past vert 4 at 4.05.
		Assert.Equal (new Vector3 (-5.05f, 4.05f, 0), past.transform.position);
		Assert.Equal (Tagged ("Leader"), past.GetComponent<follower> ().swarm);
	}
}
