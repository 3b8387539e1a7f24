/*
 * Raises the static BatHitFlag when a Ball-tagged collider enters the bat.
 */
using UnityEngine;

public class BatPoint : MonoBehaviour {

	public static bool BatHitFlag = false;

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Ball")
		{
			BatHitFlag = true;
		}
	}
}
