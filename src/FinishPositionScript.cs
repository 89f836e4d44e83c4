/*
 * A trigger that reports "finish" to the game manager when a collider on the Player layer enters
 * it.
 */
using UnityEngine;

public class FinishPositionScript : MonoBehaviour {
	
	void OnTriggerEnter(Collider collider){
		if(LayerMask.LayerToName(collider.gameObject.layer) == "Player"){
			GameManager.instance.enterPositionEvent("finish");	
		}
	}
}
