using UnityEngine;

public class Alveren_Logo_Anim : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Moves right at one unit per second. Past x = 9 it jumps back to the left start, so it
        // loops.
        transform.Translate(Vector3.right * Time.deltaTime);
        if (transform.localPosition.x > 9)
        {
            transform.localPosition = new Vector3(-13.439f, -0.8855609f, 0);
        }
	}
}
