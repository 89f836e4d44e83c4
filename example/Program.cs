using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays one level the way the engine would: chooses the car and level as the menu does, builds
/// the level scene, then drives frame by frame through the level's gates.
/// Usage: CAR LEVEL [SECONDS] [crash], or sport|city [SECONDS].
/// </summary>
public class Program {
	
	public static int Main(string[] args){
		bool free = args.Length > 0 && (args[0] == "sport" || args[0] == "city");
		if(args.Length < (free ? 1 : 2)){
			Console.WriteLine("Usage: CAR LEVEL [SECONDS] [crash], or sport|city [SECONDS]");
			return 2;
		}
		if(free){
			GameManager.sportMode = args[0] == "sport";
			GameManager.cityMode = args[0] == "city";
		}
		else{
			if(Vehicles.instance.getByName(args[0]) == null){
				Console.WriteLine("Unknown car: " + args[0]);
				return 1;
			}
			Levels.instance.setGroup(args[0]);
			int number;
			if(!int.TryParse(args[1], out number) || Levels.instance.getByIndex(number - 1) == null){
				Console.WriteLine("Unknown level for " + args[0] + ": " + args[1]);
				return 1;
			}
			Registry.setSelectedCar(args[0]);
			GameManager.instance.setCurrentLevel(number - 1);
		}
		float seconds = 5;
		bool crash = false;
		for(int i = free ? 1 : 2; i < args.Length; i++){
			if(args[i] == "crash"){
				crash = true;
			}
			else{
				seconds = float.Parse(args[i], CultureInfo.InvariantCulture);
			}
		}
		
		string car = Registry.getSelectedCar() == string.Empty ? GameManager.instance.defaultCar : Registry.getSelectedCar();
		Level level = GameManager.instance.getCurrentLevel();
		LevelScene scene = new LevelScene(car);
		List<GameObject> route = new List<GameObject>();
		GameObject finish = scene.addGate<FinishPositionScript>("finish");
		if(level.gameType == "lap"){
			GameObject point1 = scene.addGate<SecurityPointScript>("security point 1");
			GameObject point2 = scene.addGate<SecurityPointScript>("security point 2");
			for(int lap = 0; lap < level.neededCheckpointsCount; lap++){
				route.AddRange(new[] { point1, point2, finish });
			}
		}
		else if(level.gameType == "checkpoints"){
			for(int i = 1; i <= level.neededCheckpointsCount; i++){
				route.Add(scene.addGate<CheckPointScript>("checkpoint " + i));
			}
		}
		else if(level.gameType != "free"){
			route.Add(finish);
		}
		
		Console.WriteLine(car + " - " + level.name + " (" + level.gameType + ", scene " + level.scene + "): " + level.description);
		// The scene loads: Awake and Start run, and the level sets the frame rate.
		EngineLoop.step(0);
		if(route.Count == 0){
			drive(seconds, true);
		}
		foreach(GameObject gate in route){
			drive(seconds, true);
			if(GameManager.instance.isGameFinished){
				break;
			}
			scene.enter(gate);
			// The checkpoint text shows the change on the next frame.
			EngineLoop.step(1f / Application.targetFrameRate);
			Console.WriteLine(Time.time.ToString("0.00") + " s, " + gate.name + ": " + scene.checkpointsText.text
				+ ", time left " + GameManager.instance.timerTime.ToString("0.00") + " s");
			if(GameManager.instance.isGameFinished){
				break;
			}
			if(crash){
				crash = false;
				Registry.setInt("FullyDamaged", 1);
				drive(6, false);
			}
		}
		
		Console.WriteLine(!GameManager.instance.isGameFinished ? "Still driving" : GameManager.instance.isWin ? "Win" : "Death");
		Console.WriteLine("Stars for this level: " + PlayerModel.instance.getLevelStars(Registry.getSelectedCar(), level.id)
			+ ", total stars: " + PlayerModel.instance.getTotalStars());
		Console.Write(GameManager.instance.gameInfo);
		string next = GameManager.instance.getNextLevelName();
		Console.WriteLine("Next level: " + (next == string.Empty ? "none" : next));
		Console.WriteLine("Time stopped: " + (Time.timeScale == 0 ? "yes" : "no"));
		return 0;
	}
	
	/// <summary>
	/// Runs the frames of that many seconds; with untilEnd it stops when the run has ended.
	/// </summary>
	static void drive(float seconds, bool untilEnd){
		int frames = Mathf.RoundToInt(seconds * Application.targetFrameRate);
		for(int i = 0; i < frames && !(untilEnd && GameManager.instance.isGameFinished); i++){
			EngineLoop.step(1f / Application.targetFrameRate);
		}
	}
}
