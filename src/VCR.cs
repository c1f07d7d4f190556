/*
 * Holds one tape object in a VCR while the fog is white or black, hiding it inside the VCR. A
 * click ejects the current tape. A match with the child named "VHS (Godhed)" turns fog and ambient
 * light red. It also spawns blood effects where the leyak stands and a leyakCult copy. Then it
 * destroys the leyak and the VCR's second child.
 */
using System;
using UnityEngine;

[Serializable]
public class VCR : MonoBehaviour
{
	public bool videoPresent;
	public Transform curVideo;
	public GameObject bloodExplosion;
	public GameObject bloodPile;
	public GameObject leyak;
	public GameObject leyakCult;
	public LayerMask defaultLayer;
	
	public virtual  void  OnCollisionEnter ( Collision Video  ){
		if (RenderSettings.fogColor == Color.white || RenderSettings.fogColor == Color.black){
			// Only one tape is held at a time; further collisions are ignored until it is ejected.
			if (!videoPresent){
				Video.transform.parent = gameObject.transform;
				Video.transform.renderer.enabled = false;
				// The tape sits 0.05 units below the VCR, hidden and parented to it.
				Video.transform.position = new Vector3(transform.position.x, transform.position.y - 0.05f, transform.position.z);
				videoPresent = true;
				curVideo = Video.transform;
			}
		}
		if (curVideo == gameObject.transform.Find("VHS (Godhed)")){
			RenderSettings.fogColor = Color.red;
			RenderSettings.ambientLight = Color.red;
			Instantiate(bloodExplosion, leyak.transform.position, leyak.transform.rotation);
			Instantiate(bloodPile, leyak.transform.position, leyak.transform.rotation);
			// The cult object is cloned at its own position, not at the leyak's.
			Instantiate(leyakCult, leyakCult.transform.position, leyakCult.transform.rotation);
			Destroy(leyak);
			Destroy(gameObject.transform.GetChild(1).gameObject);
			// Only this component is removed, so the VCR no longer reacts to collisions or clicks.
			Destroy(this);
		}
	}
	
	public virtual  void  OnMouseDown (){
		if (videoPresent){
			curVideo.parent = null;
			// Ejection resets the tape's scale and places it 0.5 units behind the VCR on z.
			curVideo.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			curVideo.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.5f);
			curVideo.renderer.enabled = true;
			curVideo = null;
			videoPresent = false;
		}
	}
	
	public virtual  void  Main (){}
}
