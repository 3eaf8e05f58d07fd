/*
 * On first or continued contact, raises the player's shared damage multiplier by 0.1 and destroys
 * this pickup.
 */
using UnityEngine;

public class BallDamage : MonoBehaviour {
	void OnCollisionEnter(Collision other){ // 检测道具物体是否收到接触
		Player.damagemultiplier += 0.1f;
		GameObject.Destroy (gameObject);
	}

	void OnCollisionStay(Collision collision){
		Player.damagemultiplier += 0.1f;
		GameObject.Destroy (gameObject);
	}
}
