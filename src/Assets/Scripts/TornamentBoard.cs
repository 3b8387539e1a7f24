/*
 * Shows the player's and opponent's flags, looked up by the static indices in SelectTeamFlag, and
 * loads GameScene on a left click.
 */
using UnityEngine;

public class TornamentBoard : MonoBehaviour {


	public GameObject PlayerFlag;
	public GameObject OpponentFlag;
	public GameObject selectTeamFlag;


	// Use this for initialization
	void Start () 
	{
		
		PlayerFlag.GetComponent<SpriteRenderer>().sprite =  
			selectTeamFlag.GetComponent<SelectTeamFlag>().Teamflag[SelectTeamFlag.Index_Player]; 
			
		OpponentFlag.GetComponent<SpriteRenderer>().sprite =
			selectTeamFlag.GetComponent<SelectTeamFlag>().Teamflag[SelectTeamFlag.Index_Opp]; 
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// True only in the frame the left button is pressed, anywhere on screen.
		if(Input.GetMouseButtonDown(0))
			
		{
			Application.LoadLevel("GameScene");
		}
		
	}
	
	void GameScreen()
	{
		
	}
}
