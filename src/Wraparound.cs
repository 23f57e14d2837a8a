/*
 * Each frame, an object that passes the horizontal or vertical limit by more than 0.1 is moved to
 * the opposite edge, with z left unchanged.
 */
using UnityEngine;

public class Wraparound : MonoBehaviour
{
    public float horz;
    public float vert;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // With horz 10, x 10.2 becomes -10.1, which is no longer past the limit and so does not
        // flip back.
        if(Mathf.Abs(transform.position.x) > horz + 0.1f)
            transform.position = new Vector3( -(Mathf.Sign(transform.position.x) * (Mathf.Abs(transform.position.x)-0.1f)), transform.position.y,transform.position.z );

        // The y check reads the position the x step may have just set.
        if(Mathf.Abs(transform.position.y) > vert + 0.1f)
            transform.position = new Vector3( transform.position.x, -(Mathf.Sign(transform.position.y) * (Mathf.Abs(transform.position.y)-0.1f)),transform.position.z );

    }

}
