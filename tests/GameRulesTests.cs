/*
 * Plays single levels of the Lamborghini and Audi groups by entering gates directly and stepping
 * frames. Checks each game type's wins, stars, timer bonus and death, and the stored stars,
 * achievements and next-level choice that follow a win.
 */
using UnityEngine;
using Xunit;

public class GameRulesTests {
	
	[Fact]
	public void aLapNeedsBothSecurityPointsAndGivesTimeUntilTheLastLapWins(){
		Play.reset();
		// Lamborghini "2 - Lap": two laps, 155 s more for each lap.
		LevelScene scene = Play.level("Lamborghini", 1);
		GameObject point1 = scene.addGate<SecurityPointScript>("security point 1");
		GameObject point2 = scene.addGate<SecurityPointScript>("security point 2");
		GameObject finish = scene.addGate<FinishPositionScript>("finish");
		// A finish with no security point passed counts no lap. Neither does point 1 twice with
		// point 2 missing, so the info stays 0/2.
		scene.enter(finish);
		scene.enter(point1);
		scene.enter(point1);
		scene.enter(finish);
		Assert.Equal("0/2", GameManager.instance.checkPointInfo);
		// No frames run between these entries, so the timer changes only through the lap bonus.
		float timeLeft = GameManager.instance.timerTime;
		scene.enter(point2);
		scene.enter(finish);
		Assert.Equal("1/2", GameManager.instance.checkPointInfo);
		Assert.Equal(timeLeft + 155, GameManager.instance.timerTime);
		scene.enter(point1);
		scene.enter(point2);
		// The last lap wins without adding the 155 s again.
		scene.enter(finish);
		Assert.True(GameManager.instance.isWin);
		Assert.Equal(timeLeft + 155, GameManager.instance.timerTime);
	}
	
	[Fact]
	public void raceStarsFollowTheElapsedTime(){
		Play.reset();
		// Lamborghini "3 - Race": three stars within 85 s, two within 106.25 s.
		Play.level("Lamborghini", 2);
		// Elapsed time grows with the frames: 83 frames are under the 85 s bound, 105 under 106.25
		// s, and one more frame is past it.
		Play.frames(83);
		Assert.Equal(3, GameManager.gameTypeHandler.calculateLevelStars());
		Play.frames(22);
		Assert.Equal(2, GameManager.gameTypeHandler.calculateLevelStars());
		Play.frames(1);
		Assert.Equal(1, GameManager.gameTypeHandler.calculateLevelStars());
	}
	
	[Fact]
	public void aJumpFinishWinsThreeStars(){
		Play.reset();
		LevelScene scene = Play.level("Lamborghini", 3);
		scene.enter(scene.addGate<FinishPositionScript>("finish"));
		Assert.True(GameManager.instance.isWin);
		Assert.Equal(3, PlayerModel.instance.getLevelStars("Lamborghini", 3));
	}
	
	[Fact]
	public void freeModesGiveTheirLevelIgnoreEveryEventAndSwitchOnTheirStart(){
		Play.reset();
		// A numbered Audi level leaves the free mode start switched off.
		Assert.False(Play.level("Audi", 0).freeModeStart.activeSelf);
		Play.restart();
		GameManager.sportMode = true;
		Assert.Equal("Sport", GameManager.instance.getCurrentLevel().name);
		Play.restart();
		GameManager.cityMode = true;
		// In city mode the free mode start comes on after one frame. Neither a finish nor an
		// expired timer ends the run.
		LevelScene scene = new LevelScene("Audi");
		Play.frames(1);
		Assert.Equal("City", GameManager.instance.getCurrentLevel().name);
		Assert.IsType<FreeType>(GameManager.gameTypeHandler);
		Assert.True(scene.freeModeStart.activeSelf);
		scene.enter(scene.addGate<FinishPositionScript>("finish"));
		GameManager.instance.timerFinished();
		Assert.False(GameManager.instance.isGameFinished);
		Assert.Equal(0, GameManager.gameTypeHandler.calculateLevelStars());
	}
	
	[Fact]
	public void aWreckBringsADeathClearsTheFlagAndStopsTimeFiveSecondsLater(){
		Play.reset();
		Play.level("Lamborghini", 2);
		// The wreck flag alone brings the death within four frames and is cleared. Time keeps
		// running until the fifth frame sets the time scale to 0.
		Registry.setInt("FullyDamaged", 1);
		Play.frames(4);
		Assert.True(GameManager.instance.isGameFinished);
		Assert.False(GameManager.instance.isWin);
		Assert.Equal(0, Registry.getInt("FullyDamaged"));
		Assert.Equal(1f, Time.timeScale);
		Play.frames(1);
		Assert.Equal(0f, Time.timeScale);
	}
	
