/*
 * Shows this scene for two seconds of game time, then loads SplashScreen.
 */
using UnityEngine;

public class AlverenScript : MonoBehaviour
{
    void Start()
    {
        Invoke("LoadLevel", 2.0f);
    }
    void LoadLevel()
    {
        Application.LoadLevel("SplashScreen");
    }
}
