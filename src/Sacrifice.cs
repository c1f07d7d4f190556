/*
 * Works as a trigger altar: entering objects are scored by tag in KarmaCheck, destroyed, and add
 * karma. Above 49, the shared Door flag is set, the door plays its open clip, and this component
 * removes itself. Within 10 units of leyak, each entry runs KarmaCheck twice; otherwise, offerings
 * count only under white or black fog. A Level4 offering instead turns the fog and ambient light
 * red and replaces leyak with leyakCult.
 */
using UnityEngine;

public class Sacrifice: MonoBehaviour
{
		
	public int karma = 1;
	public GameObject current;
	public GameObject explosion;
	public GameObject bloodExplosion;
	public GameObject bloodPile;
	public AudioClip sound;
	public GameObject door;
	public AudioClip open;
	public GameObject leyak;
	public GameObject leyakCult;

	void Update()
	{
		if(object.Equals(current, "Missing (GameObject)"))
			current = null;
	}

	void OnTriggerEnter(Collider Other)
	{
		// After a Level4 offering destroys leyak, this test fails and only the fog branch is left.
		if(leyak && Vector3.Distance(leyak.transform.position, this.gameObject.transform.position) <= 10)
		{
			current = Other.gameObject;
			KarmaCheck();  
			KarmaCheck();
			
			if(karma > 49)
			{
				Door.unlocked = true;
				door.audio.clip = open;
				door.audio.Play();
				// Removes only this component, so later triggers do nothing.
				Destroy(this);
			}
		}

		
		else if (RenderSettings.fogColor == Color.white || RenderSettings.fogColor == Color.black)
		{
			current = Other.gameObject;
			KarmaCheck();
			
			if(karma > 49)
			{
				Door.unlocked = true;
				door.audio.clip = open;
				door.audio.Play();
				Destroy(this);
			}
		}
	}
	
	public void KarmaCheck()
	{
		// Level1 to Level3 add 1 to 3 karma with rising pitch. Karma starts at 1, so 49 Level1
		// offerings reach 50 away from leyak, while 25 are enough near it, giving 1 plus 50.
		if(current.tag == "Level1")
		{
			karma += 1;
			Destroy(current);
			audio.pitch = 0.5f;
			audio.PlayOneShot(sound);
			Instantiate(explosion, transform.position, transform.rotation);					
		}
		
		if(current.tag == "Level2")
		{
			karma += 2;
			Destroy(current);
			audio.pitch = 0.75f;
			audio.PlayOneShot(sound);
			Instantiate(explosion, transform.position, transform.rotation);				
		}
		
		if(current.tag == "Level3")
		{
			karma += 3;	  
			Destroy(current);
			audio.pitch = 1;
			audio.PlayOneShot(sound);
			Instantiate(explosion, transform.position, transform.rotation);					
		}
		
		if(current.tag == "Level4")
		{
			Destroy(current);
			Door.unlocked = true;
			audio.pitch = 1.5f;
			audio.PlayOneShot(sound);
			RenderSettings.fogColor = Color.red;
			RenderSettings.ambientLight = Color.red;
			Instantiate(bloodExplosion, leyak.transform.position, leyak.transform.rotation);
			Instantiate(bloodPile, leyak.transform.position, leyak.transform.rotation);
			
			Instantiate(leyakCult, leyakCult.transform.position, leyakCult.transform.rotation);
			Destroy(leyak);			
		}
	}
}
