/*
 * When a Ball-tagged collider enters this stump's trigger, it plays the bowled animation and sound
 * (unless muted), adds a wicket, and writes 5 into the current boundary slot.
 */
using UnityEngine;

public class Stump : MonoBehaviour {


	public static 	bool 	Bowled 	= false;

	public AudioClip	BowledSound;
		
	// Update is called once per frame

	void Update () 
	{
		Bowled = false;
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{

		if(other.gameObject.tag == ("Ball"))
		{
			GetComponent<Animator>().SetTrigger("Bowled");
			Bowled  		= true;
			Score.Wicket++;
			
			if(AudioMute.audioMute == false)
				audio.PlayOneShot(BowledSound, 1f);
			
			Boundries.Boundry_Array[Boundries.Boundry_Index] = 5;
			
		}
	}
	

}
