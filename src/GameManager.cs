/*
 * Holds the state of one run in a singleton that is created on first use, and passes race events
 * to a handler chosen per mode. awakeGame resets the run, resolves the current level and builds
 * that handler from the level's gameType string. Timer, position and checkpoint calls then go to
 * this static handler, which calls back into doWinAction or doDeathAction. Whichever of those two
 * runs first sets isGameFinished and turns the other into a no-op.
 */
using UnityEngine;

public class GameManager {
	
	/// <summary>
	/// Static and assigned only in awakeGame; the forwarding methods and SecurityPointScript read
	/// it directly.
	/// </summary>
	public static AbstractType gameTypeHandler;
	
	public string gameInfo = string.Empty;
	public string checkPointInfo = string.Empty;
	
	private Level currentLevel;
	public bool isGameFinished;
	public bool isWin;
	public float gameStartTime;
	public float timerTime;
	public Vector3 goalPosition;
	public string defaultCar = "Lamborghini";
	public int defaultLevel;
	
	private static GameManager _instance = null;

	public static GameManager instance{
		get{
			if(_instance == null){
				_instance = new GameManager();
			}
			return _instance;
		}
	}

	public static bool sportMode;
	
	public static bool cityMode;
	
	public void awakeGame(){
		Application.targetFrameRate = 40;
		
		if(Registry.getSelectedCar() == string.Empty){
			Registry.setSelectedCar(defaultCar);
		}
		
		Time.timeScale = 1f;
		isGameFinished = false;
		isWin = false;
		checkPointInfo = string.Empty;
		gameInfo = string.Empty;
		// This call fills currentLevel with the free-mode or default level before the gameType
		// checks below read the field directly.
		timerTime = getCurrentLevel().gameTimeLimit;
		// RacingType measures elapsed time from this value when it counts stars.
		gameStartTime = Time.time;
		// An unmatched gameType creates no handler, so gameTypeHandler keeps its previous value.
		if(instance.currentLevel.gameType == "lap"){
			gameTypeHandler = new LapType();
			gameTypeHandler.gameStart();
		}
		else if(instance.currentLevel.gameType == "racing"){
			gameTypeHandler = new RacingType();
			gameTypeHandler.gameStart();
		}
		else if(instance.currentLevel.gameType == "checkpoints"){
			gameTypeHandler = new CheckPointsType();
			gameTypeHandler.gameStart();
		}
		else if(instance.currentLevel.gameType == "jump"){
			gameTypeHandler = new JumpType();
			gameTypeHandler.gameStart();
		}
		else if(instance.currentLevel.gameType == "offroad"){
			gameTypeHandler = new OffroadType();
			gameTypeHandler.gameStart();
		}
		else if(instance.currentLevel.gameType == "free"){
			gameTypeHandler = new FreeType();
			gameTypeHandler.gameStart();
		}
	}
	
	public void timerFinished(){
		gameTypeHandler.timerFinished();
	}
	
	public void enterPositionEvent(string info){	
		gameTypeHandler.enterPositionEvent(info);	
	}
	
	public void registerCheckpoint(){
		gameTypeHandler.registerCheckpoint();
	}
	
	public void doWinAction(){
		// Ignored once the run has ended, by a win or a death, so stars and achievements are
		// awarded once and never after a failed run.
		if(isGameFinished){
			return;
		}
		isGameFinished = true;
		isWin = true;
		int starsCount = gameTypeHandler.calculateLevelStars();
		SoundEffects.instance.playSound(SoundEffects.instance.winSound);
		// Stars are saved only when they beat this car's record for the level, and the total grows
		// by the difference: a 2-star record beaten with 3 stars on a total of 50 gives 51.
		if(starsCount > PlayerModel.instance.getLevelStars(Registry.getSelectedCar(), currentLevel.id)){
			int totalStars = PlayerModel.instance.getTotalStars();
			PlayerModel.instance.setTotalStars(PlayerModel.instance.getTotalStars()
				+ starsCount - PlayerModel.instance.getLevelStars(Registry.getSelectedCar(), currentLevel.id));
			PlayerModel.instance.setLevelStars(Registry.getSelectedCar(), currentLevel.id, starsCount);
			int curtotalStars = PlayerModel.instance.getTotalStars();
			// totalStars still holds the total from before the update, so the unlock and
			// achievement checks fire only on the win that crosses a threshold; going from 139 to
			// 141, for example, crosses 140.
			Vehicle newVehicle = Vehicles.instance.getUnlockedVehicle(totalStars, curtotalStars);
			if(newVehicle != null){
				PlayServiceUtilScript.submitAchievement(newVehicle.achievementName);	
				gameInfo += "New Achievement: " + newVehicle.name + "\n";
			}
			PlayServiceUtilScript.submitLeaderboardScore(curtotalStars);	
			if(totalStars < 140 && 140 <= curtotalStars){
				PlayServiceUtilScript.submitAchievement("achievement_champion");
				gameInfo += "New Achievement: Champlion \n";
			}
			if(totalStars < 162 && 162 <= curtotalStars){
				PlayServiceUtilScript.submitAchievement("achievement_absolute_champion");
				gameInfo += "New Achievement: Absolute Champlion \n";
			}
		}
	}
	
