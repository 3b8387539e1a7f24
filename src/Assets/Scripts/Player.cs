/*
 * Lets the batsman swing once: a left click plays the Shot animation, moves and enables the bat
 * collider, and TakeShot blocks further clicks until it is false again, as Start sets it on load.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	private GameObject Bat;
	private Animator BatColliderMove;

	public int Priority;
	public static bool TakeShot = false;

	// Use this for initialization
	void Start () 
	{
		// Needs a scene object named Bat with an Animator and a BoxCollider2D.
		Bat = GameObject.Find("Bat");
		BatColliderMove = Bat.GetComponent<Animator> ();
		TakeShot = false;
	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown (0) && !TakeShot) 
		{
			GetComponent<Animator>().SetTrigger ("Shot");
			BatColliderMove.SetTrigger("MoveCollider");
			Bat.GetComponent<BoxCollider2D> ().enabled = true;
			TakeShot = true;
		}
	}
	void DisableCollider()
	{
		Bat.GetComponent<BoxCollider2D>().enabled = false;
	}

	void ResetPosition()
	{
		transform.position = new Vector3 (-5.75f, -2.15f, -1.39f);
	}
}
