/*
 * On any contact, shrinks the FloatCamera viewport to the upper-left strip and destroys the object
 * found under this object's name.
 */
using UnityEngine;

public class BallCamera : MonoBehaviour {
	void OnCollisionEnter(Collision other){
		GameObject.Find ("FloatCamera").GetComponent<Camera> ().rect = new Rect (0f, 0.6f, 0.25f, 0.32f);
		GameObject.Destroy (GameObject.Find (name));
	}

	void OnCollisionStay(Collision collision){
		GameObject.Find ("FloatCamera").GetComponent<Camera> ().rect = new Rect (0f, 0.6f, 0.25f, 0.32f);
		GameObject.Destroy (GameObject.Find (name));
	}
}
