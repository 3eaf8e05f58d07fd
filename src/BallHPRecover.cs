/*
 * On first or continued contact, raises the player's shared hp recovery multiplier by 0.2 and
 * destroys this pickup.
 */
using UnityEngine;

public class BallHPRecover : MonoBehaviour {
	void OnCollisionEnter(Collision other){
		Player.hprecovermultiplier += 0.2f;
		GameObject.Destroy (gameObject);
	}

	void OnCollisionStay(Collision collision){
		Player.hprecovermultiplier += 0.2f;
		GameObject.Destroy (gameObject);
	}
}
