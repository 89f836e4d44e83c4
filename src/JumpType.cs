/*
 * In jump mode, reaching the finish wins with a fixed three stars and timer expiry loses;
 * gameStart and checkWin do nothing.
 */
using UnityEngine;

public class JumpType : AbstractType
{
	public JumpType ()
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
		return 3;
	}
}
