/*
 * Hides the in-match texts and the live icon by scaling them to zero while a result screen is up
 * or the game is paused, and restores their scales otherwise.
 */
using UnityEngine;

public class Hide3DText : MonoBehaviour
{
    public TextMesh Run;
    public TextMesh Over;
    public TextMesh Target;
    public TextMesh NoRun;

    public GameObject LiveIcon;
    
    // Use this for initialization
    void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (LoseGame.HideScreen || PauseMenu.pause)
        {
            Run.gameObject.transform.localScale = Vector3.zero;
            Over.gameObject.transform.localScale = Vector3.zero;
            Target.gameObject.transform.localScale = Vector3.zero;
            NoRun.gameObject.transform.localScale = Vector3.zero;
            LiveIcon.gameObject.transform.localScale = Vector3.zero;
        }
        else if (!PauseMenu.pause)
        {
            // These scales are reapplied every frame, so any scale set in the editor for these
            // objects is replaced; NoRun uses its own 0.08 size with z at 1.
            Run.gameObject.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            Over.gameObject.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            Target.gameObject.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            NoRun.gameObject.transform.localScale = new Vector3(0.08f, 0.08f, 1f);
            LiveIcon.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }
}
