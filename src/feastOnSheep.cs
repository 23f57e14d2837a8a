/*
 * Makes a sheep edible only while no other object with its tag is within distanceToSheep, by
 * switching its CircleCollider2D on or off each frame. When a Wolf-tagged object touches the
 * enabled trigger, the sheep adds to the counters on Manager's HungryWolfes component, spawns
 * effects and destroys itself. Manager must already be set, as respawnSheep does for the sheep it
 * spawns.
 */
using System.Collections.Generic;
using UnityEngine;

public class feastOnSheep : MonoBehaviour
{

	public float distanceToSheep;
	public bool readyToDie;
	public GameObject Manager;
	public float MeatAmount;
	public Transform splatter;
	public Transform blood;
	public Transform splattersound;

	// Use this for initialization
	void Start ()
	{
		readyToDie = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		List<GameObject> goArray = new List<GameObject> (GameObject.FindGameObjectsWithTag (this.tag));
		goArray.Remove (this.gameObject);
		GameObject nearestSheep = Utils.findNearestNeighbor (this.gameObject, goArray);
		// The trigger below cannot fire while the collider is off, so a sheep with another sheep
		// close by cannot be eaten.
		readyToDie = Utils.getDistance (this.gameObject, nearestSheep) > this.distanceToSheep;
		this.gameObject.GetComponent<CircleCollider2D> ().enabled = readyToDie;
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag.Equals ("Wolf")&& col.gameObject.layer!=8) {
			Manager.GetComponent<HungryWolfes> ().Hunger += MeatAmount;
			Manager.GetComponent<HungryWolfes> ().SheepsKilled += 1;
			// Add a sacrifice for a new sheep
			Manager.GetComponent<HungryWolfes> ().SheepCounter += 1;
			Instantiate (splatter, transform.position + new Vector3 (0, 0, 1), Quaternion.identity);
			Instantiate (blood, transform.position + new Vector3 (0, 0, 1), Quaternion.identity);
			Instantiate (splattersound, transform.position + new Vector3 (0, 0, 1), Quaternion.identity);
			Destroy (this.gameObject);
		}
	}
}
