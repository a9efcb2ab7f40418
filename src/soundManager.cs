using UnityEngine;

public class soundManager : MonoBehaviour {


    public GameObject soundOn;
    public GameObject soundOff;
	// Use this for initialization
	void Start () {
	
	}
    
        public void soundOnMethod()
        {

          
                // AudioListener.volume is global and lasts across scene loads in a session, but it
                // is not saved between launches.
                AudioListener.volume = 1;
                soundOn.SetActive(true);
            }
    public void soundOffMethod()
    {

        AudioListener.volume = 0;
        soundOn.SetActive(false);
    }
    // Update is called once per frame
    void Update () {
	
	}
}
