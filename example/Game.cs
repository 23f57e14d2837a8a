// The engine's other part: scenes by build index, and typed commands turned into frames.
using System;
using UnityEngine;

public static class Game
{
	public static int level;
	public static HungryWolfes tally;

	public static void Load (int index)
	{
		level = index;
		// Clearing the request keeps Frame from loading this level again.
		Application.requestedLevel = -1;
		Engine.scene.Clear ();
		// After the clear, the root is the scene's first object, which the tests read the spawners
		// from.
		GameObject root = new GameObject ();
		Engine.scene.Add (root);
		if (index == 0)
			root.AddComponent<startscreen> ();
		if (index == 1)
			root.AddComponent<menuescreen> ();
		if (index == 3)
			root.AddComponent<highscorescene> ();
		// Only index 2 builds the playing field; an index other than 0 to 3 leaves an empty root.
		if (index != 2)
			return;
		// Never added to the scene, this object is given to feastOnSheep as splatter, blood and
		// sound alike.
		GameObject effect = new GameObject ();
		effect.AddComponent<destroyframes> ().framesAfterDestroy = 3;
		feastOnSheep feast = Prefab ("Sheep").AddComponent<feastOnSheep> ();
		feast.distanceToSheep = 1.5f;
		feast.MeatAmount = 10;
		feast.splatter = feast.blood = feast.splattersound = effect.transform;
		respawnSheep sheep = root.AddComponent<respawnSheep> ();
		respawnWolves wolves = root.AddComponent<respawnWolves> ();
		sheep.sheepPrefab = feast.transform;
		sheep.requiredSheep = 6;
		sheep.minSheepBatch = 2;
		sheep.maxSheepBatch = 5;
		wolves.wolfPrefab = Prefab ("Wolf").AddComponent<follower> ().transform;
		wolves.requiredWolf = 2;
		// These match the horz 5 and vert 4 that Prefab gives each Wraparound.
		sheep.horz = wolves.horz = 5;
		sheep.vert = wolves.vert = 4;
		tally = root.AddComponent<HungryWolfes> ();
		Engine.scene.Add (new GameObject { tag = "Leader" });
	}

	static GameObject Prefab (string tag)
	{
		GameObject prefab = new GameObject { tag = tag };
		prefab.AddComponent<CircleCollider2D> ();
		Wraparound wrap = prefab.AddComponent<Wraparound> ();
		wrap.horz = 5;
		wrap.vert = 4;
		return prefab;
	}

	public static void Frame ()
	{
		Engine.Frame ();
		// Loading waits until the engine frame is over, so a level requested mid-frame replaces
		// the scene afterwards.
		if (Application.requestedLevel >= 0)
			Load (Application.requestedLevel);
	}

	public static void Click (float x, float y)
	{
		// Fire1 reads as pressed for one frame only; Camera maps screen point 400, 300 to world 0,
		// 0.
		Input.Fire1 = 1;
		Input.mousePosition = new Vector3 (x, y, 0);
		Frame ();
		Input.Fire1 = 0;
	}

	public static void Frames (int n)
	{
		for (; n > 0; n--)
			Frame ();
	}

	static int Count (string tag) => GameObject.FindGameObjectsWithTag (tag).Length;

	static void Main ()
	{
		Load (0);
		for (string line; !Application.quit && (line = Console.ReadLine ()) != null;)
		{
			string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			float x = 0, y = 0;
			// xy holds only for three words whose last two parse as floats, such as wolf 1.5 -2.
			bool xy = word.Length == 3 && float.TryParse (word[1], out x) && float.TryParse (word[2], out y);
			if (xy && word[0] == "click")
				Click (x, y);
			else if (word.Length == 2 && word[0] == "frames" && int.TryParse (word[1], out int n))
				Frames (n);
			else if (xy && word[0] == "wolf" && Count ("Wolf") > 0)
			{
				// The first Wolf in scene order is moved.
				GameObject.FindGameObjectsWithTag ("Wolf")[0].transform.position = new Vector3 (x, y, 0);
				Frame ();
			}
			else if (line.Trim () == "show")
			{
				foreach (GameObject g in Engine.scene)
					Console.WriteLine ($"{g.tag} {g.transform.position.x:0.00} {g.transform.position.y:0.00}{(g.GetComponent<feastOnSheep> ()?.readyToDie == true ? " stray" : "")}");
			}
			else
			{
				Console.WriteLine ("commands: click X Y | frames N | wolf X Y | show");
				// Unrecognised input gets the help but no status line.
				continue;
			}
			Console.WriteLine (Application.quit ? "quit" : level != 2 ? "level " + level : $"level 2 sheep {Count ("Sheep")} wolves {Count ("Wolf")} hunger {tally.Hunger} killed {tally.SheepsKilled}");
		}
	}
}
