/// <summary>
/// The rules of one game type. GameManager makes one handler a level and passes it the level's
/// events.
/// </summary>
public abstract class AbstractType {
	
	public abstract void gameStart();
	
	public abstract void checkWin();
	
	public abstract void timerFinished();
	
	public abstract void enterPositionEvent(string info);
	
	public abstract int calculateLevelStars();
	
	/// <summary>
	/// Only game types whose checkpoints count themselves use it.
	/// </summary>
	public virtual void registerCheckpoint(){
	}
}
