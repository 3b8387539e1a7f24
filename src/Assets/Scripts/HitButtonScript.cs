/*
 * Drives sprite buttons on a menu by tag, with Button[0] as the normal sprite and Button[1] as the
 * pressed one, so the array needs at least two entries. Play, Help and AboutUs show the pressed
 * sprite on mouse down and load their scene on mouse up. The Sound button toggles the shared
 * AudioMute.audioMute flag on press, and Update keeps its sprite matched to that flag every frame.
 */
using UnityEngine;

public class HitButtonScript : MonoBehaviour {

	public Sprite[] Button;


	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	    // Reading the static flag each frame keeps the icon right even when the mute state was set
	    // before this scene loaded.
	    if (gameObject.tag == "Sound" && AudioMute.audioMute)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Button[1];
        }
        else if (gameObject.tag == "Sound" && !AudioMute.audioMute)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Button[0];
        }
	}
	void OnMouseDown()
	{
		if (gameObject.tag == "PlayButton") 
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Button[1];
		}
		if (gameObject.tag == "Help")
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Button[1];
		}
		if (gameObject.tag == "AboutUs") 
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Button[1];
		}
        if (gameObject.tag == "Sound" && !AudioMute.audioMute)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Button[1];
            AudioMute.audioMute = true;
        }
        else if (gameObject.tag == "Sound" && AudioMute.audioMute)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Button[0];
            AudioMute.audioMute = false;
        }
	}

	void OnMouseUp()
	{
		if (gameObject.tag == "PlayButton") 
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Button[0];
			Application.LoadLevel("ChooseTeam");
		}

		if (gameObject.tag == "Help")
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Button[0];
			Application.LoadLevel("Help");
		}
		if (gameObject.tag == "AboutUs") 
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Button[0];
			Application.LoadLevel("About");
		}
	}
}
