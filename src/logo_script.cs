using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;


/// <summary>
/// Splash screen that starts the ad SDK and then hands over to the title scene after a fixed delay.
/// </summary>
public class logo_script : MonoBehaviour
{
    private float introTimer;
    private bool countDown;
    // Use this for initialization
    void Start()
    {
        string appId = "ADMOB_APP_ID_PLACEHOLDER";
        // Initializing here, before any scene loads, gives the ad SDK the splash time to get
        // ready.
        MobileAds.Initialize(appId);

        //set time to 5 seconds
        introTimer = 5;
        countDown = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (countDown == true)
        {
            introTimer -= Time.deltaTime;

            if(introTimer <= 0)
            {
                // Clearing the flag first stops LoadScene from being called again on the frames
                // left before the scene switch.
                countDown = false;
                //go to title scene to start game
                SceneManager.LoadScene("Title_Scene");
            }
        }

    }
}
