/*
 * Each frame this screen checks the fog colour. While the fog is white or black, it finds the
 * object named "VCR" and shows the tape whose child name matches: it sets that tape's clip and
 * material and starts the audio. The playing flag stops a running tape from restarting. With
 * exactly one child under the VCR, the screen goes black and silent. Any other fog colour switches
 * the screen to looping nightmare sounds and unlocks doors.
 */
using UnityEngine;

public class HDTV : MonoBehaviour
{
	//VHS tape music
	public AudioClip gooworldMusic;
	public AudioClip magMusic;
	public AudioClip esotericaMusic;
	public AudioClip strangemanMusic;
	public AudioClip stalkerMusic;
	public AudioClip sludgedMusic;
	public AudioClip eyelandMusic;
	public AudioClip nightmareSounds;
	public AudioClip zinMusic;
	public AudioClip prophetMusic;
	
	//VHS tape textures
	public Material gooworld;
	public Material mag;
	public Material eyeland;
	public Material sludged;
	public Material stalker;
	public Material esoterica;
	public Material strangeMan;
	public Material prophet;
	public Material nightmareMaterial;
	public Material zin;
	public Material black;
	
	//bool
	public bool playing;

	public void Start()
	{
		playing = false;
	}
		
	public void Update()
	{
		// Sacrifice turns the fog red on a Level4 offering, which sends control to the else
		// branch.
		if (RenderSettings.fogColor == Color.white || RenderSettings.fogColor == Color.black)
		{
			// Looked up by name every frame, and tapes are matched by their exact child names.
			GameObject VCR = GameObject.Find("VCR");
			
			// Clearing playing here lets a tape found afterwards start again.
			if(VCR.transform.childCount == 1)
			{
				this.gameObject.renderer.material = black;
				this.gameObject.audio.enabled = false;
				playing = false;
			}
			
			
			// Checks run in this order, so if several tapes are children, the first match wins;
			// for example, Gooworld beats MAG.
			if(VCR.transform.Find("VHS (Gooworld)") && !playing)
			{
				this.gameObject.audio.clip = gooworldMusic;
				this.gameObject.renderer.material = gooworld;
				this.gameObject.audio.enabled = true;
				this.gameObject.audio.Play();
				playing = true;
			}
			
			if(VCR.transform.Find("VHS (MAG)") && !playing)
			{
				this.gameObject.audio.clip = magMusic;
				this.gameObject.renderer.material = mag;
				this.gameObject.audio.enabled = true;
				this.gameObject.audio.Play();
				playing = true;
			}

			if(VCR.transform.Find("VHS (Eyeland)") && !playing)
			{
				this.gameObject.audio.clip = eyelandMusic;
				this.gameObject.renderer.material = eyeland;
				this.gameObject.audio.enabled = true;
				this.gameObject.audio.Play();
				playing = true;
			}

			if(VCR.transform.Find("VHS (Stalker)") && !playing)
			{
				this.gameObject.audio.clip = stalkerMusic;
				this.gameObject.renderer.material = stalker;
				this.gameObject.audio.enabled = true;
				this.gameObject.audio.Play();
				playing = true;
			}
				
			if(VCR.transform.Find("VHS (Prophet)") && !playing)
			{
				this.gameObject.audio.clip = prophetMusic;
				this.gameObject.renderer.material = prophet;
				this.gameObject.audio.enabled = true;
				this.gameObject.audio.Play();
				playing = true;
			}								
			
			if(VCR.transform.Find("VHS (ZIN)") && !playing)
			{
				this.gameObject.audio.clip = zinMusic;
				this.gameObject.renderer.material = zin;
				this.gameObject.audio.enabled = true;
				this.gameObject.audio.Play();
				playing = true;
			}
			
			if(VCR.transform.Find("VHS (Esoterica)") && !playing)
			{
				this.gameObject.audio.clip = esotericaMusic;
				this.gameObject.renderer.material = esoterica;
				this.gameObject.audio.enabled = true;
				this.gameObject.audio.Play();
				playing = true;
			}
			
			if(VCR.transform.Find("VHS (Strange Man)") && !playing)
			{
				this.gameObject.audio.clip = strangemanMusic;
				this.gameObject.renderer.material = strangeMan;
				this.gameObject.audio.enabled = true;
				this.gameObject.audio.Play();
				playing = true;
			}
			
			if(VCR.transform.Find("VHS (Sludged)") && !playing)
			{
				this.gameObject.audio.clip = sludgedMusic;
				this.gameObject.renderer.material = sludged;
				this.gameObject.audio.enabled = true;
				this.gameObject.audio.Play();
				playing = true;
			}
		}
		
		
		else if(!playing || this.gameObject.audio.clip != nightmareSounds)
		{
			this.gameObject.audio.enabled = true;
			// The flag is static, so this unlocks every Door.
			Door.unlocked = true;		
			this.gameObject.audio.clip = nightmareSounds;
			this.gameObject.renderer.material = nightmareMaterial;
			this.gameObject.audio.loop = true;
			this.gameObject.audio.Play();
			playing = true;
		}
	}
}
