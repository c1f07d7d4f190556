/*
 * Once the fog turns red, starts a knocking sound and enables the movingChar motion on this
 * object; clicking it then plays a scream before returning to knocking.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Tomb : MonoBehaviour
{
	public AudioClip knocking;
	public AudioClip scream;
	
	public virtual  void  Update (){
		if (RenderSettings.fogColor == Color.red){
			// The clip is only null before the first red frame, so this setup runs once.
			if (gameObject.audio.clip == null){
				audio.clip = knocking;
				audio.Play();
				(gameObject.GetComponent("movingChar") as Behaviour).enabled = true;
			}
		}
	}
	
	public virtual  IEnumerator OnMouseDown (){
		if (RenderSettings.fogColor == Color.red){
			audio.clip = scream;
			audio.Play();
			yield return new WaitForSeconds(6);
			audio.clip = knocking;
			audio.Play();
		}
	}
	
	public virtual  void  Main (){}
}
