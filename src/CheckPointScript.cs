using UnityEngine;

/// <summary>
/// Registers itself with the level at Start. Counts only a collider on the "Player" layer, and
/// only once: a checkpoint passed counts once.
/// </summary>
public class CheckPointScript : MonoBehaviour {
	
	private bool passed;
	
	void Start () {
		GameManager.instance.registerCheckpoint();
	}
	
	void OnTriggerEnter(Collider collider){
		if(!passed && LayerMask.LayerToName(collider.gameObject.layer) == "Player"){
			passed = true;
			GameManager.instance.enterPositionEvent("checkpoint");
		}
	}
}
