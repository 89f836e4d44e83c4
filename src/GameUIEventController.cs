/*
 * UI button callbacks that log a message and set InputManager's static gas or reverse pedal flag.
 */
using UnityEngine;

public class GameUIEventController : MonoBehaviour 
{
	public void gasPedal() 
	{
		Debug.Log("gas");
		InputManager.gasPedal = true;
	}

	public void reversePedal() 
	{
		Debug.Log("reverse");
		InputManager.reversePedal = true;
	}
}
