using UnityEngine;

public class highscorescene : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	// Fire1 above half counts as a click anywhere and loads scene 1.
	if(Input.GetAxis("Fire1")>0.5)
		{
			Application.LoadLevel(1);
		}	
	}
}
