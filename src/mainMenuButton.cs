/*
 * Handlers wired to menu buttons: scene loads by name, store pages opened in the browser, and a
 * quit panel whose confirm button shows an interstitial on the first press and quits on the
 * second.
 */
using UnityEngine;

public class mainMenuButton : MonoBehaviour {

    public GameObject quitPanel;
    // Use this for initialization
    void Start () {
        // Clearing addKey each time this menu starts makes the next confirm press show the ad
        // again instead of quitting.
        PlayerPrefs.SetInt("addKey", 0);
	}


    public void playButton()
    {


        Application.LoadLevel("LevelSelect");

    }

    public void rate()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.rangiistudio.real.soccer.goalkeeper");

    }

    public void more()
    {

        Application.OpenURL("https://play.google.com/store/apps/developer?id=Nornevio%20Studio&hl=en");

    }

    public void quit()
    {

        quitPanel.SetActive(true);
    }

    public void seasonOne()
    {

        Application.LoadLevel("SeasonOneLevels");

    }


    public void seasonTwo()
    {

        Application.LoadLevel("SeasonTwoLevels");
    }

    public void seasonThree()
    {

        Application.LoadLevel("SeasonThreeLevels");
    }


    public void back()
    {

        Application.LoadLevel("mainMenu");
    }

    /// <summary>
    /// levelValue must name a scene included in the build, or LoadLevel fails to load it.
    /// </summary>
    public void loadlevel(string  levelValue)
    {

        Application.LoadLevel(levelValue);
    }

    public void yes()
    {

        // A press with addKey 0 shows the ad and sets addKey to 1; the next press, with 1, returns
        // addKey to 0 and quits the app.
        if (PlayerPrefs.GetInt("addKey") == 1)
        {
            PlayerPrefs.SetInt("addKey", 0);
            Application.Quit();

        }
        else if (PlayerPrefs.GetInt("addKey") == 0)
        {
            AdmobVNTIS_Interstitial._showInterstitialImmediately();
            PlayerPrefs.SetInt("addKey", 1);




        }




    }

    public void no()
    {

        quitPanel.SetActive(false);



    }
    // Update is called once per frame
    void Update () {
	
	}

    public void btnAd1()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.rangiistudio.cube.puzzle.juicy.fruit");
    }

    public void btnAd2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.rangiistudio.flick.kick.crazy.physics");
    }
}
