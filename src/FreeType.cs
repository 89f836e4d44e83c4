/// <summary>
/// Free mode: there is nothing to win or lose, so every event is ignored and no stars are earned.
/// </summary>
public class FreeType : AbstractType
{
	public override void gameStart ()
	{
	}
	
	public override void checkWin(){
	}
	
	public override void timerFinished(){
	}
	
	public override void enterPositionEvent(string info){
	}
	
	public override int calculateLevelStars(){
		return 0;
	}
}
