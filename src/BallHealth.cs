/*
 * On contact, heals the player by 300 plus a tenth of hpmax and destroys this pickup; with hpmax
 * 1000 that is 400 hp.
 */
using UnityEngine;

public class BallHealth : Balls {
	public void OnCollisionEnter(Collision other){
		Player.hp += 300 + Player.hpmax * 0.1f;
		GameObject.Destroy (gameObject);
	}

	void OnCollisionStay(Collision collision){
		Player.hp += 300 + Player.hpmax * 0.1f;
		GameObject.Destroy (gameObject);
	}
}
