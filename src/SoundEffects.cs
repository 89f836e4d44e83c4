/*
 * Awake sets the static instance to this component; playSound plays a given clip at the
 * component's position.
 */
using UnityEngine;

public class SoundEffects : MonoBehaviour {
	
	public static SoundEffects instance;
	
	public AudioClip checkPointSound;
	public AudioClip winSound;
	public AudioClip deathSound;
	
	void Awake () {
		instance = this;
	}
	
	public void playSound(AudioClip clip){
		AudioSource.PlayClipAtPoint(clip, transform.position);
	}
}
