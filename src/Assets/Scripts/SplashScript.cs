using UnityEngine;

public class SplashScript : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Invoke finds LoadLevel by its name, so renaming the method stops the scene change.
		Invoke("LoadLevel", 3.0f);	
	}
	
	void LoadLevel()
	{
		Application.LoadLevel("MainMenu");
	}

}
