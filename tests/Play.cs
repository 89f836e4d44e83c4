using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game for a test as a player would: on a new install, or again on the same one.
/// </summary>
static class Play {
	
	/// <summary>
	/// A new run of the game on the same install: the scene is unloaded and the singletons are
	/// made again, on first use, from what PlayerPrefs holds.
	/// </summary>
	public static void restart(){
		EngineLoop.clear();
		foreach(Type type in new[] { typeof(GameManager), typeof(Levels), typeof(PlayerModel) }){
			type.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}
		GameManager.sportMode = false;
		GameManager.cityMode = false;
		Time.timeScale = 1f;
	}
	
	/// <summary>
	/// The first run on a new install.
	/// </summary>
	public static void reset(){
		PlayerPrefs.DeleteAll();
		restart();
	}
	
	/// <summary>
	/// Chooses the car and level as the menu does, then loads its scene in one frame of a second.
	/// Gates added afterwards start on the next frame.
	/// </summary>
	public static LevelScene level(string car, int index){
		Registry.setSelectedCar(car);
		Levels.instance.setGroup(car);
		GameManager.instance.setCurrentLevel(index);
		LevelScene scene = new LevelScene(car);
		EngineLoop.step(1);
		return scene;
	}
	
	public static void frames(int count){
		for(int i = 0; i < count; i++){
			EngineLoop.step(1);
		}
	}
}
