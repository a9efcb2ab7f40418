using UnityEngine;

public class BallMove : MonoBehaviour {
	public float footBallDestroyTime;    //For Destroy FootBall After Collision
    public float forwardRangeDown;
    public float forwardRangeUp;
    public float rightDownRange;
    public float rightUpRange;
    public float upwardRangeUp;
    public float upwardRangeDown;
    public GameObject getValueRefrence;
    public int getValue;

	void Start () {
        getValueRefrence = GameObject.FindGameObjectWithTag("Gloves");
		// Each force is drawn once, when the ball spawns, so the ranges are first set for the
		// current score.
		Update();
		GetComponent<Rigidbody>().AddForce(-transform.forward * Random.Range(forwardRangeDown, forwardRangeUp));  //FootBall force for forward..
        GetComponent<Rigidbody>().AddForce(transform.up * Random.Range(upwardRangeDown, upwardRangeUp));  //FootBall force for Upward..
		GetComponent<Rigidbody>().AddForce(transform.right * Random.Range(rightDownRange, rightUpRange));  //FootBall force for Right..

    }

    void Update()
    {
        // Needs an object tagged "Gloves" carrying CollisionWithGloves; the score is polled every
        // frame.
        getValue = getValueRefrence.GetComponent<CollisionWithGloves>().playerPoints;

        if (getValue > 5 && getValue <= 10)
        {
            forwardRangeDown = 1700;
            forwardRangeUp = 1500;
        }
    }

    /// <summary>
    /// Every collision schedules destruction after footBallDestroyTime, whatever the tag, so the
    /// ball survives its first bounce only until then.
    /// </summary>
    void OnCollisionEnter(Collision col)   //For FootBall Destroy After Collision..
    {
        if(col.gameObject.tag == "GoalNet")
        {
            Destroy(gameObject, footBallDestroyTime);
        }

        else if(col.gameObject.tag == "Gloves")
        {
            Destroy(gameObject, footBallDestroyTime);
        }

        else if(col.gameObject.tag == "BoundryPoints")
        {
            Destroy(gameObject, footBallDestroyTime);
        }

        else
        {
            Destroy(gameObject, footBallDestroyTime);
        }
    }
		
}
