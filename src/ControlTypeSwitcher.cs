using UnityEngine;

/** Switches the controls between steering wheel and left and right buttons, dependent on the settings. */
public class ControlTypeSwitcher : MonoBehaviour
{
    GameSettings.controlType currentControlType;
    public GameObject steeringWheel;
    public GameObject leftRightButtons;
    private int frameCounter;

    // Use this for initialization
    void Start()
    {
        // Stores the current type before the first refresh, so Update only reacts to later
        // changes.
        currentControlType = GameSettings.getControlType();
        refreshControls();
    }

    // Update is called once per frame
    void Update()
    {
        if (frameCounter % 40 != 0)
        {
            return;
        }

        // Refreshes only when the setting differs, so SetActive is not called every frame.
        if (currentControlType != GameSettings.getControlType())
        {
            currentControlType = GameSettings.getControlType();
            refreshControls();
        }
    }

    private void refreshControls()
    {
        if (GameSettings.getControlType() == GameSettings.controlType.SIMPLE_STEERING)
        {
            steeringWheel.SetActive(false);
            leftRightButtons.SetActive(true);
        } else if (GameSettings.getControlType() == GameSettings.controlType.STEERING_WHEEL)
        {
            steeringWheel.SetActive(true);
            leftRightButtons.SetActive(false);
        } else
        {
            steeringWheel.SetActive(false);
            leftRightButtons.SetActive(false);
        }
    }
}
