/*
 * Draws a full-screen texture whose alpha moves toward 1 or 0 on each GUI pass; fadeIn and fadeOut
 * only flip the direction and can be reached by name through SendMessage.
 */
using UnityEngine;

public class Fade : MonoBehaviour
{
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1f;
	private int fadeDir = -1;

	void OnGUI()
	{
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		
		Color alphac = GUI.color;
		alphac.a = alpha;
		GUI.color = alphac;
		
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), fadeOutTexture);
	}

	public void fadeIn()
	{
		fadeDir = -1;
	}

	public void fadeOut()
	{
		fadeDir = 1;
	}
	
	public void Start()
	{
		// Starts fully covered, so each scene fades in on load.
		alpha = 1;
		fadeIn();
	}
}
