/*
 * Shows the player's chosen team flag, wrapping the static indices into 0 to 7 each frame, so
 * Teamflag needs at least eight sprites. Example: stepping past 7 gives 8, which becomes 0, and
 * stepping below 0 gives -1, which becomes 7.
 */
using UnityEngine;

public class SelectTeamFlag : MonoBehaviour
{

    public Sprite[] Teamflag;
	public GameObject PlayerFlag;
	public GameObject OpponentFlag;

    public static int Index_Player=4;
    public static int Index_Opp=1;

    // Use this for initialization
    void Start ()
	{
	    
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Index_Player > 7)
        {
            Index_Player = 0;
        }
        if (Index_Opp > 7)
        {
            Index_Opp = 0;
        }

        if (Index_Player < 0)
        {
            Index_Player = 7;
        }
        if (Index_Opp < 0)
        {
            Index_Opp = 7;
        }

		PlayerFlag.GetComponent <SpriteRenderer>().sprite = Teamflag[Index_Player];
        // The AroowOperation flags are cleared after use, so each arrow press is handled once.
        if (AroowOperation.PlayerNextFlag)
        {
			PlayerFlag.GetComponent<SpriteRenderer>().sprite = Teamflag[Index_Player];
            AroowOperation.PlayerNextFlag = false;
        }
        if (AroowOperation.PlayerPrevFlag)
        {
			PlayerFlag.GetComponent<SpriteRenderer>().sprite = Teamflag[Index_Player];
            AroowOperation.PlayerPrevFlag = false;
        }
    }
}
