/*
 * On contact, raises the shared speed multiplier by 0.2, which Player turns into speed next frame,
 * and destroys this pickup.
 */
using UnityEngine;

public class BallSpeed : MonoBehaviour {
	void OnCollisionEnter(Collision other){
		Player.speedmultiplier += 0.2f;
		GameObject.Destroy (gameObject);
	}

	void OnCollisionStay(Collision collision){
		Player.speedmultiplier += 0.2f;
		GameObject.Destroy (gameObject);
	}
}
