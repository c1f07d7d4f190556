/*
 * Acts as a single-item holder. The first object staying in the trigger is parented, frozen and
 * snapped to its centre. Later arrivals are pushed 0.75 units back on z.
 */
using System;
using UnityEngine;

[Serializable]
public class Weight : MonoBehaviour
{
	public bool itemPresent;
	public Transform newVideo;
	
	public virtual  void  OnTriggerEnter ( Collider Other  ){
		if (itemPresent){
			Vector3 position = Other.transform.position;
			position.z = Other.transform.position.z - 0.75f;
			Other.transform.position = position;
		}
	}
	
	public virtual  void  OnTriggerStay ( Collider Other  ){
		if (!itemPresent){
			Other.transform.parent = gameObject.transform;
			// Making it kinematic stops physics from moving it off the holder.
			Other.rigidbody.isKinematic = true;
			Other.transform.rotation = Quaternion.identity;
			itemPresent = true;
			newVideo = Other.transform;
			newVideo.position = gameObject.transform.position;
		}
	}
	
	public virtual  void  Update (){
		// The slot frees once the held object is reparented elsewhere.
		if (gameObject.transform.childCount == 0){
			newVideo = null;
			itemPresent = false;
		}
	}
	
	public virtual  void  Main (){}
}
