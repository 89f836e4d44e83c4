using UnityEngine;

/// <summary>
/// A level scene built in code, as a scene file would hold it: the sounds, the player's car, the
/// timer, the checkpoint text, "Levels" + the car with its gates switched off until PlayerScript
/// switches them on, and the free mode start.
/// </summary>
public class LevelScene {
	
	public Collider player;
	public TextMesh checkpointsText;
	public GameObject gates;
	public GameObject freeModeStart;
	
	public LevelScene(string car){
		SoundEffects sounds = new GameObject("SoundEffects").AddComponent<SoundEffects>();
		sounds.checkPointSound = new AudioClip { name = "checkpoint" };
		sounds.winSound = new AudioClip { name = "win" };
		sounds.deathSound = new AudioClip { name = "death" };
		
		GameObject playerCar = new GameObject("Player");
		playerCar.layer = LayerMask.NameToLayer("Player");
		player = playerCar.AddComponent<Collider>();
		playerCar.AddComponent<PlayerScript>();
		
		new GameObject("Timer").AddComponent<TimerUtil>();
		
		GameObject checkpointsInfo = new GameObject("CheckpointsInfo");
		checkpointsText = checkpointsInfo.AddComponent<TextMesh>();
		checkpointsInfo.AddComponent<CheckpointsInfoScript>();
		
		gates = new GameObject("Gates");
		gates.transform.parent = new GameObject("Levels" + car).transform;
		gates.SetActive(false);
		
		freeModeStart = new GameObject("FreeModeStart");
		freeModeStart.SetActive(false);
		new GameObject("FreeModeStartPosition").AddComponent<FreeModeStartPosition>().startPosition = freeModeStart;
	}
	
	public GameObject addGate<T>(string name) where T : MonoBehaviour, new(){
		GameObject gate = new GameObject(name);
		gate.transform.parent = gates.transform;
		gate.AddComponent<T>();
		return gate;
	}
	
	/// <summary>
	/// The player's car drives into the gate's trigger.
	/// </summary>
	public void enter(GameObject gate){
		gate.SendMessage("OnTriggerEnter", player);
	}
}
