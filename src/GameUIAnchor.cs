using UnityEngine;

/** Attach to any StatScript in the GUI that needs anchoring on screen. */
public class GameUIAnchor : MonoBehaviour
{
    public bool right = false;
    public bool left = false;

    private float ratio = 1;

	// Use this for initialization
	void Start () {
	    // For 1920x1080 the ratio is about 1.778, so the edge is at x = ±0.889. The anchor is set
	    // only once, at Start.
	    ratio = (float) Screen.width / Screen.height;
        if (right)
        {
            transform.position = new Vector3(ratio/2, transform.position.y, transform.position.z);
        }
        // If both flags are set, left is applied last and wins.
        if (left)
        {
            transform.position = new Vector3(-ratio / 2, transform.position.y, transform.position.z);
        }
    }
	
	// Update is called once per frame
	void Update () {
        
    }
}
