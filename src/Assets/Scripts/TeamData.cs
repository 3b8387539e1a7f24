using UnityEngine;

public class TeamData : MonoBehaviour {

	public GameObject[] Total_Team;
	
	public static int Team_1_Index;
	
	public static GameObject Player_Object;


	// Use this for initialization
	void Start () 
	{
			
		// Total_Team needs an entry for every Index_Player value. The spawned team is kept static
		// for other scripts.
		Player_Object = Instantiate(Total_Team[SelectTeamFlag.Index_Player]
					, new Vector3(-5.75f, -2.15f,-1.39f), Quaternion.identity) as GameObject; 
	



	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
