/*
 * Toggles a pause overlay with Escape: while pause is true the overlay is shown and Time.timeScale
 * is held at 0, otherwise it is hidden and time runs at 1.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    public static bool pause = false;

    // Use this for initialization
    void Start ()
    {
	    pause = false;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Once a match is over the menu stops reacting and leaves timeScale as it was.
        if (!LoseGame.GameOver)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                pause = !pause;
            }
            if (pause)
            {
                transform.localScale = new Vector3(1, 1, 1);
                Time.timeScale = 0;
            }
            else if (!pause)
            {
                Time.timeScale = 1;
                transform.localScale = new Vector3(0, 0, 0);
            }
        }
	}
}
