/*
 * Ends a match and runs the tournament progression. Update watches the static Score values, and
 * once a result is reached it sets GameOver and flag and schedules LoseScreen or WonScreen two
 * seconds later. Those screens add XP, save it under the XP_Count PlayerPrefs key and call
 * ShowInterstitial on a FyberAds component, which must be on the same GameObject. The static
 * league and knockout fields outlive scene loads, so progress carries from match to match until
 * PlayButton or the Home button resets it.
 */
using UnityEngine;

public class LoseGame : MonoBehaviour
{
    public GameObject Lose_Object;
    public GameObject Won_Object;
    public GameObject QuaterFinal_Object;
    public GameObject SemiFinal_Object;
    public GameObject Final_Object;
    public GameObject Cup;

    public Sprite[] Lost_KO;

    /// <summary>
    /// Read by Hide3DText to hide the in-match texts once a result screen is up.
    /// </summary>
    public static bool HideScreen = false;
    public static bool GameOver = false;
    public static int LeagueMatchWon = 0;
    public static bool QuaterFinal = false;
    public static bool SemiFinal = false;
    public static bool Final = false;

    /// <summary>
    /// Set when a result is decided so Update schedules only one result screen per match.
    /// </summary>
    public static bool flag= false;
    public TextMesh XP_Lose;
    public TextMesh XP_Won;
    
    public TextMesh XP_Quater;
    public TextMesh XP_Semi;
    public TextMesh XP_Final;
    public TextMesh XP_Cup;

    public static int XP_Count;
    public static int XP_AnimCount;

    void Start()
    {
        GameOver = false;
        HideScreen = false;
        flag = false;
        XP_Count = PlayerPrefs.GetInt("XP_Count");
        // Starting the animated count at the saved total keeps the counter still until a screen
        // raises XP_Count.
        XP_AnimCount = XP_Count;
        Cup.GetComponent<Animator>().enabled = false;
    }
    void Update()
    {
        // A loss needs the innings to be over, at 10 wickets or ball 120, with runs still short of
        // Target.
        if (Score.Wicket >= 10 || Score.BallCount >= 120)
        {
            if (Score.Run < Score.Target && !flag)
            {
                GameOver = true;
                flag = true;
                Invoke("LoseScreen", 2);
            }
        }
        if (Score.Wicket < 10 || Score.BallCount <= 120)
        {
            if (Score.Run >= Score.Target && !flag)
            {
                GameOver = true;
                flag = true;
                print("Won");
                Invoke("WonScreen", 2);
            }
        }

        // Counts the shown XP up by one per frame to the new total. Example: saved XP 40 and a
        // league win adding 5 make the labels show +40, then after WonScreen step +41 to +45 and
        // stop.
        if (GameOver && XP_AnimCount <= XP_Count)
        {
            XP_Lose.text = "+ " + XP_AnimCount.ToString();
            XP_Won.text = "+ " + XP_AnimCount.ToString();
            XP_Quater.text = "+ " + XP_AnimCount.ToString();
            XP_Semi.text = "+ " + XP_AnimCount.ToString();
            XP_Final.text = "+ " + XP_AnimCount.ToString();
            XP_Cup.text = "+ " + XP_AnimCount.ToString();

            XP_AnimCount++;
        }
    }
    void LoseScreen()
    {
        HideScreen = true;
        gameObject.transform.localScale = new Vector3(1, 1, 1);
        Lose_Object.transform.localScale = new Vector3(1, 1, 1);
        Won_Object.transform.localScale = new Vector3(0, 0, 0);
        // A loss earns 2 XP at any stage.
        XP_Count = XP_Count + 2;
        PlayerPrefs.SetInt("XP_Count", XP_Count);
        // The knockout flags pick which Lost_KO sprite shows; with fewer than 3 league wins the
        // default lose sprite stays.
        if (LeagueMatchWon >= 3 && QuaterFinal && !SemiFinal && !Final)
        {
            Lose_Object.GetComponent<SpriteRenderer>().sprite = Lost_KO[0];
            Lose_Object.transform.GetChild(0).transform.localScale = new Vector3(0, 0, 0);
            Lose_Object.transform.GetChild(1).transform.localPosition = new Vector3(6.58f, -6f, 0F);
        }
        else if (LeagueMatchWon >= 3 && QuaterFinal && SemiFinal && !Final)
        {
            Lose_Object.GetComponent<SpriteRenderer>().sprite = Lost_KO[1];
            Lose_Object.transform.GetChild(0).transform.localScale = new Vector3(0, 0, 0);
            Lose_Object.transform.GetChild(1).transform.localPosition = new Vector3(6.58f, -6f, 0F);
        }
        else if (LeagueMatchWon >= 3 && QuaterFinal && SemiFinal && Final)
        {
            print("Final");
            Lose_Object.GetComponent<SpriteRenderer>().sprite = Lost_KO[2];
            Lose_Object.transform.GetChild(0).transform.localScale = new Vector3(0, 0, 0);
            Lose_Object.transform.GetChild(1).transform.localPosition = new Vector3(6.58f, -6f, 0F);
        }
        GetComponent<FyberAds>().ShowInterstitial();
    }
    void WonScreen()
    {
        HideScreen = true;
        gameObject.transform.localScale = new Vector3(1,1,1);
        Lose_Object.transform.localScale = new Vector3(0, 0, 0);
        // Each win advances one stage: league wins below 3 earn 5 XP, the wins that set
        // QuaterFinal, SemiFinal and Final earn 10, 20 and 30, and a win with all three set plays
        // the Cup animation for 50.
        if (LeagueMatchWon < 3)
        {
            Won_Object.transform.localScale = new Vector3(1, 1, 1);
            LeagueMatchWon++;
            print("Won Mathes " + LeagueMatchWon);
            XP_Count = XP_Count + 5;
        }
        else if (LeagueMatchWon >= 3 && !QuaterFinal && !SemiFinal && !Final)
        {
            QuaterFinal = true;
            QuaterFinal_Object.transform.localScale = new Vector3(1, 1, 1);
            XP_Count = XP_Count + 10;
        }
        else if (LeagueMatchWon >= 3 && QuaterFinal && !SemiFinal && !Final)
        {
            SemiFinal = true;
            SemiFinal_Object.transform.localScale = new Vector3(1, 1, 1);
            XP_Count = XP_Count + 20;
        }
        else if (LeagueMatchWon >= 3 && QuaterFinal && SemiFinal && !Final)
        {
            Final = true;
            Final_Object.transform.localScale = new Vector3(1, 1, 1);
            XP_Count = XP_Count + 30;
        }
        else if (LeagueMatchWon >= 3 && QuaterFinal && SemiFinal && Final)
        {
            Cup.GetComponent<Animator>().enabled = true;
            XP_Count = XP_Count + 50;
        }
        // Saving after the branch stores whichever reward was added.
        PlayerPrefs.SetInt("XP_Count", XP_Count);
        GetComponent<FyberAds>().ShowInterstitial();
    }
}
