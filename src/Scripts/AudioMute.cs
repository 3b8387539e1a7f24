using UnityEngine;

public class AudioMute : MonoBehaviour {

	// The sound switch: the Sound button sets it, the game's sounds play only while it is off.
	public static bool audioMute = false;
}
