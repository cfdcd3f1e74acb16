/*
 * Keeps one Facebook helper alive across scenes, starts the Facebook SDK and shares a post about a
 * finished level. ShareLink stores the run's figures in fields. If the user is logged in it calls
 * Share directly; otherwise it starts a login whose callback calls Share on success. Share builds
 * a title and description from those fields and Manager's rank names, then posts the link picked
 * by randomURL from the list InitUrls builds. HandleResult turns the outcome into a Manager
 * notification, and OnHideUnity pauses time while the SDK covers the game.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
using System;

public class FBManager : MonoBehaviour {

    /// <summary>
    /// Set by the first instance in Awake; any later instance destroys itself, so this one is the
    /// only one that survives scene loads.
    /// </summary>
    public static FBManager Instance;

    [HideInInspector]
    public int randomURL;
    [HideInInspector]
    public int randomLength = 22;

    private string[] urls;
    private string time;
    private string besttime;
    private string levelpackname;
    private string levelname;
    private string mileage;
    private string pr0, pr1, pr2, pr3, pr4, pr5, pr6, pr7;
    private string totalFinished;

    private int rank;

    /// <summary>
    /// Builds rng links that differ only in a two-digit suffix: index 0 gets 01, and with the
    /// default length of 22 index 21 gets 22. randomURL must stay below rng because Share indexes
    /// this array with it.
    /// </summary>
    private void InitUrls(int rng)
    {

        urls = new string[rng];

        for(int i = 0; i<rng; i++)
        {
            urls[i] = "https://studio-blog.example/trailbreaker" + (i + 1).ToString("D2") + "/";
            
        }
    }


    void Awake()
    {
        if (Instance)
            DestroyImmediate(gameObject);
        else
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    void Start()
    {
        // Init registers OnInitComplete, which activates the app once the SDK is ready; if the SDK
        // is already running, activation happens here instead.
        if (!FB.IsInitialized)
        {
            FB.Init(OnInitComplete, OnHideUnity);
        }
        else
        {
            FB.ActivateApp();
        }
        InitUrls(randomLength);
    }

    public bool IsLoggedIn()
    {
        if (FB.IsInitialized)
        {
            if (FB.IsLoggedIn)
            {
                AccessToken aToken = AccessToken.CurrentAccessToken;
                return true;
            }
            else
                return false;

        }
        return false;
    }
    public void ShareLink(string m_time, string m_besttime, string m_levelpackname, string m_levelname, string m_mileage, int m_rank, string m_pr0, string m_pr1, string m_pr2, string m_pr3, string m_pr4, string m_pr5, string m_pr6, string m_pr7, string m_totalFinished)
    {
        List<string> perms = new List<string>() { "public_profile", "email", "user_friends" };
        time = m_time;
        besttime = m_besttime;
        levelpackname = m_levelpackname;
        levelname = m_levelname;
        mileage = m_mileage;
        rank = m_rank;

        pr0 = m_pr0;
        pr1 = m_pr1;
        pr2 = m_pr2;
        pr3 = m_pr3;
        pr4 = m_pr4;
        pr5 = m_pr5;
        pr6 = m_pr6;
        pr7 = m_pr7;
        totalFinished = m_totalFinished;

        // If the SDK is not initialised, nothing is posted and no notification is shown, though
        // the fields above have already been overwritten.
        if (FB.IsInitialized)
        {
            if (!FB.IsLoggedIn)
            {
                FB.LogInWithReadPermissions(perms, AuthCallback);
            }
            else
            {
                Share();
            }
        }
    }

    private void AuthCallback(ILoginResult result)
    {
        if (FB.IsLoggedIn)
        {
            Share();
        }
        else
        {
            Manager.instanca.doNotify("Login was not successful", new Color(150 / 255f, 0, 0, 237 / 255f));
        }
    }
    private void Share()
    {

        if (FB.IsInitialized)
        {
            string title = string.Format("I've just completed TRAILBREAKER Jupiter Edition level '{0} {1}' in {2} seconds", levelpackname, levelname, time);
            // rank is used as an index into Manager.instanca.ranknames, so it must be valid there;
            // {2:D1} prints it as a whole number.
            string desc = string.Format("Best time:{0}, Miles traveled:{1}, My rank:{2:D1}/8 {3}, Finished levels:{12}", besttime, mileage, rank, Manager.instanca.ranknames[rank], pr0,pr1,pr2,pr3,pr4,pr5,pr6,pr7,totalFinished);
            FB.ShareLink(new Uri(urls[randomURL]), title, desc, null, HandleResult);
        }

    }

    private void OnInitComplete()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
    }

    /// <summary>
    /// The SDK passes false when it covers the game; a timeScale of 0 freezes time-based gameplay
    /// until the SDK reports the game shown again.
    /// </summary>
    private void OnHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Checks run in this order: null result, error text, cancellation, non-empty raw response. A
    /// cancellation shows nothing, and only a non-empty raw response counts as success.
    /// </summary>
    protected void HandleResult(IShareResult result)
    {
        if (result == null)
        {
            Manager.instanca.doNotify("Can't connect to Facebook", new Color(150 / 255f, 0, 0, 237 / 255f));
            return;
        }
        if (!string.IsNullOrEmpty(result.Error))
        {
            Manager.instanca.doNotify("ERROR: Can't connect to Facebook", new Color(150 / 255f, 0, 0, 237 / 255f));
        }
        else if (result.Cancelled)
        {
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            Manager.instanca.doNotify("You've successfully shared Facebook post.", new Color(0, 44 / 255f, 150 / 255f, 237 / 255f));
        }
        else
        {
            Manager.instanca.doNotify("Error: Can't connect to Facebook. Empty Response.", new Color(150 / 255f, 0, 0, 237 / 255f));
        }

   
 
    }
}
