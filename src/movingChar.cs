/*
 * Moves the object back and forth between its start position and start plus posEndDistance, taking
 * duration seconds each way.
 */
using System;
using UnityEngine;

[Serializable]
public class movingChar : MonoBehaviour
{
	public float duration = 1f;
	public bool is2D;
	public Vector3 posEndDistance;
	private Vector3 posStart;
	private Vector3 posEnd;
	private bool move;
	
	public virtual  void  Start (){
		posStart = transform.position;
		if (is2D) posEndDistance.z = 0;
		posEnd.x = transform.position.x + posEndDistance.x;
		posEnd.y = transform.position.y + posEndDistance.y;
		posEnd.z = transform.position.z + posEndDistance.z;
	}
	
	public virtual  void  Update (){
		// With duration 1, t rises from 0 to 1 and back every 2 seconds, following global time.
		float t = (Mathf.PingPong(Time.time, duration)/duration);
		transform.position = Vector3.Lerp(posStart, posEnd, t);
	}
	
	public virtual  void  Main (){}
}
