using UnityEngine;

public class follower : MonoBehaviour
{

	public GameObject[] swarm;

	// Use this for initialization
	void Start ()
	{
		// Collected once; leaders spawned later are not in the array.
		swarm = GameObject.FindGameObjectsWithTag ("Leader");
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
