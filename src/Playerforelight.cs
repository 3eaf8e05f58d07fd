/*
 * Keeps the player's headlight one unit in front of the player, at its height and with its
 * rotation, every frame; Skills changes this object's light intensity when the burst skill fires.
 */
using UnityEngine;

public class Playerforelight : MonoBehaviour {
	Vector3 target;
	const float distance = 1;

	void Start () {
		
	}

	void Update () {
		transform.rotation = Player.myrotation;
		target.x = Player.myposition.x + distance * Mathf.Sin(transform.rotation.eulerAngles.y / 180 * Mathf.PI);
		target.z = Player.myposition.z + distance * Mathf.Cos(transform.rotation.eulerAngles.y / 180 * Mathf.PI);
		target.y = Player.myposition.y;
		transform.position = Vector3.MoveTowards (transform.position, target, 100);	
	}
}
