/*
 * Keeps player settings and star counts in PlayerPrefs behind a lazily created single instance. On
 * first creation, when "player_first_run" reads 0 (also its value when the key is missing), it
 * sets the flag and stores the default sensitivity, control type and speed units.
 */
using UnityEngine;
 
public class PlayerModel {
 
    private static PlayerModel _instance;
	
	private PlayerModel() {
		if(PlayerPrefs.GetInt("player_first_run") == 0) {
			PlayerPrefs.SetInt("player_first_run", 1);
			setSensetivity("Fast");
			GameSettings.setControlType(GameSettings.controlType.DOUBLE_BUTTONS);
			GameSettings.setSpeedUnits(GameSettings.speedUnits.KPH);
		}
	}
	
	public static PlayerModel instance {
		get {
			if (_instance == null) {
				_instance = new PlayerModel ();
			}
			return _instance;
		}
	}
	
	public string getSensetivity() {
		return PlayerPrefs.GetString("sensetivity");
	}
	
	public void setSensetivity(string type) {
		PlayerPrefs.SetString("sensetivity", type);
	}
	
	public int getLevelStars(string levelGroupName, int level_id) {
		// The key joins the group name and level id, so group "G" with id 2 reads
		// "level_stars_G_2"; an unset key gives 0.
		return PlayerPrefs.GetInt("level_stars_" + levelGroupName + "_" + level_id, 0);
	}
	
	public void setLevelStars(string levelGroupName, int level_id, int starCount) {
		PlayerPrefs.SetInt("level_stars_" + levelGroupName + "_" + level_id, starCount);
	}
	
	public int getTotalStars(){
		return PlayerPrefs.GetInt("total_stars", 0);
	}
	
	public void setTotalStars(int starCount) {
		PlayerPrefs.SetInt("total_stars", starCount);
	}
}
