/*
 * Caches the SpeedometerUI component on the same GameObject once, when Start runs.
 */
using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes Start and Update run in the editor too, not only in Play mode.
/// </summary>
[ExecuteInEditMode, AddComponentMenu("Racing Game Kit/Speedometer UI/Speedometer UI - Vehicle Connector")]
public class SpeedometerUIVehicleConnector : MonoBehaviour {

	/// <summary>
	/// Stays null if the GameObject has no SpeedometerUI.
	/// </summary>
	SpeedometerUI SpeedometerUIComponent;

	void Start () {

		// Get component from SpeedometerUI Instance Script
		SpeedometerUIComponent = GetComponent< SpeedometerUI >();

	}

	void Update () {
	
	}

}
