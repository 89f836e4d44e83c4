using UnityEngine;

/** Displays info about the progress involving checkpints in the current race or chase. */
public class CheckpointsInfoScript : MonoBehaviour
{
    private TextMesh textMesh;
    private int frameCounter;

    // Use this for initialization
    void Start()
    {
        // Requires a TextMesh on the same GameObject.
        textMesh = GetComponent<TextMesh>();
    }

    // Update is called once per frame
    void Update()
    {
        // New text flashes red. The counter restarts so that red lasts 30 unchanged frames.
        if (textMesh.text != GameManager.instance.checkPointInfo)
        {
            textMesh.text = GameManager.instance.checkPointInfo;
            textMesh.color = Color.red;
            frameCounter = 0;
        } else
        {
            frameCounter++;
            // After every further 30 frames white is set again, which makes no visible change.
            if (frameCounter % 30 == 0)
            {
                textMesh.color = Color.white;
            }
        }
    }
}
