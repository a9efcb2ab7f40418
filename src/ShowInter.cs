/*
 * Shows an interstitial on every second start: NewLevel 0 or unset becomes 1; at 1 the ad shows
 * and it resets to 0.
 */
using UnityEngine;

public class ShowInter : MonoBehaviour {

	
	void Start () {
        if (PlayerPrefs.GetInt("NewLevel") == 0)
        {

            PlayerPrefs.SetInt("NewLevel", 1);

        }
        else if (PlayerPrefs.GetInt("NewLevel") == 1)
        {
            AdmobVNTIS_Interstitial._showInterstitialImmediately();
            PlayerPrefs.SetInt("NewLevel", 0);
        }
        
    }

    // Update is called once per frame
    void Update () {
	
	}
}
