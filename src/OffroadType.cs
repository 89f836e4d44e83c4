/*
 * In offroad mode the checkpoint total is learned at runtime: each registerCheckpoint call raises
 * registeredCheckpointsCount and refreshes the "passed/registered" text. "checkpoint" events raise
 * the passed count without adding time, and only a "finish" event checks for a win. Stars come
 * from the time left, as in the checkpoint mode.
 */
using UnityEngine;

public class OffroadType : AbstractType
{
	public int registeredCheckpointsCount;
	public int passedCheckpointsCount;
	
	public OffroadType ()
	{
	}
	
	public override void gameStart ()
	{
	}
	
	public override void registerCheckpoint(){
		registeredCheckpointsCount ++;
		GameManager.instance.checkPointInfo = passedCheckpointsCount + "/" + registeredCheckpointsCount;	
	}
	
	public override void checkWin(){
		// If no checkpoints were registered, 0 >= 0 holds, so the first finish wins.
		if(passedCheckpointsCount >= registeredCheckpointsCount){
			GameManager.instance.doWinAction();	
		}
	}
	
	public override void timerFinished(){
		GameManager.instance.doDeathAction();
	}
	
	public override void enterPositionEvent (string info){
		if(info == "finish"){
			checkWin();
		}
		else if(info == "checkpoint"){
			SoundEffects.instance.playSound(SoundEffects.instance.checkPointSound);
			passedCheckpointsCount ++;
			GameManager.instance.checkPointInfo = passedCheckpointsCount + "/" + registeredCheckpointsCount;
		}
	}
	
	public override int calculateLevelStars(){
		if(GameManager.instance.timerTime >= GameManager.instance.getCurrentLevel().goodFinishTime){
			return 3;
		}
		else if(GameManager.instance.timerTime >= GameManager.instance.getCurrentLevel().goodFinishTime * 0.65){
			return 2;	
		}
		else{
			return 1;	
		}
	}
}
