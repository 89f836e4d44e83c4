/*
 * Holds every level definition in a lazily created singleton. The private constructor loads the
 * saved current level number from PlayerPrefs, then builds nine named groups of six Level objects
 * each, keyed by level name. Callers pick a group with setGroup, which points levels at that
 * group's dictionary and rebuilds a position-to-name map; getLevels and getByIndex then read from
 * that selection. setGroup must come before index lookups, because the map is filled only there.
 * The current level number is independent of the group selection: it lives in a static field, and
 * increaseLevel and setLevel write it to the "Level" PlayerPrefs key.
 */
using UnityEngine;
using System.Collections.Generic;
 
public class Levels {
 
    /// <summary>
    /// Created on first read of the instance getter; the constructor is private, so all callers
    /// share this one object.
    /// </summary>
    private static Levels _instance;
	
	/// <summary>
	/// Static, so it is shared no matter how many instances exist; it is loaded by
	/// setupCurrentLevel and changed only by increaseLevel and setLevel, each of which also writes
	/// PlayerPrefs.
	/// </summary>
	private static int currentLevelID;
	/// <summary>
	/// Outer key is the group name registered at the end of each constructor block; inner
	/// dictionary maps a level's name to its Level. It is filled only in the constructor.
	/// </summary>
	private Dictionary<string, Dictionary<string, Level>> levelGroups = new Dictionary<string, Dictionary<string, Level>>();
	
	/// <summary>
	/// The group chosen by setGroup, meaning the same dictionary object stored in levelGroups. It
	/// starts empty, so getLevels returns an empty dictionary before any group is picked, and it
	/// becomes null after an unknown group name.
	/// </summary>
	private Dictionary<string, Level> levels = new Dictionary<string, Level>();
	/// <summary>
	/// Position-to-name index rebuilt whenever setGroup succeeds; it lets getByIndex find a level
	/// by number instead of by name.
	/// </summary>
	private Dictionary<int, string> levelNameMap = new Dictionary<int, string>();
	
