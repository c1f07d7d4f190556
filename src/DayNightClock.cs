/*
 * Runs a looping game clock that alternates the scene between day and night. The Timer coroutine
 * adds one to seconds each real second, and Update carries seconds into minutes and minutes into
 * hours. Each hour change calls Change, which sets white or black fog and picks which of the
 * leyak's two AI behaviours is enabled. Once something else sets the fog red, Change stops
 * switching and leyak is cleared.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class DayNightClock : MonoBehaviour
{
	int seconds = 1;
	int minutes = 1;
	int hours = 1;
	public GameObject leyak;
	
	public virtual  void  Start (){
		StartCoroutine(Timer());
		RenderSettings.fogColor = Color.black;
	}
	
	public virtual  void  Update (){
		if (RenderSettings.fogColor == Color.red){
			leyak = null;
		}
		if (seconds == 60){
			minutes++;
			seconds = 1;
		}
		// Both counters start at 1, so about 59 seconds make a minute and 4 minutes make an hour,
		// roughly 236 seconds per switch.
		if (minutes == 5){
			hours++;
			minutes = 1;
			Change();
		}
		// Change has already run with hours at 3, giving night, before this wraps it back to 1.
		if (hours == 3){
			hours = 1;
		}
	}
	
	public virtual  IEnumerator Timer (){
		int second = 0;
		while (second < 61){
			yield return new WaitForSeconds(1);
			seconds++;
			// The local counter resets before it can reach 61, so the loop never ends and keeps
			// ticking.
			if (second == 60){
				second = 1;
			}
			second++;
		}
	}
	
	public virtual  void  Change (){
		if (RenderSettings.fogColor == Color.white || RenderSettings.fogColor == Color.black){
			if (hours == 2){
				RenderSettings.fogColor = Color.white;
				(leyak.GetComponent("AstarAI") as Behaviour).enabled = true;
				(leyak.GetComponent("AstarAI2") as Behaviour).enabled = false;
			}else {
				RenderSettings.fogColor = Color.black;
				(leyak.GetComponent("AstarAI2") as Behaviour).enabled = true;
				(leyak.GetComponent("AstarAI") as Behaviour).enabled = false;
			}
		}
	}
	
	public virtual  void  Main (){}
}
