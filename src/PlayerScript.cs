/*
 * Wakes the GameManager game in Awake, then activates the first child of the object named "Levels"
 * plus the selected car. On full damage it runs the death action and stops the timer five seconds
 * later.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour
{

    private void Awake()
    {
        GameManager.instance.awakeGame ();
    }

    private void Start()
    {
        GameObject.Find ("Levels"+Registry.getSelectedCar()).transform.GetChild(0).gameObject.SetActive (true);
    }

    private void Update()
    {
        if (Registry.getInt("FullyDamaged")==1 && !GameManager.instance.isGameFinished)
        {
            GameManager.instance.doDeathAction ();
            // Clearing the flag keeps the death action from firing again on the next frame.
            Registry.setInt("FullyDamaged",0);
            Invoke ("stopTime",5);
        }
    }

    void stopTime(){
        TimerUtil.stopTime();
    }
}
