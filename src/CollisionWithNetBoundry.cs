/*
 * Counts the balls that hit this boundary object and shows the count as "Boundry: n", starting
 * from the value set in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollisionWithNetBoundry : MonoBehaviour {
    public Text textBoundryPoints;
    public int boundryPoints;

	// Use this for initialization
	void Start () {
        textBoundryPoints.text = "Boundry: " + boundryPoints;
	}

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "FootBall")
        {
            boundryPoints = boundryPoints + 1;
            textBoundryPoints.text = "Boundry: " + boundryPoints;

        }
    }

}
