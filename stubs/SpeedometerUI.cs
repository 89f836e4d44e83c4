// Stand-in for the speedometer component of the third-party racing kit that
// SpeedometerUIVehicleConnector looks up. No member of it is called, so it is empty.
using UnityEngine;

public class SpeedometerUI : MonoBehaviour {
}
