/*
 * Pulses an object's scale by easing toward startScale plus scaleSize and then back, switching
 * direction when the x scale comes within 0.05 of the target.
 */
using UnityEngine;

public class PositionAnimationScript : MonoBehaviour {
	
	public Vector3 scaleSize = new Vector3(0.5f, 0.5f, 0.5f);
	public float scaleSpeed = 0.1f;
	private bool back;
	private Vector3 startScale;
	
	void Start () {
		startScale = transform.localScale;
	}
	
	void Update(){
		if(!back){
			// With the default scaleSpeed, each frame covers 10% of the remaining gap, so the
			// speed depends on the frame rate.
			transform.localScale = Vector3.Lerp(transform.localScale, startScale + scaleSize, scaleSpeed);
			if(Mathf.Abs(transform.localScale.x - startScale.x - scaleSize.x) < 0.05f){
				back = true;
			}	
		}
		else{
			transform.localScale = Vector3.Lerp(transform.localScale, startScale, scaleSpeed);
			if(Mathf.Abs(transform.localScale.x - startScale.x) < 0.05f){
				back = false;
			}	
		}
	}
}
