/*
 * Sets Instance on Awake and plays clips[index] as a one-shot sound; an index outside clips
 * throws.
 */
using UnityEngine;

public class AudioClipManager : MonoBehaviour {
	public static AudioClipManager Instance;
	public AudioClip[] clips;

	void Awake(){
		Instance = this;
	}

	public void Play(int index){
		AudioSource.PlayClipAtPoint (clips[index], Vector3.zero);
	}
}
