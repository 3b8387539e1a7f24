/*
 * A press on the NextArrow or PrevArrow object steps SelectTeamFlag.Index_Player by one and raises
 * the matching static flag.
 */
using UnityEngine;

public class AroowOperation : MonoBehaviour {

	public static bool PlayerNextFlag = false;
	public static bool PlayerPrevFlag = false;

	void OnMouseDown()
	{
		if (gameObject.tag == "NextArrow")
		{
			SelectTeamFlag.Index_Player++;
			PlayerNextFlag = true;
		}
		if (gameObject.tag == "PrevArrow")
		{
			SelectTeamFlag.Index_Player--;
			PlayerPrevFlag = true;
		}
	}
}
