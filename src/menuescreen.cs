/*
 * While Fire1 is held, maps the cursor's world height to a menu action.
 */
using UnityEngine;

public class menuescreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetAxis("Fire1")>0.5)
		{
			// Bands are checked from the top down, so y = 0.2 fails the 2.5 and 1 tests and loads
			// scene 3; y above 2.5, or -3.75 or less, does nothing.
			if(Camera.main.ScreenToWorldPoint(Input.mousePosition).y>2.5)
			{
			}
			else if(Camera.main.ScreenToWorldPoint(Input.mousePosition).y>1)
			{
				Application.LoadLevel(2);
			}
			else if(Camera.main.ScreenToWorldPoint(Input.mousePosition).y>-0.5)
			{
				Application.LoadLevel(3);
			}
			else if(Camera.main.ScreenToWorldPoint(Input.mousePosition).y>-2.25)
			{
				Application.LoadLevel(0);
			}
			else if(Camera.main.ScreenToWorldPoint(Input.mousePosition).y>-3.75)
			{
				Application.Quit();
			}
		}
	}
}