	[Fact]
	public void theTimeTrackerIsNeededForATimeLimitOrAGoodFinishTime(){
		Play.reset();
		Levels.instance.setGroup("Lamborghini");
		GameManager.instance.setCurrentLevel(0);
		// Level indexes 0 and 2 need the tracker; index 3 does not.
		Assert.True(GameManager.instance.isTimeTrackerNeeded());
		GameManager.instance.setCurrentLevel(2);
		Assert.True(GameManager.instance.isTimeTrackerNeeded());
		GameManager.instance.setCurrentLevel(3);
		Assert.False(GameManager.instance.isTimeTrackerNeeded());
	}
	
	[Fact]
	public void aWinStoresOnlyAnImprovementAndAnnouncesTheCarItUnlocks(){
		Play.reset();
		// With 27 total and 1 stored star, the three-star win adds only the 2-star gain, giving 29
		// and passing Chevrolet's 28. Replaying with 3 stored adds nothing and announces nothing.
		PlayerModel.instance.setTotalStars(27);
		PlayerModel.instance.setLevelStars("Lamborghini", 3, 1);
		LevelScene scene = Play.level("Lamborghini", 3);
		scene.enter(scene.addGate<FinishPositionScript>("finish"));
		Assert.Equal(29, PlayerModel.instance.getTotalStars());
		Assert.Equal(3, PlayerModel.instance.getLevelStars("Lamborghini", 3));
		Assert.Equal("New Achievement: Chevrolet\n", GameManager.instance.gameInfo);
		Play.restart();
		scene = Play.level("Lamborghini", 3);
		scene.enter(scene.addGate<FinishPositionScript>("finish"));
		Assert.True(GameManager.instance.isWin);
		Assert.Equal(29, PlayerModel.instance.getTotalStars());
		Assert.Equal("", GameManager.instance.gameInfo);
	}
	
	[Fact]
	public void aRepeatWinIsIgnored(){
		Play.reset();
		// Lamborghini "1 - Checkpoints": 4 checkpoints; a fifth one wins again.
		LevelScene scene = Play.level("Lamborghini", 0);
		GameObject[] checkpoints = new GameObject[5];
		for(int i = 0; i < 5; i++){
			checkpoints[i] = scene.addGate<CheckPointScript>("checkpoint");
			// The first four checkpoints win with 1 s left. The fifth, a new gate with 100 s left,
			// must not rescore the stored 1 star.
			GameManager.instance.timerTime = i < 4 ? 1 : 100;
			scene.enter(checkpoints[i]);
		}
		Assert.Equal(1, PlayerModel.instance.getLevelStars("Lamborghini", 0));
	}
	
	[Fact]
	public void theWinThatReaches140StarsEarnsTheChampionAchievement(){
		Play.reset();
		// 137 plus the jump's three stars makes 140.
		PlayerModel.instance.setTotalStars(137);
		LevelScene scene = Play.level("Lamborghini", 3);
		scene.enter(scene.addGate<FinishPositionScript>("finish"));
		Assert.Equal("New Achievement: Champlion \n", GameManager.instance.gameInfo);
	}
	
	[Fact]
	public void theNextLevelIsInTheGroupThenTheNextCarOnceItsStarsAreMet(){
		Play.reset();
		Registry.setSelectedCar("Lamborghini");
		Levels.instance.setGroup("Lamborghini");
		// Index 2 is level 3, so the next is level 4. Audi index 5 has no next level in its group,
		// and the next car is offered only once 28 total stars are reached.
		GameManager.instance.setCurrentLevel(2);
		Assert.Equal("Lamborghini - Level 4", GameManager.instance.getNextLevelName());
		Registry.setSelectedCar("Audi");
		Levels.instance.setGroup("Audi");
		GameManager.instance.setCurrentLevel(5);
		Assert.Equal("", GameManager.instance.getNextLevelName());
		PlayerModel.instance.setTotalStars(28);
		Assert.Equal("Chevrolet - Level 1", GameManager.instance.getNextLevelName());
		// Moving on switches the selected car, and the current level becomes that car's first.
		GameManager.instance.setToNextLevel();
		Assert.Equal("Chevrolet", Registry.getSelectedCar());
		Assert.Equal("1 - Race", GameManager.instance.getCurrentLevel().name);
		Assert.Equal("2 - Lap", Levels.instance.getByIndex(1).name);
	}
}
