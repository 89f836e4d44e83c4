/*
 * In lap mode, passedLapsCount is counted against the level's neededCheckpointsCount and shown as
 * "laps/needed". A "finish" event counts only after at least two "securitypoint" events since the
 * last lap; it then resets that count, checks for a win and adds bonus time while the run goes on.
 * Stars come from the time left, as in the checkpoint mode.
 */
using UnityEngine;

public class LapType : AbstractType
{
	public int passedLapsCount;
	public int passedSecurityPositionCount;
	public LapType ()
	{
	}
	
	public override void gameStart ()
	{
		GameManager.instance.checkPointInfo = 0 + "/" + GameManager.instance.getCurrentLevel().neededCheckpointsCount;	
	}
	
	public override void registerCheckpoint(){
		
	}

	public override void checkWin(){
		if(passedLapsCount >= GameManager.instance.getCurrentLevel().neededCheckpointsCount){
			GameManager.instance.doWinAction();
		}
	}
	
	public override void timerFinished(){
		GameManager.instance.doDeathAction();
	}
	
	public override void enterPositionEvent(string info){
		if(info == "finish"){
			// With fewer than two security points passed, the crossing is ignored and no counter
			// changes.
			if(passedSecurityPositionCount < 2){
				return;	
			}
			SoundEffects.instance.playSound(SoundEffects.instance.checkPointSound);
			passedLapsCount ++;
			passedSecurityPositionCount = 0;
			GameManager.instance.checkPointInfo = passedLapsCount + "/" + GameManager.instance.getCurrentLevel().neededCheckpointsCount;
			checkWin();
			if(!GameManager.instance.isGameFinished){
				GameManager.instance.timerTime += GameManager.instance.getCurrentLevel().checkPointTimeToAdd;
			}
		}
		else if(info == "securitypoint"){
			passedSecurityPositionCount ++ ;	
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