	/// <summary>
	/// isWin stays false here, and once isGameFinished is set, any later win is ignored as well.
	/// </summary>
	public void doDeathAction(){
		if(isGameFinished){
			return;
		}
		isGameFinished = true;		
		SoundEffects.instance.playSound(SoundEffects.instance.deathSound);
	}
	
	public static void showHint(string hint){
		
	}
	
	public bool isTimeTrackerNeeded(){
		if(currentLevel.gameTimeLimit != 0 || currentLevel.goodFinishTime != 0){
			return true;
		}
		else{
			return false;
		}
	}
	
	public void setCurrentLevel(int id){	
		currentLevel = Levels.instance.getByIndex(id);
	}
	
	public void setCurrentLevel(Level level){
		currentLevel = level;
	}
	
	/// <summary>
	/// In sport or city mode every call builds a new Level and replaces currentLevel, so changes
	/// made to the returned object do not last. Otherwise the default level of the selected car's
	/// group is loaded only when no level is set.
	/// </summary>
	public Level getCurrentLevel(){
		if(sportMode){
			currentLevel = new Level(6, "Sport", "free", "mountains_small");
			currentLevel.description = "Free Mode : SPORT";
			currentLevel.hintMessage1 = "You can train your driving skills in free mode.";
		}
		else if(cityMode){
			currentLevel = new Level(7, "City", "free", "city");
			currentLevel.description = "Free Mode : CITY";
			currentLevel.hintMessage1 = "You can train your driving skills in free mode.";
		}
		else if(currentLevel == null){
			Levels.instance.setGroup(Registry.getSelectedCar());
			currentLevel = Levels.instance.getByIndex(defaultLevel);
		}
		return currentLevel;
	}
	
	public string getNextLevelName(){
		Level next = Levels.instance.getByIndex(getCurrentLevel().id + 1);
		// A missing next level, or one with id 6, ends this car's group. The name then comes from
		// the next vehicle, but only if the total stars reach its unlock minimum.
		if(next == null || next.id == 6){
			Vehicle nextVehicle = Vehicles.instance.getByIndex(Vehicles.instance.getByName(Registry.getSelectedCar()).id + 1);
			if(nextVehicle == null){
				return string.Empty;
			}
			if(nextVehicle.minStarsToUnlock <= PlayerModel.instance.getTotalStars()){
				return nextVehicle.name + " - Level " + 1;
			}else{
				return string.Empty;
			}
		}
		else{
			// The number shown is the current id plus 2, so a current id of 0 gives "Level 2".
			return Registry.getSelectedCar() + " - Level " + (getCurrentLevel().id + 2);
		}
	}
	
	public void setToNextLevel(){
		Level next = Levels.instance.getByIndex(getCurrentLevel().id + 1);
		// Uses the same end-of-group rule as getNextLevelName but skips the star check. It
		// switches the selected car and the level group and starts at index 0; if there is no next
		// vehicle, nothing changes.
		if(next == null || next.id == 6){
			Vehicle nextVehicle = Vehicles.instance.getByIndex(Vehicles.instance.getByName(Registry.getSelectedCar()).id + 1);
			if(nextVehicle == null){
				return;
			}else{
				Registry.setSelectedCar(nextVehicle.name);	
				Levels.instance.setGroup(nextVehicle.name);
				next = Levels.instance.getByIndex(0);
				currentLevel = next;
			}
		}
		else{
			currentLevel = next;
		}
	}
}
