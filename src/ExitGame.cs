/*
 * Quits the application when Escape is released, except in the web player.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour
{
	
	void Update ()
	{
		if(Application.isWebPlayer == false)
			if (Input.GetKeyUp("escape"))
				Application.Quit();
		
	}
}
