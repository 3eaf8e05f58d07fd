/*
 * Keeps the main camera behind and above the player every frame, and lets the scroll wheel zoom by
 * field of view, held between 35 and 140 degrees.
 */
using UnityEngine;

// 相机依照玩家位置而移动
public class MainCamera : MonoBehaviour {
	Vector3 target;
	const float distance = 6;
	float viewmin=35;
	float viewmax=140;

	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		transform.rotation = Player.myrotation;
		// Places the camera 6 units behind the player's facing: at yaw 0 that is z minus 6, at yaw
		// 90 x minus 6.
		target.x = Player.myposition.x - distance * Mathf.Sin(transform.rotation.eulerAngles.y / 180 * Mathf.PI);
		target.z = Player.myposition.z - distance * Mathf.Cos(transform.rotation.eulerAngles.y / 180 * Mathf.PI);
		target.y = Player.myposition.y + 2;
		// With a step of 100 units, the camera reaches target in one frame whenever it is within
		// 100 units.
		transform.position = Vector3.MoveTowards (transform.position, target, 100);
		// Zoom is proportional to the current view, so a scroll of 0.1 takes 60 degrees to 54.
		Camera.main.fieldOfView -= Input.GetAxis ("Mouse ScrollWheel") * Camera.main.fieldOfView * 1;
		Camera.main.fieldOfView = Mathf.Clamp (Camera.main.fieldOfView, viewmin, viewmax);
	}
}
