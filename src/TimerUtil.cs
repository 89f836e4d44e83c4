using UnityEngine;

/// <summary>
/// The level timer: counts GameManager.timerTime down while the run goes on, in levels with a time
/// limit, and reports when it runs out.
/// </summary>
public class TimerUtil : MonoBehaviour {
	
	void Update () {
		// A zero gameTimeLimit means the level has no limit (race, jump, free).
		if(GameManager.instance.isGameFinished || GameManager.instance.getCurrentLevel().gameTimeLimit == 0){
			return;
		}
		GameManager.instance.timerTime -= Time.deltaTime;
		if(GameManager.instance.timerTime <= 0){
			GameManager.instance.timerTime = 0;
			GameManager.instance.timerFinished();
		}
	}
	
	public static void stopTime(){
		Time.timeScale = 0;
	}
}
