/*
 * Every spawnTime seconds, after an equal first delay, places the spawn prefab at a fixed point
 * turned 180 degrees, but only while no PlayerForHit- or FootBall-tagged object exists.
 */
using UnityEngine;

public class spawnerPlayer : MonoBehaviour {

    public GameObject spawn;
    public float spawnTime = 0.1F;
	// Use this for initialization
	void Start () {
	
        InvokeRepeating("spawnPlayer", spawnTime, spawnTime);
	}
	
	// Update is called once per frame
	void Update () {
	}

    void spawnPlayer()
    {

        if (!GameObject.FindWithTag("PlayerForHit") && !GameObject.FindWithTag("FootBall"))
        {

            Instantiate(spawn, new Vector3(-0.65f, 7.76f, -108.54f), Quaternion.Euler(0f, 180f, 0f));

        }
     }

    
}
