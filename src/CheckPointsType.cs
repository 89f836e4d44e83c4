/// <summary>
/// Runs a checkpoint mode. Each "checkpoint" event raised through GameManager adds one to the
/// count, refreshes the "passed/needed" text, calls checkWin, and adds bonus time while the run is
/// still on. The run is won through doWinAction once the count reaches the level's
/// neededCheckpointsCount, and lost through doDeathAction when the timer expires. Stars come from
/// the time left: at least goodFinishTime gives 3, at least 65% of it gives 2, otherwise 1. For
/// example, with goodFinishTime 20 and 14 left, 14 &gt;= 13 gives 2.
/// </summary>
public class CheckPointsType : AbstractType
{
	public int passedCheckpointsCount;
	public CheckPointsType ()
	{
	}
	
	public override void gameStart ()
	{
		GameManager.instance.checkPointInfo = 0 + "/" + GameManager.instance.getCurrentLevel().neededCheckpointsCount;	
	}
	
	public override void checkWin(){
		if(passedCheckpointsCount >= GameManager.instance.getCurrentLevel().neededCheckpointsCount){
			GameManager.instance.doWinAction();	
		}
	}
	
	public override void timerFinished(){
		GameManager.instance.doDeathAction();
	}
	
	public override void enterPositionEvent(string info){
		if(info == "checkpoint"){
			SoundEffects.instance.playSound(SoundEffects.instance.checkPointSound);
			passedCheckpointsCount ++;
			GameManager.instance.checkPointInfo = passedCheckpointsCount + "/" + GameManager.instance.getCurrentLevel().neededCheckpointsCount;
			checkWin();
			// No bonus time is added once the run has ended.
			if(!GameManager.instance.isGameFinished){
				GameManager.instance.timerTime += GameManager.instance.getCurrentLevel().checkPointTimeToAdd;
			}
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
