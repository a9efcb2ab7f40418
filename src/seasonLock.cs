using UnityEngine;

public class seasonLock : MonoBehaviour {

    public GameObject seasonTwoLock;
    public GameObject seasonThreeLock;
    // Use this for initialization
    void Start () {
	
	}

    // Update is called once per frame
    void Update()
    {
        // Polled every frame. levelKey 8 or more hides the season two lock, and 16 or more hides
        // the season three lock. This script never shows them again.
        if (PlayerPrefs.GetInt("levelKey")>7)
        {

            seasonTwoLock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelKey") > 15)
        {

            seasonThreeLock.SetActive(false);
        }
    }
}
