/*
 * Checks that, after a reset and with nothing chosen, the first frame selects Lamborghini's first
 * checkpoints level and shows its gates.
 */
using UnityEngine;
using Xunit;

public class LevelStartTests {
	
	[Fact]
	public void theFirstFrameStartsTheDefaultCarsFirstLevel(){
		Play.reset();
		LevelScene scene = new LevelScene("Lamborghini");
		EngineLoop.step(0.025f);
		Assert.Equal("Lamborghini", Registry.getSelectedCar());
		Assert.Equal("1 - Checkpoints", GameManager.instance.getCurrentLevel().name);
		Assert.IsType<CheckPointsType>(GameManager.gameTypeHandler);
		Assert.Equal("0/4", GameManager.instance.checkPointInfo);
		Assert.True(scene.gates.activeSelf);
	}
}
