using UnityEngine;

/// <summary>
/// The player's control and speedometer settings, kept in PlayerPrefs.
/// </summary>
public class GameSettings {
	
	public enum controlType { SIMPLE_STEERING, STEERING_WHEEL, DOUBLE_BUTTONS }
	
	public enum speedUnits { KPH }
	
	public static controlType getControlType(){
		return (controlType)PlayerPrefs.GetInt("control_type");
	}
	
	public static void setControlType(controlType type){
		PlayerPrefs.SetInt("control_type", (int)type);
	}
	
	public static void setSpeedUnits(speedUnits units){
		PlayerPrefs.SetInt("speed_units", (int)units);
	}
}
