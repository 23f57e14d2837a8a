using UnityEngine;

public class destroyframes : MonoBehaviour
{
    public int framesAfterDestroy;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Decrement comes first, so starting at 3 destroys on the fourth Update.
        framesAfterDestroy--;
        if(framesAfterDestroy < 0)
            Destroy(gameObject);

    }

}
