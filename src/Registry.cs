using UnityEngine;

/// <summary>
/// The chosen car and the flags that scripts pass to each other, kept in PlayerPrefs.
/// "FullyDamaged" is set to 1 by the car's damage model when the car is wrecked.
/// </summary>
public class Registry {
	
	/// <summary>
	/// string.Empty until a car is chosen.
	/// </summary>
	public static string getSelectedCar(){
		return PlayerPrefs.GetString("selected_car");
	}
	
	public static void setSelectedCar(string car){
		PlayerPrefs.SetString("selected_car", car);
	}
	
	public static int getInt(string key){
		return PlayerPrefs.GetInt(key);
	}
	
	public static void setInt(string key, int value){
		PlayerPrefs.SetInt(key, value);
	}
}
