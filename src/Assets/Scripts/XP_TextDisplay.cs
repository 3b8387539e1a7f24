using UnityEngine;


public class XP_TextDisplay : MonoBehaviour 
{
   public TextMesh XP_Text;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Rebuilt every frame, so XP changes show without any callback.
		XP_Text.text = LoseGame.XP_Count + " XP";
			
	}
}
