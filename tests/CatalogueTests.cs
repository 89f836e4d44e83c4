/*
 * Checks the level and car catalogues and the player's first-run settings. Each test starts from
 * Play.reset, and Play.restart checks which values survive a restart.
 */
using System.Linq;
using Xunit;

public class CatalogueTests {
	
	[Fact]
	public void theLevelCatalogueKnowsItsGroupsAndKeepsTheSavedLevelNumber(){
		Play.reset();
		Levels.instance.setGroup("Unknown");
		Assert.Null(Levels.instance.getLevels());
		Levels.instance.setGroup("Audi");
		Assert.Null(Levels.instance.getByIndex(6));
		// Level IDs count from 1, and both the increased and the set value survive a restart.
		Assert.Equal(1, Levels.instance.getCurrentLevelID());
		Levels.instance.increaseLevel();
		Play.restart();
		Assert.Equal(2, Levels.instance.getCurrentLevelID());
		Levels.instance.setLevel(5);
		Play.restart();
		Assert.Equal(5, Levels.instance.getCurrentLevelID());
	}
	
	[Fact]
	public void theVehicleCatalogueUnlocksCarsFromTheThirdOn(){
		Play.reset();
		// Nine cars, and the first two need no stars. Going from 27 to 28 stars crosses
		// Chevrolet's threshold. Going from 28 to 41 crosses none, since the next threshold is 42.
		Assert.Equal(new[] { 0, 0, 28, 42, 56, 70, 85, 99, 113 }, Enumerable.Range(0, 9).Select(i => Vehicles.instance.getByIndex(i).minStarsToUnlock));
		Assert.Equal("Chevrolet", Vehicles.instance.getUnlockedVehicle(27, 28).name);
		Assert.Null(Vehicles.instance.getUnlockedVehicle(28, 41));
		Assert.Null(Vehicles.instance.getByName("Unknown"));
		Assert.Null(Vehicles.instance.getByIndex(9));
	}
	
	[Fact]
	public void aFirstRunSetsTheDefaultsOnceAndStarsAreKeptPerCar(){
		Play.reset();
		Assert.Equal("Fast", PlayerModel.instance.getSensetivity());
		Assert.Equal(GameSettings.controlType.DOUBLE_BUTTONS, GameSettings.getControlType());
		PlayerModel.instance.setSensetivity("Slow");
		Play.restart();
		Assert.Equal("Slow", PlayerModel.instance.getSensetivity());
		PlayerModel.instance.setLevelStars("Audi", 2, 3);
		Assert.Equal(3, PlayerModel.instance.getLevelStars("Audi", 2));
		Assert.Equal(0, PlayerModel.instance.getLevelStars("Lamborghini", 2));
	}
}
