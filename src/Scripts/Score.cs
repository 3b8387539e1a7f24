/*
 * Picks a target and a starting position for the chase, then draws the score, overs and target
 * each frame.
 */
using UnityEngine;

public class Score : MonoBehaviour {

	public static int Run = 0;
	public static int Wicket;
	public static int BallCount;
	public static int Target;

	public TextMesh ScoreBoard;
	public TextMesh Overs;
	public TextMesh TargetText;
	
	public AudioClip CenturySound;
	private int CountCentury = 1;
	// Use this for initialization
	void Start () 
	{
		// Target is drawn from Priority×50 up to Priority×70; Priority 3 gives 150 to 210.
		Target = (int)Random.Range((TeamData.Player_Object.GetComponent<Player>().Priority) * 2.5f * 20, (TeamData.Player_Object.GetComponent<Player>().Priority) * 3.5f * 20);
		print ("Traget :: " + Target + " :: " + (TeamData.Player_Object.GetComponent<Player>().Priority) * 2.5f * 20 + " :: " + (TeamData.Player_Object.GetComponent<Player>().Priority) * 3.5f * 20);
		// Runs still needed are level×2.5×overs to level×3.5×overs; level 2 with 5 overs starts 25
		// to 35 short of the target.
		InitialScore.InitialRun = Target - (int)Random.Range(XPButton.currentLevel * 2.5f * SelectOvers.OverSelected, XPButton.currentLevel * 3.5f * SelectOvers.OverSelected);
		print ("InitialRun :: " + InitialScore.InitialRun + " :: ");
		// Integer Random.Range excludes its maximum, so 2 to 4 wickets are already down.
		InitialScore.InitialWicket = Random.Range(2,5);
		// LoseGame ends the chase at ball 120, so starting at 120 minus six per over leaves the
		// chosen overs; 5 overs start at ball 90.
		InitialScore.InitialBallCount = 120 - ((SelectOvers.OverSelected) * 6);
		Run = InitialScore.InitialRun;
		Wicket = InitialScore.InitialWicket;
		BallCount = InitialScore.InitialBallCount;
		print (Run);
        if (Target > 300)
        {
            // Keeps the target between 250 and 299: 345 becomes 295.
            Target = Target % 100 + 250;
            Run = Target - (int)Random.Range(XPButton.currentLevel * 2.5f * SelectOvers.OverSelected, XPButton.currentLevel * 3.5f * SelectOvers.OverSelected);
        }
       
    }

	// Update is called once per frame
	void Update ()
	{
		ScoreBoard.text = Run + " / " + Wicket;
		// Splits balls into overs and balls, so 93 shows as 15 . 3.
		Overs.text = (BallCount/6).ToString() + " . " + (BallCount%6).ToString();
		TargetText.text = Target.ToString ();

        // Plays the sound each time runs scored since the start pass another 50; the threshold
        // rises one step per crossing, so it plays at most once per frame.
        if (Run - InitialScore.InitialRun >=50 * CountCentury)
        {
            CountCentury++;
            if (!AudioMute.audioMute) 
            {
                audio.PlayOneShot(CenturySound, 1.0f);
            }
        }
    }
}
