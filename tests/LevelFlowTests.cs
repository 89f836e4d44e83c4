/*
 * These tests play levels through Play and LevelScene, entering gates and stepping one-second
 * frames, then read GameManager's checkpoint text, timer, finish and win flags, and the stars
 * PlayerModel records. Each test starts from Play.reset, since the game's state is static and
 * would otherwise carry over between tests.
 */
using UnityEngine;
using Xunit;

public class LevelFlowTests {
	
	[Fact]
	public void aCheckpointCountsOnceForThePlayerAndGivesTimeUntilTheLastWins(){
		Play.reset();
		// Audi "3 - Checkpoints": 4 checkpoints, 45 s, 25 s more for each checkpoint.
		LevelScene scene = Play.level("Audi", 2);
		GameObject[] checkpoints = new GameObject[4];
		for(int i = 0; i < 4; i++){
			checkpoints[i] = scene.addGate<CheckPointScript>("checkpoint");
		}
		Play.frames(1);
		// A collider that is not the player's car goes through the first checkpoint, and the count
		// must stay at 0/4.
		checkpoints[0].SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<Collider>());
		Assert.Equal("0/4", GameManager.instance.checkPointInfo);
		float timeLeft = GameManager.instance.timerTime;
		scene.enter(checkpoints[0]);
		// Entering the same checkpoint a second time must neither count again nor add another 25
		// s.
		scene.enter(checkpoints[0]);
		Assert.Equal("1/4", GameManager.instance.checkPointInfo);
		Assert.Equal(timeLeft + 25, GameManager.instance.timerTime);
		scene.enter(checkpoints[1]);
		scene.enter(checkpoints[2]);
		// Three of the four checkpoints must not end the level.
		Assert.False(GameManager.instance.isGameFinished);
		scene.enter(checkpoints[3]);
		Assert.True(GameManager.instance.isWin);
		// The time left is well above the 25 s that three stars need.
		Assert.Equal(3, PlayerModel.instance.getLevelStars("Audi", 2));
	}
	
	[Theory]
	[InlineData(25f, 3)]
	[InlineData(17f, 2)]
	[InlineData(16f, 1)]
	public void checkpointStarsFollowTheTimeLeft(float timeLeft, int stars){
		Play.reset();
		// Three stars from 25 s left, two from 65% of that.
		Play.level("Audi", 2);
		GameManager.instance.timerTime = timeLeft;
		Assert.Equal(stars, GameManager.gameTypeHandler.calculateLevelStars());
	}
	
	[Fact]
	public void anOffroadFinishWinsOnlyAfterEveryRegisteredCheckpoint(){
		Play.reset();
		Registry.setSelectedCar("Audi");
		GameManager.instance.setCurrentLevel(new Level(0, "Offroad", "offroad", "desert_small"));
		LevelScene scene = new LevelScene("Audi");
		GameObject finish = scene.addGate<FinishPositionScript>("finish");
		GameObject first = scene.addGate<CheckPointScript>("checkpoint 1");
		GameObject second = scene.addGate<CheckPointScript>("checkpoint 2");
		Play.frames(2);
		Assert.IsType<OffroadType>(GameManager.gameTypeHandler);
		Assert.Equal("0/2", GameManager.instance.checkPointInfo);
		// Reaching the finish before both checkpoints must neither win nor end the level.
		scene.enter(finish);
		scene.enter(first);
		scene.enter(second);
		Assert.Equal("2/2", GameManager.instance.checkPointInfo);
		Assert.False(GameManager.instance.isGameFinished);
		scene.enter(finish);
		Assert.True(GameManager.instance.isWin);
	}
	
	[Fact]
	public void aTimeLimitRunsDownToADeathAndALaterFinishWinsNothing(){
		Play.reset();
		// Lamborghini "5 - Lap": one lap in 120 s.
		LevelScene scene = Play.level("Lamborghini", 4);
		GameObject point1 = scene.addGate<SecurityPointScript>("security point 1");
		GameObject point2 = scene.addGate<SecurityPointScript>("security point 2");
		GameObject finish = scene.addGate<FinishPositionScript>("finish");
		// Play.level already used one second, so 118 more frames leave 1 s of the 120 s limit, and
		// three more pass it.
		Play.frames(118);
		Assert.False(GameManager.instance.isGameFinished);
		Play.frames(3);
		Assert.True(GameManager.instance.isGameFinished);
		// The timer stops at zero and does not go below it.
		Assert.Equal(0, GameManager.instance.timerTime);
		// Gates entered after the time has run out must give no win and no stars.
		scene.enter(point1);
		scene.enter(point2);
		scene.enter(finish);
		Assert.False(GameManager.instance.isWin);
		Assert.Equal(0, PlayerModel.instance.getLevelStars("Lamborghini", 4));
	}
	
	[Fact]
	public void aLevelWithoutATimeLimitIsNotCountedDown(){
		Play.reset();
		Play.level("Lamborghini", 2);
		Play.frames(10);
		// Ten seconds pass, but the timer stays at zero and the level does not end.
		Assert.Equal(0, GameManager.instance.timerTime);
		Assert.False(GameManager.instance.isGameFinished);
	}
}
