/*
 * Handles the result screen buttons: a press shows LoseButtonImg[1], and the release restores
 * LoseButtonImg[0] and acts by tag. Retry reloads the current scene, Home clears the league win
 * count and goes to MainMenu, and NextMatchButton opens TournamentBoard with the tournament
 * progress in LoseGame kept.
 */
using UnityEngine;

public class LoseButtonEvents : MonoBehaviour
{
    public Sprite[] LoseButtonImg;
    void OnMouseDown()
    {
        if (gameObject.tag == "Retry")
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = LoseButtonImg[1];
        }
        if (gameObject.tag == "Home")
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = LoseButtonImg[1];
        }
        if (gameObject.tag == "NextMatchButton")
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = LoseButtonImg[1];
        }
    }
    void OnMouseUp()
    {
        if (gameObject.tag == "Retry")
        {
            gameObject.GetComponent<SpriteRenderer>().sprite=LoseButtonImg[0];
            Application.LoadLevel(Application.loadedLevel);
        }
        if (gameObject.tag == "Home")
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = LoseButtonImg[0];
            // Only the league count is cleared here; PlayButton resets the knockout flags when its
            // scene starts.
            LoseGame.LeagueMatchWon = 0;
            Application.LoadLevel("MainMenu");
        }
        if (gameObject.tag == "NextMatchButton")
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = LoseButtonImg[0];
            Application.LoadLevel("TournamentBoard");
        }
    }
}
