/*
 * Clicking this object, once unlocked is set, fades the screen out, moves player to (x, y, z),
 * then fades back in.
 */
using UnityEngine;
using System.Collections;

public class Door : MonoBehaviour
{
	public float x;
	public float y;
	public float z;
	public GameObject player;
	[System.NonSerialized]
	public static bool unlocked;


	IEnumerator OnMouseDown()
	{
		if(unlocked)
		{
			Camera.main.SendMessage("fadeOut");
			yield return new WaitForSeconds(1);

			player.transform.position = new Vector3(x, y, z);
			yield return new WaitForSeconds(1);
			Camera.main.SendMessage("fadeIn");
		}
	}
}
