using UnityEngine;

public class Ball : MonoBehaviour {

	private float BowlTime = 1f;

	// Use this for initialization
	void Start ()
	{
		Boundries.Boundry_Index = -1;
		for (int i = 0; i < 6; i++)
		{
			Boundries.Boundry_Array[i] = 0;
		}
		GetComponent<Collider2D>().enabled = false;
	}

	// Update is called once per frame: the ball's collider is on while a delivery is under way
	void Update ()
	{
		if (GetComponent<Collider2D>().enabled || LastOverData.ShowOverDataFlag || LoseGame.GameOver)
		{
			BowlTime = 1f;
			return;
		}
		BowlTime -= Time.deltaTime;
		if (BowlTime <= 0)
		{
			Bowl();
		}
	}

	void Bowl()
	{
		Boundries.Boundry_Index++;
		Player.TakeShot = false;
		BatPoint.BatHitFlag = false;
		Pitch.pitchHit = false;
		TeamData.Player_Object.GetComponent<Player>().Invoke("DisableCollider", 0f);
		GetComponent<Collider2D>().enabled = true;
		GetComponent<Animator>().SetTrigger("Bowl");
	}
}
