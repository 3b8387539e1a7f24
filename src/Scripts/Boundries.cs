/*
 * When the ball reaches the boundary, it credits runs if the bat touched it, counts the ball, and
 * switches off the ball's collider. After the over's sixth delivery it also shows the last-over
 * panel.
 */
using UnityEngine;

public class Boundries : MonoBehaviour {

	public static int[] Boundry_Array = new int[6];
	public static int Boundry_Index = -1;

	public GameObject LastOver;

	// The ball reaching the field's edge ends the delivery.
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Ball")
		{
			if (BatPoint.BatHitFlag)
			{
				int Runs = Pitch.pitchHit ? 4 : 6;
				Score.Run += Runs;
				Boundry_Array[Boundry_Index] = Runs;
			}
			Score.BallCount++;
			other.enabled = false;

			if (Boundry_Index == 5)
			{
				LastOverData.ShowOverDataFlag = true;
				LastOver.GetComponent<LastOverData>().ShowLastOverDetail();
			}
		}
	}
}
