using UnityEngine;
 
/// <summary>
/// Plain data holder for a car's stats and unlock data.
/// </summary>
public class Vehicle
{
 
    // ID of the vehicle
    public int id;
 
 
    // Title of the vehicle
    public string name;
	
	// Vehicle engine
	public float engine;

	// Vehicle speed
	public float speed;

	// Vehicle brakes
	public float brakes;
	
	// Vehicle controls
	public float controls;
	
	public int minStarsToUnlock;
	
	public string achievementName;
	
	public int speedometer;	
 
    // ------------------------------------  
    // Constructor
    public Vehicle(int _id, string _name, float _engine, float _speed, float _brakes, float _controls)
    {
        id = _id;
        name = _name;
		engine  = _engine;
		speed = _speed;
		brakes = _brakes;
		controls = _controls;
    }
	
	/// <summary>
	/// Leaves engine, speed, brakes and controls at 0.
	/// </summary>
	public Vehicle(int _id, string _name)
    {
        id = _id;
        name = _name;
    }
}
