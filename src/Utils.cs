using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Utils
{
	public static GameObject findNearestNeighbor (GameObject self, List<GameObject> others)
	{
		return others.OrderBy (other => getDistance (self, other)).FirstOrDefault ();
	}

	// Infinite to a missing object: a sheep with no flockmate left has strayed.
	public static float getDistance (GameObject a, GameObject b)
	{
		return a == null || b == null ? float.PositiveInfinity : Vector3.Distance (a.transform.position, b.transform.position);
	}
}
