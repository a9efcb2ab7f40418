/*
 * Decides each frame whether the running level has been won or lost, then pauses time and opens
 * the matching panel. Start caches the objects tagged Gloves and GoalNet and resets the global
 * time scale. Update then reads playerPoints from the gloves' CollisionWithGloves and
 * missCatchCounter from the net's CollisionWithNetGoal. A win needs exactly 25 points and fewer
 * than 5 misses in a scene named game1 through game25, and it raises the progress value stored
 * under levelKey, which seasonLock reads to unlock seasons. A loss is exactly 25 misses, in any
 * scene.
 */
using UnityEngine;

public class checkLevel : MonoBehaviour
{

    /// <summary>
    /// Found once in Start and never refreshed; if no active object has the Gloves tag it stays
    /// null and every Update throws a NullReferenceException.
    /// </summary>
    GameObject collisionWithGloves;
    /// <summary>
    /// Its CollisionWithNetGoal supplies the miss count that gates both outcomes: fewer than 5
    /// allows a win, and exactly 25 is a loss.
    /// </summary>
    GameObject goalNet;
    /// <summary>
    /// Only ever switched on here, when a win is detected; nothing in this script hides it again.
    /// </summary>
    public GameObject levelCompletePanel;
    /// <summary>
    /// Switched on when misses equal 25; like the win panel, this script never turns it off.
    /// </summary>
    public GameObject gameOverPanel;
    // Use this for initialization
    void Start()
    {

        // FindGameObjectWithTag only finds active objects, so the gloves must be active when this
        // Start runs; with several tagged objects, just one of them is cached.
        collisionWithGloves = GameObject.FindGameObjectWithTag("Gloves");
        // Same rule for the net: it must be active and tagged GoalNet when Start runs.
        goalNet = GameObject.FindGameObjectWithTag("GoalNet");
        // Time.timeScale is global and survives scene loads, so without this the 0 left by a
        // previous win or loss would keep the new level frozen.
        Time.timeScale = 1;


    }

    // Update is called once per frame
    void Update()
    {

        // Each level has its own block, and only the block whose name equals the loaded scene can
        // take its win branch. Both tagged objects must also carry the named components, or
        // GetComponent returns null and the field read throws. Points must equal 25, so a count of
        // 26 does not win.
        if (Application.loadedLevelName == "game1" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            // Pausing stops physics and scaled time but not Update, so while the condition holds
            // this branch runs again every frame, re-activating the panel and rewriting levelKey.
            Time.timeScale = 0;
            // levelKey keeps the highest level completed, so finishing game1 after game10 leaves
            // it at 10.
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 1));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            // This else tests only the miss count, not the scene name, so it can fire in any
            // scene; at 25 misses the win test has already failed because 25 is not below 5.
            Time.timeScale = 0;

            // Every later block repeats this test, so at 25 misses the panel is activated 25 times
            // per frame; calling SetActive(true) on an already active object has no further
            // effect.
            gameOverPanel.SetActive(true);
        }


        // The blocks are separate if statements, not one else-if chain, so all 25 are evaluated
        // every frame whatever scene is loaded.
        if (Application.loadedLevelName == "game2" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            // Activating the panel does not end this Update; the remaining blocks still run their
            // own tests in the same frame.
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 2));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }
        // A first win in game3 with levelKey never set reads GetInt's default of 0, so
        // Mathf.Max(0, 3) stores 3.
        if (Application.loadedLevelName == "game3" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 3));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }


        if (Application.loadedLevelName == "game4" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 4));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }
        // Example: 25 points with 4 misses takes this branch, but 25 points with 5 misses matches
        // neither branch, so play continues until the misses reach 25.
        if (Application.loadedLevelName == "game5" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 5));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }


        // In a scene whose name is not game1 to game25, no win branch can fire, but the loss
        // branches still pause the game at 25 misses.
        if (Application.loadedLevelName == "game6" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 6));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            // Within this script, only Start sets timeScale back to 1, so play resumes only when a
            // scene containing this component starts again.
            gameOverPanel.SetActive(true);
        }
        // game7 stores levelKey 7, which does not pass seasonLock's greater-than-7 test, so this
        // level alone does not unlock season two.
        if (Application.loadedLevelName == "game7" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 7));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }


        // Winning game8 stores 8, the lowest value above seasonLock's threshold of 7, so this is
        // the first level whose win opens season two.
        if (Application.loadedLevelName == "game8" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 8));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }
        // PlayerPrefs writes are held in memory and reach storage when the application quits or
        // PlayerPrefs.Save is called.
        if (Application.loadedLevelName == "game9" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 9));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }



        // Scene names are compared as whole strings, so game10 matches only this block and never
        // the game1 block above.
        if (Application.loadedLevelName == "game10" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 10));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            // The miss limit of 25 and the win limits of 25 points and 5 misses are repeated in
            // every block, so changing a rule means editing all 25 blocks alike.
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }
        // A best level from 8 to 15 leaves levelKey between seasonLock's two thresholds: season
        // two is open and season three stays locked.
        if (Application.loadedLevelName == "game11" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 11));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }

        if (Application.loadedLevelName == "game12" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 12));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }
        if (Application.loadedLevelName == "game13" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 13));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }

        if (Application.loadedLevelName == "game14" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 14));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }
        // Winning game15 stores 15, which fails seasonLock's greater-than-15 test, so season three
        // is still locked after it.
        if (Application.loadedLevelName == "game15" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 15));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }

        // 16 is the lowest value above 15, so a win here is the first that unlocks season three.
        if (Application.loadedLevelName == "game16" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 16));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }
        if (Application.loadedLevelName == "game17" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 17));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }

        if (Application.loadedLevelName == "game18" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 18));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }
        if (Application.loadedLevelName == "game19" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 19));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }


        // Values from 17 up pass both seasonLock tests, which were already passed at 16, so wins
        // from here on only raise the stored number.
        if (Application.loadedLevelName == "game20" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 20));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }
        if (Application.loadedLevelName == "game21" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 21));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            // A win and a loss cannot both hold in one frame, since a win needs misses below 5 and
            // a loss needs exactly 25.
            gameOverPanel.SetActive(true);
        }

        if (Application.loadedLevelName == "game22" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 22));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }
        if (Application.loadedLevelName == "game23" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 23));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }

        if (Application.loadedLevelName == "game24" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 24));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            gameOverPanel.SetActive(true);
        }
        // This is the largest level number passed to Mathf.Max here; a higher levelKey can only
        // come from a value already stored.
        if (Application.loadedLevelName == "game25" && collisionWithGloves.gameObject.GetComponent<CollisionWithGloves>().playerPoints == 25 && goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter < 5)
        {
            Time.timeScale = 0;
            levelCompletePanel.SetActive(true);
            //Show Done
            PlayerPrefs.SetInt("levelKey", Mathf.Max(PlayerPrefs.GetInt("levelKey"), 25));
        }
        else if (goalNet.gameObject.GetComponent<CollisionWithNetGoal>().missCatchCounter == 25)
        {
            Time.timeScale = 0;

            // After this last check the frame ends; with 25 misses, every one of the 25 else
            // branches has paused time and activated this panel.
            gameOverPanel.SetActive(true);
        }
    }
}
