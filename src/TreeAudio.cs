/*
 * Plays the drop clip once through the object's AudioSource.
 */
using UnityEngine;

public class TreeAudio : MonoBehaviour {

	[SerializeField]
	private AudioClip DropSound;

	public void PlayDropSound()
	{
		GetComponent<AudioSource> ().PlayOneShot (DropSound);
	}
}
