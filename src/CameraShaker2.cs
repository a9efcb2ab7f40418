/*
 * Follows the player object on X and Y with SmoothDamp in FixedUpdate. While shakeTimer is above
 * zero, Update adds a random horizontal offset; once the timer runs out, Update pins the camera to
 * a fixed position every frame.
 */
using UnityEngine;
using System;

public class CameraShaker2 : MonoBehaviour {
	public Vector2 velocity;
	public float smoothTimeY;
	public float smoothTimeX;
	public GameObject player;
	public float shakeTimer;
	public float shakeAmount;

	void FixedUpdate () {
		float posX = Mathf.SmoothDamp (transform.position.x, player.transform.position.x, ref velocity.x, smoothTimeX);
		float posY = Mathf.SmoothDamp (transform.position.y, player.transform.position.y, ref velocity.y, smoothTimeY);
		
		transform.position = new Vector3 (posX, posY, transform.position.z);
	}

	void Update () {
		if (shakeTimer > 0) {
			Vector3 shakePos = UnityEngine.Random.insideUnitCircle * shakeAmount;
			// Only the x part of the random offset is applied, so the shake is side to side.
			transform.position = new Vector3 (transform.position.x + shakePos.x, transform.position.y, transform.position.z);
			shakeTimer -= Time.deltaTime;
		} else {
			setActualPos ();
		}
	}
		
	public void shakeCamera(float shakePwr, float shakeDur){
		shakeAmount = shakePwr;
		shakeTimer = shakeDur;
	}

	void setActualPos(){
		transform.position = new Vector3(-1.375913f, 9.292828f, -131.6247f);
	}

}
