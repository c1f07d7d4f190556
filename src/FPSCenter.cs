/*
 * Locks and hides the cursor every frame; Esc frees it only until the next Update.
 */
using UnityEngine;

public class FPSCenter : MonoBehaviour
{
	void Update ()
	{
		Screen.lockCursor = true;
		Screen.showCursor = false;
	}
	
	void OnGUI()
	{
		if(Input.GetButtonDown("Esc"))
		{
			Screen.lockCursor = false;
			Screen.showCursor = true;
		}
	}
}
