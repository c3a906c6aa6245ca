/*
 * Plays sound effects through one shared AudioManager. Instance finds a live one or instantiates
 * the AudioManager prefab, and PlaySound skips playback when the saved sound-off setting is on.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {
	public AudioClip outOfMove;
	public AudioClip gameOver;
	public AudioSource audioSource;

	public static AudioManager Instance (){
		AudioManager manager = FindObjectOfType<AudioManager> ();
		if (manager == null) {
			GameObject managerObject = Instantiate (Resources.Load ("Prefab/AudioManager")) as GameObject;
			manager = managerObject.GetComponent<AudioManager> ();
		}
		return manager;
	}

	public static void PlaySound (AudioClip clip){
		if (!GameData.getSharedGamedata ().isSoundOff) {
			Instance ().audioSource.PlayOneShot (clip);
		}
	}
}
