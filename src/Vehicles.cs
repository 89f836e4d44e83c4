using System.Collections.Generic;
using UnityEngine;

/** Encapsulate the static data about the cars that the player can drive. */
public class Vehicles
{
    /** The singleton instance. Instances the class lazily. */
    private static Vehicles _instance;
    
    // maps the vehicle name to its definition
    private Dictionary<string, Vehicle> vehicles = new Dictionary<string, Vehicle>();

    // maps the vehicle index to its name
    private Dictionary<int, string> vehicleNameMap = new Dictionary<int, string>();


    /** Private constructor. Only called by the static getter. */
    private Vehicles()
    {
        Vehicle vehicle;
        string name;
        
        int vehicleNumber = 0;
        
        // Each car takes the current vehicleNumber as its index, and the counter goes up after each
        // one. Keep the cars in unlock order.
        name = "Lamborghini";
        vehicle = new Vehicle(vehicleNumber, name, 0.9f, 0.8f, 0.5f, 0.7f);
        vehicle.speedometer = 3;
        vehicle.minStarsToUnlock = 0;
        vehicle.achievementName = "achievement_lamborghini";
        // Dictionary.Add throws ArgumentException on a duplicate name, so every car name must be
        // unique.
        vehicles.Add(name, vehicle);
        vehicleNumber++;

        name = "Audi";
        vehicle = new Vehicle(vehicleNumber, name, 0.7f, 0.8f, 0.5f, 0.7f);
        vehicle.speedometer = 1;
        vehicle.minStarsToUnlock = 0;
        vehicle.achievementName = "achievement_audi";
        vehicles.Add(name, vehicle);
        vehicleNumber++;

        name = "Chevrolet";
        vehicle = new Vehicle(vehicleNumber, name, 0.6f, 0.5f, 0.5f, 0.3f);
        // The first two cars (index 0 and 1) need no stars. From index 2 on, the threshold is
        // index * 6 * 2.35, rounded. For example, index 2 gives 28.2, rounded to 28.
        vehicle.minStarsToUnlock = Mathf.RoundToInt(((vehicleNumber > 1) ? vehicleNumber : 0) * 6 * 2.35f);
        vehicle.achievementName = "achievement_chevrolet";
        vehicles.Add(name, vehicle);
        vehicleNumber++;

        name = "Saleen";
        vehicle = new Vehicle(vehicleNumber, name, 0.8f, 0.85f, 0.8f, 0.5f);
        vehicle.speedometer = 3;
        vehicle.minStarsToUnlock = Mathf.RoundToInt(((vehicleNumber > 1) ? vehicleNumber : 0) * 6 * 2.35f);
        vehicle.achievementName = "achievement_saleen";
        vehicles.Add(name, vehicle);
        vehicleNumber++;

        name = "Nissan";
        vehicle = new Vehicle(vehicleNumber, name, 0.5f, 0.5f, 0.5f, 0.4f);
        vehicle.minStarsToUnlock = Mathf.RoundToInt(((vehicleNumber > 1) ? vehicleNumber : 0) * 6 * 2.35f);
        vehicle.achievementName = "achievement_nissan";
        vehicles.Add(name, vehicle);
        vehicleNumber++;

        name = "Mustang";
        vehicle = new Vehicle(vehicleNumber, name, 1f, 0.6f, 0.7f, 0.7f);
        vehicle.speedometer = 4;
        vehicle.minStarsToUnlock = Mathf.RoundToInt(((vehicleNumber > 1) ? vehicleNumber : 0) * 6 * 2.35f);
        vehicle.achievementName = "achievement_mustang";
        vehicles.Add(name, vehicle);
        vehicleNumber++;

        name = "Acura";
        vehicle = new Vehicle(vehicleNumber, name, 0.8f, 0.9f, 0.6f,  0.7f);
        vehicle.minStarsToUnlock = Mathf.RoundToInt(((vehicleNumber > 1) ? vehicleNumber : 0) * 6 * 2.35f);
        vehicle.achievementName = "achievement_acura";
        vehicles.Add(name, vehicle);
        vehicleNumber++;

        name = "Aston";
        vehicle = new Vehicle(vehicleNumber, name, 0.9f, 0.9f, 0.65f,  0.8f);
        vehicle.speedometer = 3;
        vehicle.minStarsToUnlock = Mathf.RoundToInt(((vehicleNumber > 1) ? vehicleNumber : 0) * 6 * 2.35f);
        vehicle.achievementName = "achievement_aston_martin";
        vehicles.Add(name, vehicle);
        vehicleNumber++;

        name = "Ferrari";
        vehicle = new Vehicle(vehicleNumber, name, 1f, 1f, 0.75f,  0.9f);
        vehicle.speedometer = 1;
        vehicle.minStarsToUnlock = Mathf.RoundToInt(((vehicleNumber > 1) ? vehicleNumber : 0) * 6 * 2.35f);
        vehicle.achievementName = "achievement_ferrari";
        vehicles.Add(name, vehicle);
        vehicleNumber++;

        // Must run after every car is added, because the index map is built from the finished
        // dictionary.
        createVehicleNameMap();
    }


    /** The static getter of the singleton object. */
    public static Vehicles instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new Vehicles();
            }
            
            return _instance;
        }
    }


    /** Return the vehicle that the user unlocked after the stars count increases from starsBefore to starsAfter.
        Return null if nothing was unlocked. */
    public Vehicle getUnlockedVehicle(int starsBefore, int starsAfter)
    {
        foreach (KeyValuePair<string, Vehicle> entry in vehicles)
        {
            if (starsBefore < entry.Value.minStarsToUnlock && entry.Value.minStarsToUnlock <= starsAfter)
            {
                return entry.Value;
            }
        }
        
        return null;
    }
    
    // create map from vehicle number to vehicle name
    private void createVehicleNameMap()
    {
        int vehicleNumber = 0;
        vehicleNameMap = new Dictionary<int, string>();
        
        foreach (KeyValuePair<string, Vehicle> entry in vehicles)
        {
            vehicleNameMap.Add(vehicleNumber, entry.Value.name);
            vehicleNumber++;
        }
    }
    

    // getters below

    public Dictionary<string, Vehicle> getVehicles()
    {
        return vehicles;
    }
    
    /** Return the Vehicle by its index number. Return null on failure. */
    public Vehicle getByIndex(int index)
    {
        string vehicleName;
        Vehicle vehicle;
        if (vehicleNameMap.TryGetValue(index, out vehicleName) && vehicles.TryGetValue(vehicleName, out vehicle))
        {
            return vehicle;
        } else
        {
            return null;
        }
    }

    /** Return the Vehicle by its name. Return null on failure. */
    public Vehicle getByName(string name)
    {
        Vehicle vehicle;
        if (vehicles.TryGetValue(name, out vehicle))
        {
            return vehicle;
        } else
        {
            return null;
        }
    }
}
