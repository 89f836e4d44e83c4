/*
 * On Awake, enables the assigned start position object in city or sport free mode.
 */
using UnityEngine;

public class FreeModeStartPosition : MonoBehaviour {
	
	public GameObject startPosition;
	
	void Awake () {
		if(GameManager.cityMode || GameManager.sportMode){
			startPosition.SetActive(true);
		}
	}
}
