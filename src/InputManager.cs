/// <summary>
/// The player's input: the on-screen pedals set their flags, and forward is the car's forward
/// input.
/// </summary>
public class InputManager {
	
	public static bool gasPedal;
	public static bool reversePedal;
	public static float forward;
}
