/*
 * Reports a Player entry as a "securitypoint" event at most once per lap, by comparing the last
 * lap it counted with passedLapsCount.
 */
using UnityEngine;

public class SecurityPointScript : MonoBehaviour {
	
	private int currentLap = -1;
	private bool passed;
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider collider){	
		LapType lapType = (LapType)GameManager.gameTypeHandler;
		if(currentLap >= lapType.passedLapsCount){
			return;
		}
		if(LayerMask.LayerToName(collider.gameObject.layer) == "Player"){
			GameManager.instance.enterPositionEvent("securitypoint");	
			currentLap ++;
		}
	}	
}
