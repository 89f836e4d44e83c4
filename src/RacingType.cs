/*
 * Racing mode wins on "finish" and loses when the timer expires. Stars come from the time elapsed
 * since gameStartTime: within goodFinishTime gives 3, within 1.25 times it gives 2. For example,
 * with a goodFinishTime of 60, finishing at 70 gives 2.
 */
using UnityEngine;

public class RacingType : AbstractType
{
	public RacingType ()
	{
	}
	
	public override void gameStart ()
	{
		
	}
	
	public override void checkWin(){
		
	}
	
	public override void timerFinished(){
		GameManager.instance.doDeathAction();
	}
	
	public override void enterPositionEvent(string info){
		if(info == "finish"){
			GameManager.instance.doWinAction();	
		}
	}
	
	public override int calculateLevelStars(){
		if(Time.time - GameManager.instance.gameStartTime <= GameManager.instance.getCurrentLevel().goodFinishTime){
			return 3;
		}
		else if(Time.time - GameManager.instance.gameStartTime <= GameManager.instance.getCurrentLevel().goodFinishTime * 1.25f){
			return 2;	
		}
		else{
			return 1;	
		}
	}
}
