/*
 * Turns two items placed in the shrine's two ports into new items when the shrine is clicked, and
 * unlocks a door once both ports hold Godhed tapes. A click runs NormalCheck once or twice,
 * depending on how close leyak is and on the current fog colour, and does nothing in other cases;
 * once the fog turns red the component removes itself. NormalCheck tests the ports' children by
 * exact name against a fixed recipe list and evaluates every if in turn. A matching recipe
 * destroys child 0 of each port, spawns its output at ritualpoint and plays blip. Because Unity
 * defers Destroy to the end of the frame, the ports keep their children for the rest of the click,
 * so later checks and a second NormalCheck call see the same inputs.
 */
using UnityEngine;
using System;

[Serializable]
public class Shrine : MonoBehaviour
{
	/// <summary>
	/// Door whose AudioSource plays the open clip when both ports hold Godhed tapes; the unlock
	/// flag itself is the static Door.unlocked.
	/// </summary>
	public GameObject door;
	/// <summary>
	/// Input slot read by NormalCheck: only its direct children are searched by name, and child 0
	/// is the one destroyed or copied, so a match assumes the found item is the first child.
	/// </summary>
	public GameObject port1;
	/// <summary>
	/// Second input slot, handled like port1; every mixed recipe is tested in both port orders, so
	/// which port holds which item does not matter.
	/// </summary>
	public GameObject port2;
	/// <summary>
	/// Only its position is used, as the spawn point for every output; the rotation comes from the
	/// shrine, the output prefab or identity, depending on the branch.
	/// </summary>
	public GameObject ritualpoint;
	/// <summary>
	/// Prefab for the cube output, always given a uniform 0.5 scale when spawned.
	/// </summary>
	public GameObject soulCube;
	/// <summary>
	/// Cloned when ZIN and Esoterica meet; like the other tape outputs it gets the flat 0.35 x 0.15
	/// x 0.5 scale instead of the prefab's own.
	/// </summary>
	public GameObject gooworld;
	/// <summary>
	/// Cloned when Gooworld and Esoterica meet.
	/// </summary>
	public GameObject zin;
	/// <summary>
	/// Cloned when Strange Man and Gooworld meet.
	/// </summary>
	public GameObject esoterica;
	public GameObject strange;
	/// <summary>
	/// Cloned from a pair of Esoterica tapes.
	/// </summary>
	public GameObject prophet;
	/// <summary>
	/// Cloned from a pair of Strange Man tapes.
	/// </summary>
	public GameObject stalker;
	/// <summary>
	/// Cloned from a pair of ZIN tapes.
	/// </summary>
	public GameObject mag;
	/// <summary>
	/// Output of three pairs: Sludged with MAG, Prophet with Stalker, and MAG with Stalker.
	/// </summary>
	public GameObject eyeland;
	/// <summary>
	/// Spawned when both ports hold Soulcon, keeping its own scale and taking an identity rotation.
	/// </summary>
	public GameObject godhed;
	/// <summary>
	/// Cloned from a pair of Gooworld tapes.
	/// </summary>
	public GameObject sludged;
	/// <summary>
	/// Output of many mixed pairs: one copy for most of them, two for Eyeland paired with MAG,
	/// Prophet, Sludged or Stalker, and one for a pair of Soul Cubes.
	/// </summary>
	public GameObject soulcon;
	/// <summary>
	/// Played through this object's AudioSource after each matching recipe; PlayOneShot lets
	/// several recipes in one click overlap instead of cutting each other off.
	/// </summary>
	public AudioClip blip;
	/// <summary>
	/// Assigned as the door's AudioSource clip just before that source plays.
	/// </summary>
	public AudioClip open;
	/// <summary>
	/// Its distance to the shrine decides how many times a click runs NormalCheck.
	/// </summary>
	public GameObject leyak;

	/// <summary>
	/// Checks the global fog colour every frame; once it is red, Destroy(this) removes only this
	/// component, not the shrine object, so later clicks no longer reach OnMouseDown or
	/// NormalCheck.
	/// </summary>
	public virtual void  Update ()
	{
		if (RenderSettings.fogColor == Color.red)
			Destroy(this);
	}

