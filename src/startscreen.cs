using UnityEngine;

public class startscreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Fire1 above half counts as a click anywhere on screen.
		if(Input.GetAxis("Fire1")>0.5)
		{
			//Load the next scene in the build index.
			Application.LoadLevel(1);
		}	
	}
}
