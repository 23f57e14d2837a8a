/*
 * Each frame that there are fewer Sheep-tagged objects than requiredSheep, spawns a random batch
 * at height vert and random x within ±horz, and sets each new sheep's Manager to this object.
 */
using UnityEngine;

public class respawnSheep : MonoBehaviour
{
	public Transform sheepPrefab;
	public int requiredSheep;
	public int maxSheepBatch;
	public int minSheepBatch;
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
		int currSheep = GameObject.FindGameObjectsWithTag ("Sheep").Length;
		if (currSheep < requiredSheep) {
			// The maximum is exclusive with int bounds, so bounds of 2 and 5 give 2 to 4 sheep.
			int randomBatch = Random.Range(minSheepBatch, maxSheepBatch);
			for(;randomBatch>0;randomBatch--)
			{
				GameObject addme = (Instantiate (sheepPrefab, new Vector3 (Random.Range (-horz, horz), vert, transform.position.z), Quaternion.identity) as Transform).gameObject;
				addme.GetComponent<feastOnSheep>().Manager = self;
			}
		}

	}
}