	/// <summary>
	/// Called by Unity when the mouse is pressed over this object's collider. Example: leyak 8
	/// units away gives two NormalCheck passes whatever the fog; 15 units away with white fog gives
	/// one; 15 units away with any fog other than black or white gives none.
	/// </summary>
	public virtual void  OnMouseDown ()
	{
		//Unlocked With Leyak In Here
		if (Vector3.Distance(leyak.transform.position, gameObject.transform.position) <= 10) {
			//if in uncorrupted or first corrupted zone do the check twice-performs the soul cube fusion if correct
			NormalCheck();
			// The first pass's Destroy calls only take effect at the end of the frame, so this
			// pass finds the same port children and repeats whichever recipes matched, spawning
			// their outputs a second time.
			NormalCheck();
			//if op in corrupted zone 2+ do the check once every time-should prevent the soul cube falling off
		} else if (RenderSettings.fogColor == Color.black || RenderSettings.fogColor == Color.white) {
			NormalCheck();
		}
	}

	/// <summary>
	/// Runs every recipe below in order with no else or early return, so one call can fire several
	/// branches. Inputs are recognised only by exact child names, and outputs are renamed to their
	/// prefab's name so these same lookups can recognise them later.
	/// </summary>
	public virtual void  NormalCheck ()
	{
		// && binds tighter than ||, so this reads (Strange Man in port1 and Esoterica in port2) or
		// the reverse; every mixed pair below uses the same two-order form.
		if (port1.transform.Find("VHS (Strange Man)") && port2.transform.Find("VHS (Esoterica)") || port1.transform.Find("VHS (Esoterica)") && port2.transform.Find("VHS (Strange Man)")) {
			// Destroys child 0 of each port, so the matched tape is assumed to be each port's
			// first child; destruction waits until the end of the frame, so later checks in this
			// call still see both tapes.
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			// The cube spawns at ritualpoint with the shrine's rotation and then gets a uniform
			// 0.5 scale.
			GameObject go = (GameObject)Instantiate(soulCube, ritualpoint.transform.position, transform.rotation);
			// Instantiate names the copy after the prefab with a "(Clone)" suffix; resetting the
			// name keeps exact-name lookups like the ones in this method able to match it.
			go.name = soulCube.name;
			go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			// Turning off kinematic mode hands the copy to the physics engine, so it falls and
			// collides instead of staying fixed at the spawn point.
			go.rigidbody.isKinematic = false;
			// The blip sounds once for each matching branch, so a two-pass click gives two blips.
			audio.PlayOneShot(blip);
		}

		// Strange Man with ZIN also yields one cube.
		if (port1.transform.Find("VHS (Strange Man)") && port2.transform.Find("VHS (ZIN)") || port1.transform.Find("VHS (ZIN)") && port2.transform.Find("VHS (Strange Man)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulCube, ritualpoint.transform.position, transform.rotation);
			go.name = soulCube.name;
			go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		// ZIN with Gooworld also yields one cube.
		if (port1.transform.Find("VHS (ZIN)") && port2.transform.Find("VHS (Gooworld)") || port1.transform.Find("VHS (Gooworld)") && port2.transform.Find("VHS (ZIN)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulCube, ritualpoint.transform.position, transform.rotation);
			go.name = soulCube.name;
			go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		// Strange Man with Gooworld yields an Esoterica tape.
		if (port1.transform.Find("VHS (Strange Man)") && port2.transform.Find("VHS (Gooworld)") || port1.transform.Find("VHS (Gooworld)") && port2.transform.Find("VHS (Strange Man)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			// Tape outputs get the flat 0.35 x 0.15 x 0.5 scale rather than the cube's 0.5.
			GameObject go = (GameObject)Instantiate(esoterica, ritualpoint.transform.position, transform.rotation);
			go.name = esoterica.name;
			go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		// ZIN with Esoterica yields Gooworld.
		if (port1.transform.Find("VHS (ZIN)") && port2.transform.Find("VHS (Esoterica)") || port1.transform.Find("VHS (Esoterica)") && port2.transform.Find("VHS (ZIN)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(gooworld, ritualpoint.transform.position, transform.rotation);
			go.name = gooworld.name;
			go.rigidbody.isKinematic = false;
			go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			audio.PlayOneShot(blip);
		}

		// Gooworld with Esoterica yields ZIN.
		if (port1.transform.Find("VHS (Gooworld)") && port2.transform.Find("VHS (Esoterica)") || port1.transform.Find("VHS (Esoterica)") && port2.transform.Find("VHS (Gooworld)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(zin, ritualpoint.transform.position, transform.rotation);
			go.name = zin.name;
			go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		// Sludged with MAG yields Eyeland at the tape scale.
		if (port1.transform.Find("VHS (Sludged)") && port2.transform.Find("VHS (MAG)") || port1.transform.Find("VHS (MAG)") && port2.transform.Find("VHS (Sludged)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(eyeland, ritualpoint.transform.position, transform.rotation);
			go.name = eyeland.name;
			go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		// Prophet with Stalker also yields Eyeland.
		if (port1.transform.Find("VHS (Prophet)") && port2.transform.Find("VHS (Stalker)") || port1.transform.Find("VHS (Stalker)") && port2.transform.Find("VHS (Prophet)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(eyeland, ritualpoint.transform.position, transform.rotation);
			go.name = eyeland.name;
			go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		// Prophet with MAG yields one soulcon; the mixed-pair soulcon branches from here on use
		// the prefab's own rotation and scale instead of the shrine's rotation and a fixed scale.
		if (port1.transform.Find("VHS (Prophet)") && port2.transform.Find("VHS (MAG)") || port1.transform.Find("VHS (MAG)") && port2.transform.Find("VHS (Prophet)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (Sludged)") && port2.transform.Find("VHS (Stalker)") || port1.transform.Find("VHS (Stalker)") && port2.transform.Find("VHS (Sludged)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		// MAG with Stalker yields Eyeland, here rotated like the soulcon prefab and scaled like
		// the eyeland prefab, unlike the two Eyeland branches above.
		if (port1.transform.Find("VHS (MAG)") && port2.transform.Find("VHS (Stalker)") || port1.transform.Find("VHS (Stalker)") && port2.transform.Find("VHS (MAG)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(eyeland, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = eyeland.name;
			go.transform.localScale = eyeland.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		// Eyeland with MAG yields two soulcons, both spawned at the identical position and
		// rotation.
		if (port1.transform.Find("VHS (Eyeland)") && port2.transform.Find("VHS (MAG)") || port1.transform.Find("VHS (MAG)") && port2.transform.Find("VHS (Eyeland)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			for (int i=0; i<2; i++) {
				GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
				go.name = soulcon.name;
				go.transform.localScale = soulcon.transform.localScale;
				go.rigidbody.isKinematic = false;
			}
			audio.PlayOneShot(blip);
		}

		// Eyeland with Prophet also yields two soulcons.
		if (port1.transform.Find("VHS (Eyeland)") && port2.transform.Find("VHS (Prophet)") || port1.transform.Find("VHS (Prophet)") && port2.transform.Find("VHS (Eyeland)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			for (int i=0; i<2; i++) {
				GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
				go.name = soulcon.name;
				go.transform.localScale = soulcon.transform.localScale;
				go.rigidbody.isKinematic = false;
			}
			audio.PlayOneShot(blip);
		}

		// Eyeland with Sludged also yields two soulcons.
		if (port1.transform.Find("VHS (Eyeland)") && port2.transform.Find("VHS (Sludged)") || port1.transform.Find("VHS (Sludged)") && port2.transform.Find("VHS (Eyeland)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			for (int i=0; i<2; i++) {
				GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
				go.name = soulcon.name;
				go.transform.localScale = soulcon.transform.localScale;
				go.rigidbody.isKinematic = false;
			}
			audio.PlayOneShot(blip);
		}

		// Eyeland with Stalker also yields two soulcons.
		if (port1.transform.Find("VHS (Eyeland)") && port2.transform.Find("VHS (Stalker)") || port1.transform.Find("VHS (Stalker)") && port2.transform.Find("VHS (Eyeland)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			for (int i=0; i<2; i++) {
				GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
				go.name = soulcon.name;
				go.transform.localScale = soulcon.transform.localScale;
				go.rigidbody.isKinematic = false;
			}
			audio.PlayOneShot(blip);
		}

		// Of the Eyeland pairs, only Eyeland with Gooworld yields a single soulcon.
		if (port1.transform.Find("VHS (Eyeland)") && port2.transform.Find("VHS (Gooworld)") || port1.transform.Find("VHS (Gooworld)") && port2.transform.Find("VHS (Eyeland)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		// ZIN with Sludged yields one soulcon; each branch from here through Strange Man with
		// Sludged has this shape with a different pair.
		if (port1.transform.Find("VHS (ZIN)") && port2.transform.Find("VHS (Sludged)") || port1.transform.Find("VHS (Sludged)") && port2.transform.Find("VHS (ZIN)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		// Esoterica paired with Sludged, Stalker, Prophet or MAG yields one soulcon in each of the
		// next four branches.
		if (port1.transform.Find("VHS (Esoterica)") && port2.transform.Find("VHS (Sludged)") || port1.transform.Find("VHS (Sludged)") && port2.transform.Find("VHS (Esoterica)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (Esoterica)") && port2.transform.Find("VHS (Stalker)") || port1.transform.Find("VHS (Stalker)") && port2.transform.Find("VHS (Esoterica)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (Esoterica)") && port2.transform.Find("VHS (Prophet)") || port1.transform.Find("VHS (Prophet)") && port2.transform.Find("VHS (Esoterica)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (Esoterica)") && port2.transform.Find("VHS (MAG)") || port1.transform.Find("VHS (MAG)") && port2.transform.Find("VHS (Esoterica)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		// ZIN or Gooworld paired with Prophet, MAG, Stalker or Sludged likewise yields one
		// soulcon.
		if (port1.transform.Find("VHS (ZIN)") && port2.transform.Find("VHS (Prophet)") || port1.transform.Find("VHS (Prophet)") && port2.transform.Find("VHS (ZIN)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (Gooworld)") && port2.transform.Find("VHS (Prophet)") || port1.transform.Find("VHS (Prophet)") && port2.transform.Find("VHS (Gooworld)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (Gooworld)") && port2.transform.Find("VHS (MAG)") || port1.transform.Find("VHS (MAG)") && port2.transform.Find("VHS (Gooworld)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (ZIN)") && port2.transform.Find("VHS (Stalker)") || port1.transform.Find("VHS (Stalker)") && port2.transform.Find("VHS (ZIN)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (ZIN)") && port2.transform.Find("VHS (MAG)") || port1.transform.Find("VHS (MAG)") && port2.transform.Find("VHS (ZIN)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (Gooworld)") && port2.transform.Find("VHS (Sludged)") || port1.transform.Find("VHS (Sludged)") && port2.transform.Find("VHS (Gooworld)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (Gooworld)") && port2.transform.Find("VHS (Stalker)") || port1.transform.Find("VHS (Stalker)") && port2.transform.Find("VHS (Gooworld)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		// Strange Man paired with Stalker, Prophet, MAG or Sludged yields one soulcon in each of
		// the next four branches.
		if (port1.transform.Find("VHS (Strange Man)") && port2.transform.Find("VHS (Stalker)") || port1.transform.Find("VHS (Stalker)") && port2.transform.Find("VHS (Strange Man)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (Strange Man)") && port2.transform.Find("VHS (Prophet)") || port1.transform.Find("VHS (Prophet)") && port2.transform.Find("VHS (Strange Man)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (Strange Man)") && port2.transform.Find("VHS (MAG)") || port1.transform.Find("VHS (MAG)") && port2.transform.Find("VHS (Strange Man)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (Strange Man)") && port2.transform.Find("VHS (Sludged)") || port1.transform.Find("VHS (Sludged)") && port2.transform.Find("VHS (Strange Man)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, soulcon.transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = soulcon.transform.localScale;
			go.rigidbody.isKinematic = false;
			audio.PlayOneShot(blip);
		}

		// Same-item pairs need a single test because order cannot differ. Two Esoterica tapes
		// yield Prophet, which keeps the prefab's kinematic setting since isKinematic is not
		// changed here.
		if (port1.transform.Find("VHS (Esoterica)") && port2.transform.Find("VHS (Esoterica)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(prophet, ritualpoint.transform.position, transform.rotation);
			go.name = prophet.name;
			go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			audio.PlayOneShot(blip);
		}

		// Two Strange Man tapes yield Stalker.
		if (port1.transform.Find("VHS (Strange Man)") && port2.transform.Find("VHS (Strange Man)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(stalker, ritualpoint.transform.position, transform.rotation);
			go.name = stalker.name;
			go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			audio.PlayOneShot(blip);
		}

		// Two ZIN tapes yield MAG.
		if (port1.transform.Find("VHS (ZIN)") && port2.transform.Find("VHS (ZIN)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(mag, ritualpoint.transform.position, transform.rotation);
			go.name = mag.name;
			go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			audio.PlayOneShot(blip);
		}

		// Two Gooworld tapes yield Sludged.
		if (port1.transform.Find("VHS (Gooworld)") && port2.transform.Find("VHS (Gooworld)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(sludged, ritualpoint.transform.position, transform.rotation);
			go.name = sludged.name;
			go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			audio.PlayOneShot(blip);
		}

		// Two Sludged tapes yield two cubes, again without touching isKinematic; pairs of MAG,
		// Prophet and Stalker below follow the same two-cube shape.
		if (port1.transform.Find("VHS (Sludged)") && port2.transform.Find("VHS (Sludged)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			for (int i=0; i<2; i++) {
				GameObject go = (GameObject)Instantiate(soulCube, ritualpoint.transform.position, transform.rotation);
				go.name = soulCube.name;
				go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			}
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (MAG)") && port2.transform.Find("VHS (MAG)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			for (int i=0; i<2; i++) {
				GameObject go = (GameObject)Instantiate(soulCube, ritualpoint.transform.position, transform.rotation);
				go.name = soulCube.name;
				go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			}
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (Prophet)") && port2.transform.Find("VHS (Prophet)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			for (int i=0; i<2; i++) {
				GameObject go = (GameObject)Instantiate(soulCube, ritualpoint.transform.position, transform.rotation);
				go.name = soulCube.name;
				go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			}
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("VHS (Stalker)") && port2.transform.Find("VHS (Stalker)")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			for (int i=0; i<2; i++) {
				GameObject go = (GameObject)Instantiate(soulCube, ritualpoint.transform.position, transform.rotation);
				go.name = soulCube.name;
				go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			}
			audio.PlayOneShot(blip);
		}

		// Two Soul Cubes yield one soulcon with the shrine's rotation and a uniform 0.5 scale, not
		// the prefab's own.
		if (port1.transform.Find("Soul Cube") && port2.transform.Find("Soul Cube")) {
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			GameObject go = (GameObject)Instantiate(soulcon, ritualpoint.transform.position, transform.rotation);
			go.name = soulcon.name;
			go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			audio.PlayOneShot(blip);
		}

		//3x Cubes
		if (port1.transform.Find("Soul Cube") && !port2.transform.Find("Soul Cube") && port2.transform.childCount > 0) {
			// A Soul Cube multiplies whatever sits in port2: three clones of port2's child 0 keep
			// its name but are forced to the tape scale, and then both originals are destroyed.
			// The childCount test keeps GetChild(0) from throwing on an empty port2. Example: Soul
			// Cube with a ZIN tape gives three objects named after that tape.
			for (int i=0; i<3; i++) {
				// Copies the scene object itself rather than a prefab, with identity rotation;
				// this Instantiate overload gives the clone no parent, so it does not end up
				// inside the port.
				GameObject go = (GameObject)Instantiate(port2.transform.GetChild(0).gameObject, ritualpoint.transform.position, Quaternion.identity);
				go.rigidbody.isKinematic = false;
				go.name = port2.transform.GetChild(0).name;
				go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			}
			
			// Destroy comes after the copies exist, and since it is deferred, the port children
			// stay readable for the branches that follow.
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			audio.PlayOneShot(blip);
		}
		//3x Cubes (Swapped)
		if (port2.transform.Find("Soul Cube") && !port1.transform.Find("Soul Cube") && port1.transform.childCount > 0) {
			// Mirror of the branch above for a Soul Cube in port2. Example of branches stacking:
			// Soulcon in port1 with a Soul Cube in port2 fires this branch (three Soulcon copies)
			// and then the swapped-free 4x branch below (four Soul Cube copies) in the same pass.
			for (int i=0; i<3; i++) {
				GameObject go = (GameObject)Instantiate(port1.transform.GetChild(0).gameObject, ritualpoint.transform.position, Quaternion.identity);
				go.rigidbody.isKinematic = false;
				go.name = port1.transform.GetChild(0).name;
				go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			}
			
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			audio.PlayOneShot(blip);
		}
		//4x Cubes
		if (port1.transform.Find("Soulcon") && !port2.transform.Find("Soulcon") && port2.transform.childCount > 0) {
			// Soulcon multiplies the item in the other port by four, with the same copy, rename,
			// tape-scale and destroy steps as the Soul Cube branches.
			for (int i=0; i<4; i++) {
				GameObject go = (GameObject)Instantiate(port2.transform.GetChild(0).gameObject, ritualpoint.transform.position, Quaternion.identity);
				go.rigidbody.isKinematic = false;
				go.name = port2.transform.GetChild(0).name;
				go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			}
			
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			audio.PlayOneShot(blip);
		}

		//4x Cubes (Swapped)
		if (port2.transform.Find("Soulcon") && !port1.transform.Find("Soulcon") && port1.transform.childCount > 0) {
			// Swapped form: Soulcon in port2 copies port1's child four times.
			for (int i=0; i<4; i++) {
				GameObject go = (GameObject)Instantiate(port1.transform.GetChild(0).gameObject, ritualpoint.transform.position, Quaternion.identity);
				go.rigidbody.isKinematic = false;
				go.name = port1.transform.GetChild(0).name;
				go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			}
			
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			audio.PlayOneShot(blip);
		}

		if (port1.transform.Find("Soulcon") && port2.transform.Find("Soulcon")) {
			// Two Soulcons yield godhed at ritualpoint with identity rotation and the prefab's own
			// scale; neither 4x branch fires for this pair, because each requires the other port
			// to lack a Soulcon.
			GameObject go = (GameObject)Instantiate(godhed, ritualpoint.transform.position, Quaternion.identity);
			go.rigidbody.isKinematic = false;
			go.name = godhed.name;
			go.transform.localScale = godhed.transform.localScale;
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			audio.PlayOneShot(blip);
		}

		//5x Red Cubes
		if (port1.transform.Find("VHS (Godhed)") && !port2.transform.Find("VHS (Godhed)") && port2.transform.childCount > 0) {
			// A Godhed tape multiplies the other port's item by five. Branches can stack: with
			// Godhed in port1 and Soulcon in port2, the swapped 4x branch above has already made
			// four Godhed copies before this one makes five Soulcon copies.
			for (int i=0; i<5; i++) {
				// i / 2f is float division, so the clones stack at 0, 0.5, 1, 1.5 and 2 units
				// above ritualpoint for i = 0 to 4; integer i / 2 would give 0, 0, 1, 1, 2 and
				// overlap pairs of clones.
				GameObject go = (GameObject)Instantiate(port2.transform.GetChild(0).gameObject, new Vector3(ritualpoint.transform.position.x, ritualpoint.transform.position.y + i / 2f, ritualpoint.transform.position.z), Quaternion.identity);
				go.rigidbody.isKinematic = false;
				go.name = port2.transform.GetChild(0).name;
				go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			}
			
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			audio.PlayOneShot(blip);
		}

		//5x Red Cubes (Swapped)
		if (port2.transform.Find("VHS (Godhed)") && !port1.transform.Find("VHS (Godhed)") && port1.transform.childCount > 0) {
			// Swapped form with the Godhed tape in port2; the clones get the same vertical
			// stacking.
			for (int i=0; i<5; i++) {
				GameObject go = (GameObject)Instantiate(port1.transform.GetChild(0).gameObject, new Vector3(ritualpoint.transform.position.x, ritualpoint.transform.position.y + i / 2f, ritualpoint.transform.position.z), Quaternion.identity);
				go.rigidbody.isKinematic = false;
				go.name = port1.transform.GetChild(0).name;
				go.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
			}
			
			Destroy(port1.transform.GetChild(0).gameObject);
			Destroy(port2.transform.GetChild(0).gameObject);
			audio.PlayOneShot(blip);
		}

		//2x Red Cubes Required to Open the Door
		if (port1.transform.Find("VHS (Godhed)") && port2.transform.Find("VHS (Godhed)")) {
			// The tapes are not destroyed here, so they stay in the ports and every later click
			// that reaches NormalCheck sets the flag and replays the sound again.
			Door.unlocked = true;
			// The clip is set before Play because Play uses whatever clip is assigned; in a
			// two-pass click Play runs twice and restarts the sound.
			door.audio.clip = open;
			door.audio.Play();
		}
	}

	public void Main ()
	{

	}
}
