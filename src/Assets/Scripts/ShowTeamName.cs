/*
 * Draws a random opponent team other than the player's into SelectTeamFlag.Index_Opp, then shows
 * both teams' flags.
 */
using UnityEngine;

public class ShowTeamName : MonoBehaviour {

	public GameObject PlayerFlag;
	public GameObject OpponentFlag;
	public GameObject PlayerName;
	public GameObject OppName;
	public GameObject TeamDataBase;

	int[] OppTeamArray =new int []{0, 1, 2, 3, 4, 5, 6, 7};
	// Use this for initialization
	void Start () 
	{

		// Swaps the player's team into slot 7; integer Random.Range(0, 7) below reads only slots 0
		// to 6, so it never returns it. For example, player 2 gives {0,1,7,3,4,5,6,2}.
		for(int i = 0; i < 8; i++){
			if(i == SelectTeamFlag.Index_Player)
			{
				int ArrayIndex = OppTeamArray[i];
				OppTeamArray[i] = OppTeamArray[7];
				OppTeamArray[7] = ArrayIndex;
			}
		}
				
		SelectTeamFlag.Index_Opp = OppTeamArray[Random.Range(0, 7)];
		
		PlayerFlag.GetComponent<SpriteRenderer>().sprite =  
			TeamDataBase.GetComponent<SelectTeamFlag>().Teamflag[SelectTeamFlag.Index_Player];
		
		OpponentFlag.GetComponent<SpriteRenderer>().sprite =  
			TeamDataBase.GetComponent<SelectTeamFlag>().Teamflag[SelectTeamFlag.Index_Opp];
		
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
