/*
 * Only while CameraButtonShop.level is exactly 3, shows this camera in the upper-right strip
 * beside FloatCamera and keeps it over the player at its own height.
 */
using UnityEngine;

public class FloatCameraExtended : MonoBehaviour {
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (CameraButtonShop.level == 3) {
			GameObject.Find ("FloatCameraExtended").GetComponent<Camera> ().rect = new Rect (0.75f, 0.6f, 0.25f, 0.32f);
			GameObject.Find ("FloatCamera").GetComponent<Camera>().rect = new Rect (0f, 0.6f, 0.25f, 0.32f);
			transform.position = new Vector3 (Player.myposition.x, transform.position.y, Player.myposition.z);
		}
	}
}