    /// <summary>
    /// Runs once, from the instance getter. After restoring currentLevelID, every group is built
    /// the same way: reset i to 0, create a dictionary, add six levels with ids 0 to 5 by
    /// incrementing i after each Add, then register the dictionary in levelGroups.
    /// </summary>
    private Levels() {
		// Loads the saved level number into the static field, so first access to the singleton
		// also restores progress.
		setupCurrentLevel();
		Level lvl;
		
		// Per-group id counter; it is reset before each group, so ids restart at 0 in every group.
		int i = 0;
		Dictionary<string, Level> lambo = new Dictionary<string, Level>();
		
		// Level names are the dictionary keys, and Dictionary.Add throws ArgumentException on a
		// repeated key, so names within one group must stay distinct; the leading number keeps
		// them so.
		string level_name = "1 - Checkpoints";
		// Across this constructor the third argument is one of "checkpoints", "lap", "racing" or
		// "jump", and the fourth is one of "city", "desert_small", "mountains_small" or
		// "winter_small"; every "checkpoints" level is paired with "city".
		lvl = new Level(i, level_name, "checkpoints", "city");
		lvl.description = "Pass 4 checkpoints";
		lvl.hintMessage1 = "Each checkpoint will give more time";
		// Checkpoint and lap levels set neededCheckpointsCount, gameTimeLimit and
		// checkPointTimeToAdd; racing and jump levels leave all three at Level's defaults.
		lvl.neededCheckpointsCount = 4;
		lvl.gameTimeLimit = 65.0f;
		lvl.checkPointTimeToAdd = 65.0f;
		lvl.goodFinishTime = 30f;
		
		lambo.Add(level_name, lvl);
		i++;
		
		level_name = "2 - Lap";
		lvl = new Level(i, level_name, "lap", "desert_small");
		lvl.description = "Finish 2 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 2;
		lvl.gameTimeLimit = 155.0f;
		lvl.checkPointTimeToAdd = 155.0f;
		lvl.goodFinishTime = 35f;
		
		lambo.Add(level_name, lvl);
		i++;
		
		level_name = "3 - Race";
		lvl = new Level(i, level_name, "racing", "mountains_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		// Racing levels set goodFinishTime besides the text fields; count and time limits stay at
		// Level's defaults.
		lvl.goodFinishTime = 85f;
		
		lambo.Add(level_name, lvl);
		i++;
		
		level_name = "4 - Jump";
		lvl = new Level(i, level_name, "jump", "winter_small");
		// Jump levels set only a description, so hint, count, time limits and goodFinishTime all
		// keep Level's defaults.
		lvl.description = "Drive, jump, pass the finish line";
		
		lambo.Add(level_name, lvl);
		i++;
		
		level_name = "5 - Lap";
		lvl = new Level(i, level_name, "lap", "winter_small");
		lvl.description = "Finish 1 lap on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 1;
		lvl.gameTimeLimit = 120.0f;
		lvl.checkPointTimeToAdd = 120.0f;
		lvl.goodFinishTime = 35f;
		
		lambo.Add(level_name, lvl);
		i++;
		
		level_name = "6 - Race";
		lvl = new Level(i, level_name, "racing", "desert_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		lvl.goodFinishTime = 80f;
		
		lambo.Add(level_name, lvl);
		i++;
		
		// The string passed to setGroup must match this key exactly; the default string comparer
		// is ordinal and case-sensitive.
		levelGroups.Add("Lamborghini", lambo);
		

		
		
		
		i = 0;
		// Second group: lap, racing, checkpoints, jump, racing, lap.
		Dictionary<string, Level> audi = new Dictionary<string, Level>();
		
		level_name = "1 - Lap";
		lvl = new Level(i, level_name, "lap", "winter_small");
		lvl.description = "Finish 2 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 2;
		lvl.gameTimeLimit = 90.0f;
		lvl.checkPointTimeToAdd = 90.0f;
		lvl.goodFinishTime = 25f;
		
		audi.Add(level_name, lvl);
		i++;
		
		level_name = "2 - Race";
		lvl = new Level(i, level_name, "racing", "desert_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		lvl.goodFinishTime = 125f;
		
		audi.Add(level_name, lvl);
		i++;
		
		level_name = "3 - Checkpoints";
		lvl = new Level(i, level_name, "checkpoints", "city");
		lvl.description = "Pass 4 checkpoints";
		lvl.hintMessage1 = "Each checkpoint will give more time";
		lvl.neededCheckpointsCount = 4;
		lvl.gameTimeLimit = 45.0f;
		// Here checkPointTimeToAdd (25) is lower than gameTimeLimit (45), whereas in the timed
		// levels before it the two are equal; the fields are set independently.
		lvl.checkPointTimeToAdd = 25.0f;
		lvl.goodFinishTime = 25f;
		
		audi.Add(level_name, lvl);
		i++;
		
		level_name = "4 - Jump";
		lvl = new Level(i, level_name, "jump", "mountains_small");
		lvl.description = "Drive, jump, pass the finish line";
		
		audi.Add(level_name, lvl);
		i++;
		
		level_name = "5 - Race";
		lvl = new Level(i, level_name, "racing", "winter_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		lvl.goodFinishTime = 115f;
		
		audi.Add(level_name, lvl);
		i++;
		
		level_name = "6 - Lap";
		lvl = new Level(i, level_name, "lap", "desert_small");
		lvl.description = "Finish 3 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 3;
		lvl.gameTimeLimit = 150.0f;
		lvl.checkPointTimeToAdd = 150.0f;
		lvl.goodFinishTime = 35f;
		
		audi.Add(level_name, lvl);
		i++;
		
		levelGroups.Add("Audi", audi);
		
				
		
		
		
		i = 0;
		// Third group: racing, lap, checkpoints, jump, lap, lap.
		Dictionary<string, Level> chevy = new Dictionary<string, Level>();
		
		level_name = "1 - Race";
		lvl = new Level(i, level_name, "racing", "mountains_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		lvl.goodFinishTime = 120f;
		
		chevy.Add(level_name, lvl);
		i++;
		
		level_name = "2 - Lap";
		lvl = new Level(i, level_name, "lap", "desert_small");
		lvl.description = "Finish 2 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 2;
		lvl.gameTimeLimit = 85.0f;
		lvl.checkPointTimeToAdd = 85.0f;
		lvl.goodFinishTime = 35f;
		
		chevy.Add(level_name, lvl);
		i++;
		
		level_name = "3 - Checkpoints";
		lvl = new Level(i, level_name, "checkpoints", "city");
		lvl.description = "Pass 7 checkpoints";
		lvl.hintMessage1 = "Each checkpoint will give more time";
		lvl.neededCheckpointsCount = 7;
		lvl.gameTimeLimit = 90.0f;
		lvl.checkPointTimeToAdd = 60.0f;
		lvl.goodFinishTime = 120f;
		
		chevy.Add(level_name, lvl);
		i++;
		
		level_name = "4 - Jump";
		lvl = new Level(i, level_name, "jump", "desert_small");
		lvl.description = "Drive, jump, pass the finish line";
		
		chevy.Add(level_name, lvl);
		i++;
		
		level_name = "5 - Lap";
		lvl = new Level(i, level_name, "lap", "winter_small");
		lvl.description = "Finish 1 lap on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 1;
		lvl.gameTimeLimit = 100.0f;
		// checkPointTimeToAdd (110) exceeds gameTimeLimit (100) here; nothing in this class
		// relates the two values.
		lvl.checkPointTimeToAdd = 110.0f;
		lvl.goodFinishTime = 15f;
		
		chevy.Add(level_name, lvl);
		i++;
		
		level_name = "6 - Lap";
		lvl = new Level(i, level_name, "lap", "mountains_small");
		lvl.description = "Finish 1 lap on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 1;
		lvl.gameTimeLimit = 180f;
		lvl.checkPointTimeToAdd = 110.0f;
		lvl.goodFinishTime = 15f;
		
		chevy.Add(level_name, lvl);
		i++;
		
		levelGroups.Add("Chevrolet", chevy);
		
		
		i = 0;
		// Fourth group: checkpoints, lap, lap, racing, lap, racing.
		Dictionary<string, Level> saleen = new Dictionary<string, Level>();
		
		level_name = "1 - Checkpoints";
		lvl = new Level(i, level_name, "checkpoints", "city");
		lvl.description = "Pass 7 checkpoints";
		lvl.hintMessage1 = "Each checkpoint will give more time";
		lvl.neededCheckpointsCount = 7;
		lvl.gameTimeLimit = 70.0f;
		lvl.checkPointTimeToAdd = 40f;
		lvl.goodFinishTime = 30f;
		
		saleen.Add(level_name, lvl);
		i++;
		
		level_name = "2 - Lap";
		lvl = new Level(i, level_name, "lap", "desert_small");
		lvl.description = "Finish 2 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 2;
		lvl.gameTimeLimit = 120.0f;
		lvl.checkPointTimeToAdd = 120.0f;
		lvl.goodFinishTime = 30f;
		
		saleen.Add(level_name, lvl);
		i++;
		
		level_name = "3 - Lap";
		lvl = new Level(i, level_name, "lap", "mountains_small");
		lvl.description = "Finish 2 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 2;
		lvl.gameTimeLimit = 160.0f;
		lvl.checkPointTimeToAdd = 160.0f;
		lvl.goodFinishTime = 25f;
		
		saleen.Add(level_name, lvl);
		i++;
		
		level_name = "4 - Race";
		lvl = new Level(i, level_name, "racing", "mountains_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		lvl.goodFinishTime = 150f;
		
		saleen.Add(level_name, lvl);
		i++;
		
		level_name = "5 - Lap";
		lvl = new Level(i, level_name, "lap", "winter_small");
		lvl.description = "Finish 3 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 3;
		lvl.gameTimeLimit = 110.0f;
		lvl.checkPointTimeToAdd = 100.0f;
		lvl.goodFinishTime = 30f;
		
		saleen.Add(level_name, lvl);
		i++;
		
		level_name = "6 - Race";
		lvl = new Level(i, level_name, "racing", "desert_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		lvl.goodFinishTime = 190f;
		
		saleen.Add(level_name, lvl);
		i++;
		
		levelGroups.Add("Saleen", saleen);
		
		
		i = 0;
		// Fifth group: checkpoints, racing, jump, lap, jump, racing; it holds the one jump level
		// paired with "city" besides the seventh and eighth groups' jump levels.
		Dictionary<string, Level> nissan = new Dictionary<string, Level>();
		
		level_name = "1 - Checkpoints";
		lvl = new Level(i, level_name, "checkpoints", "city");
		lvl.description = "Pass 7 checkpoints";
		lvl.hintMessage1 = "Each checkpoint will give more time";
		lvl.neededCheckpointsCount = 7;
		lvl.gameTimeLimit = 25.0f;
		lvl.checkPointTimeToAdd = 20.0f;
		lvl.goodFinishTime = 35f;
		
		nissan.Add(level_name, lvl);
		i++;
		
		level_name = "2 - Race";
		lvl = new Level(i, level_name, "racing", "winter_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		lvl.goodFinishTime = 90f;
		
		nissan.Add(level_name, lvl);
		i++;
		
		level_name = "3 - Jump";
		lvl = new Level(i, level_name, "jump", "city");
		lvl.description = "Drive, jump, pass the finish line";
		
		nissan.Add(level_name, lvl);
		i++;
		
		level_name = "4 - Lap";
		lvl = new Level(i, level_name, "lap", "desert_small");
		lvl.description = "Finish 2 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 2;
		lvl.gameTimeLimit = 150.0f;
		lvl.checkPointTimeToAdd = 150.0f;
		lvl.goodFinishTime = 35f;
		
		nissan.Add(level_name, lvl);
		i++;
		
		level_name = "5 - Jump";
		lvl = new Level(i, level_name, "jump", "mountains_small");
		lvl.description = "Drive, jump, pass the finish line";
		
		nissan.Add(level_name, lvl);
		i++;
		
		level_name = "6 - Race";
		lvl = new Level(i, level_name, "racing", "desert_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		lvl.goodFinishTime = 40f;
		
		nissan.Add(level_name, lvl);
		i++;
		
		levelGroups.Add("Nissan", nissan);
		
		
		
		i = 0;
		// Sixth group: lap, lap, checkpoints, racing, jump, lap.
		Dictionary<string, Level> mustang = new Dictionary<string, Level>();
		
		level_name = "1 - Lap";
		lvl = new Level(i, level_name, "lap", "mountains_small");
		lvl.description = "Finish 3 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 3;
		lvl.gameTimeLimit = 150.0f;
		lvl.checkPointTimeToAdd = 150.0f;
		lvl.goodFinishTime = 25f;
		
		mustang.Add(level_name, lvl);
		i++;
		
		level_name = "2 - Lap";
		lvl = new Level(i, level_name, "lap", "desert_small");
		lvl.description = "Finish 3 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 3;
		lvl.gameTimeLimit = 60.0f;
		lvl.checkPointTimeToAdd = 60.0f;
		lvl.goodFinishTime = 15f;
		
		mustang.Add(level_name, lvl);
		i++;
		
		level_name = "3 - Checkpoints";
		lvl = new Level(i, level_name, "checkpoints", "city");
		lvl.description = "Pass 7 checkpoints";
		lvl.hintMessage1 = "Each checkpoint will give more time";
		lvl.neededCheckpointsCount = 7;
		lvl.gameTimeLimit = 40.0f;
		lvl.checkPointTimeToAdd = 30.0f;
		lvl.goodFinishTime = 25f;
		
		mustang.Add(level_name, lvl);
		i++;
		
		level_name = "4 - Race";
		lvl = new Level(i, level_name, "racing", "mountains_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		lvl.goodFinishTime = 90f;
		
		mustang.Add(level_name, lvl);
		i++;
		
		level_name = "5 - Jump";
		lvl = new Level(i, level_name, "jump", "winter_small");
		lvl.description = "Drive, jump, pass the finish line";
		
		mustang.Add(level_name, lvl);
		i++;
		
		level_name = "6 - Lap";
		lvl = new Level(i, level_name, "lap", "winter_small");
		lvl.description = "Finish 2 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 2;
		lvl.gameTimeLimit = 80.0f;
		lvl.checkPointTimeToAdd = 70.0f;
		lvl.goodFinishTime = 15f;
		
		mustang.Add(level_name, lvl);
		i++;
		
		levelGroups.Add("Mustang", mustang);
		
		i = 0;
		// Seventh group: checkpoints, lap, racing, racing, racing, jump; its checkpoint level
		// needs 13 checkpoints.
		Dictionary<string, Level> acura = new Dictionary<string, Level>();
		
		level_name = "1 - Checkpoints";
		lvl = new Level(i, level_name, "checkpoints", "city");
		lvl.description = "Pass 13 checkpoints";
		lvl.hintMessage1 = "Each checkpoint will give more time";
		lvl.neededCheckpointsCount = 13;
		lvl.gameTimeLimit = 50.0f;
		lvl.checkPointTimeToAdd = 12f;
		lvl.goodFinishTime = 20f;
		
		acura.Add(level_name, lvl);
		i++;
		
		level_name = "2 - Lap";
		lvl = new Level(i, level_name, "lap", "desert_small");
		lvl.description = "Finish 2 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 2;
		lvl.gameTimeLimit = 100.0f;
		lvl.checkPointTimeToAdd = 100.0f;
		lvl.goodFinishTime = 20f;
		
		acura.Add(level_name, lvl);
		i++;
		
		level_name = "3 - Race";
		lvl = new Level(i, level_name, "racing", "mountains_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		lvl.goodFinishTime = 70f;
		
		acura.Add(level_name, lvl);
		i++;
		
		level_name = "4 - Race";
		lvl = new Level(i, level_name, "racing", "desert_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		lvl.goodFinishTime = 140f;
		
		acura.Add(level_name, lvl);
		i++;
		
		level_name = "5 - Race";
		lvl = new Level(i, level_name, "racing", "winter_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		lvl.goodFinishTime = 100f;
		
		acura.Add(level_name, lvl);
		i++;
		
		level_name = "6 - Jump";
		lvl = new Level(i, level_name, "jump", "city");
		lvl.description = "Drive, jump, pass the finish line";
		
		acura.Add(level_name, lvl);
		i++;
		
		levelGroups.Add("Acura", acura);
		
		
		i = 0;
		// Eighth group: lap, lap, checkpoints, jump, lap, lap.
		Dictionary<string, Level> aston = new Dictionary<string, Level>();
		
		level_name = "1 - Lap";
		lvl = new Level(i, level_name, "lap", "mountains_small");
		lvl.description = "Finish 3 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 3;
		lvl.gameTimeLimit = 130.0f;
		lvl.checkPointTimeToAdd = 130.0f;
		lvl.goodFinishTime = 15f;
		
		aston.Add(level_name, lvl);
		i++;
		
		level_name = "2 - Lap";
		lvl = new Level(i, level_name, "lap", "mountains_small");
		lvl.description = "Finish 3 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 2;
		lvl.gameTimeLimit = 125.0f;
		lvl.checkPointTimeToAdd = 125.0f;
		lvl.goodFinishTime = 20f;
		
		aston.Add(level_name, lvl);
		i++;
		
		level_name = "3 - Checkpoints";
		lvl = new Level(i, level_name, "checkpoints", "city");
		lvl.description = "Pass 16 checkpoints";
		lvl.hintMessage1 = "Each checkpoint will give more time";
		lvl.neededCheckpointsCount = 16;
		// The smallest time values in the table sit with its largest count: 16 checkpoints,
		// gameTimeLimit 12 and checkPointTimeToAdd 6.
		lvl.gameTimeLimit = 12.0f;
		lvl.checkPointTimeToAdd = 6f;
		lvl.goodFinishTime = 17f;
		
		aston.Add(level_name, lvl);
		i++;
		
		level_name = "4 - Jump";
		lvl = new Level(i, level_name, "jump", "city");
		lvl.description = "Drive, jump, pass the finish line";
		
		aston.Add(level_name, lvl);
		i++;
		
		level_name = "5 - Lap";
		lvl = new Level(i, level_name, "lap", "winter_small");
		lvl.description = "Finish 2 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 2;
		lvl.gameTimeLimit = 65.0f;
		lvl.checkPointTimeToAdd = 65.0f;
		lvl.goodFinishTime = 10f;
		
		aston.Add(level_name, lvl);
		i++;
		
		level_name = "6 - Lap";
		lvl = new Level(i, level_name, "lap", "winter_small");
		lvl.description = "Finish 2 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 2;
		lvl.gameTimeLimit = 65.0f;
		lvl.checkPointTimeToAdd = 65.0f;
		lvl.goodFinishTime = 10f;
		
		aston.Add(level_name, lvl);
		i++;
		
		levelGroups.Add("Aston", aston);
		
		
		i = 0;
		// Ninth group: lap, lap, racing, lap, lap, checkpoints.
		Dictionary<string, Level> ferrari = new Dictionary<string, Level>();
		
		level_name = "1 - Lap";
		lvl = new Level(i, level_name, "lap", "desert_small");
		lvl.description = "Finish 3 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 3;
		lvl.gameTimeLimit = 50.0f;
		lvl.checkPointTimeToAdd = 50.0f;
		lvl.goodFinishTime = 20f;
		
		ferrari.Add(level_name, lvl);
		i++;
		
		level_name = "2 - Lap";
		lvl = new Level(i, level_name, "lap", "desert_small");
		lvl.description = "Finish 2 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 2;
		lvl.gameTimeLimit = 95.0f;
		lvl.checkPointTimeToAdd = 95.0f;
		lvl.goodFinishTime = 20f;
		
		ferrari.Add(level_name, lvl);
		i++;
		
		level_name = "3 - Race";
		lvl = new Level(i, level_name, "racing", "desert_small");
		lvl.description = "Follow the road and pass the finish line";
		lvl.hintMessage1 = "Be fast to get more stars";
		lvl.goodFinishTime = 125f;
		
		ferrari.Add(level_name, lvl);
		i++;
		
		level_name = "4 - Lap";
		lvl = new Level(i, level_name, "lap", "mountains_small");
		lvl.description = "Finish 3 laps on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 3;
		lvl.gameTimeLimit = 105.0f;
		lvl.checkPointTimeToAdd = 105.0f;
		lvl.goodFinishTime = 25f;
		
		ferrari.Add(level_name, lvl);
		i++;
		
		level_name = "5 - Lap";
		lvl = new Level(i, level_name, "lap", "winter_small");
		lvl.description = "Finish 3 lap on time";
		lvl.hintMessage1 = "Finishing each lap gives additional time";
		lvl.neededCheckpointsCount = 3;
		lvl.gameTimeLimit = 58.0f;
		lvl.checkPointTimeToAdd = 58.0f;
		lvl.goodFinishTime = 15f;
		
		ferrari.Add(level_name, lvl);
		i++;
		
		level_name = "6 - Checkpoints";
		lvl = new Level(i, level_name, "checkpoints", "city");
		lvl.description = "Pass 15 checkpoints";
		lvl.hintMessage1 = "Each checkpoint will give more time";
		lvl.neededCheckpointsCount = 15;
		lvl.gameTimeLimit = 25.0f;
		lvl.checkPointTimeToAdd = 25.0f;
		lvl.goodFinishTime = 10f;
		
		ferrari.Add(level_name, lvl);
		i++;
		
		
		
		// Last of the nine groups; levelGroups is not changed after construction.
		levelGroups.Add("Ferrari", ferrari);
    }
	
	/// <summary>
	/// Builds the singleton on first read, which is also when the saved level number is read from
	/// PlayerPrefs.
	/// </summary>
	public static Levels instance {
		get {
			if (_instance == null) {
				_instance = new Levels ();
			}
			return _instance;
		}
	}
	
	/// <summary>
	/// Switches the active group. On a hit, levels refers to that group's dictionary and the index
	/// map is rebuilt. On a miss both become null, so getLevels returns null, and a known group
	/// must be set again before getByIndex is called. For any group key registered above, a hit
	/// leaves levels with 6 entries and levelNameMap with keys 0 to 5.
	/// </summary>
	public void setGroup(string groupName) {
		Dictionary<string, Level> assignedGroup;
		bool exists = levelGroups.TryGetValue(groupName, out assignedGroup);
		if(exists) {
			levels = assignedGroup;
			// Must follow the assignment above, because createLevelNameMap walks levels.
			createLevelNameMap();
		} else {
			levelNameMap = null;
			levels = null;
		}
	}
	
	/// <summary>
	/// Numbers the entries in the order the dictionary enumerates them, starting at 0. It stores
	/// each Level's own name field rather than the key, so six levels give keys 0 to 5.
	/// </summary>
	private void createLevelNameMap() {
		int i = 0;
		// A fresh map every time, so switching groups replaces the old indices; reusing the old
		// map would make Add throw on index 0.
		levelNameMap = new Dictionary<int, string>();
		foreach(KeyValuePair<string, Level> pair in levels) { 
			levelNameMap.Add(i, pair.Value.name);
			i++;
		}		
	}
	
	/// <summary>
	/// Returns the live dictionary rather than a copy, so changes by a caller show up in
	/// getByIndex; returns null after an unknown group.
	/// </summary>
	public Dictionary<string, Level> getLevels() {
		return levels;
	}
	
	/// <summary>
	/// Two lookups: position to name in levelNameMap, then name to Level in levels. It returns null
	/// for an index outside 0 to count-1, or when a Level's name field differs from its key. Before
	/// any setGroup both maps are empty, so every index gives null.
	/// </summary>
	public Level getByIndex(int index) {
		string level_name;
		bool exists = levelNameMap.TryGetValue(index, out level_name);
		Level lvl;
		if(exists) {
			if(levels.TryGetValue(level_name, out lvl)) {
				return lvl;	
			}
		}
		return null;
	}
	
	/// <summary>
	/// Returns the value loaded by setupCurrentLevel or changed since by increaseLevel or setLevel.
	/// </summary>
	public int getCurrentLevelID() {
		return currentLevelID;
	}
	
	/// <summary>
	/// When the key is missing, the level becomes 1 and 1 is written, so later runs read it back;
	/// otherwise the stored int is used as it is.
	/// </summary>
	public void setupCurrentLevel() {
		if(PlayerPrefs.HasKey("Level")) {
			currentLevelID = PlayerPrefs.GetInt("Level");
		} else {
			currentLevelID = 1;
			PlayerPrefs.SetInt("Level", 1);
		}
	}
	
	/// <summary>
	/// Adds one and writes the result, so a stored 3 becomes 4 both in memory and under "Level".
	/// </summary>
	public void increaseLevel() {
		currentLevelID++;
		PlayerPrefs.SetInt("Level", currentLevelID);
	}
	
	/// <summary>
	/// Stores the given id in memory and under "Level" exactly as passed.
	/// </summary>
	public void setLevel(int id) {
		currentLevelID = id;
		PlayerPrefs.SetInt("Level", currentLevelID);
	}
}
