/*
 * Each frame, spawns one wolf at height -vert and random x within ±horz while the derived count is
 * below requiredWolf.
 */
using UnityEngine;

public class respawnWolves : MonoBehaviour
{
	public Transform wolfPrefab;
	public int requiredWolf;
	public float horz;
	public float vert;
	public GameObject self;
	// Use this for initialization
	void Start ()
	{
		self = gameObject;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Integer division truncates toward zero: 0 or 1 tagged objects give 1, and 10 give 2.
		int currWolf = ((GameObject.FindGameObjectsWithTag ("Wolf").Length - 1)/9)+1;
		if (currWolf < requiredWolf) {
			Instantiate (wolfPrefab, new Vector3 (Random.Range (-horz, horz), -vert, transform.position.z), Quaternion.identity);
		}
	}
}
