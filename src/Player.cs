/*
 * Keeps the player's state in static fields that enemies, pickups, skills and cameras read, and
 * runs the skills each frame. Update first folds pickup multipliers into speed and recovery,
 * checks death and applies input, then publishes position, rotation and transform before level-up
 * and skills use them. Jumping needs ground contact and 50 frames since the last jump.
 */
using UnityEngine;
using UnityEngine.UI;

// WS与AD键控制移动，QE键控制转向，空格键控制跳跃
// 玩家死亡自动退出游戏
// 玩家升级时多种属性提升,解锁技能，并回复部分血量
// 其它有关玩家的属性与计算都包含在此脚本中

public class Player : MonoBehaviour {
	public static float damagemultiplier = 1;
	public static float speedmultiplier = 1;
	public static float hprecovermultiplier = 1;
	/// <summary>
	/// Velocity read at the start of Controll; its vertical part tells the collision handlers
	/// whether the player is resting.
	/// </summary>
	Vector3 v;
	/// <summary>
	/// Keeps only vertical velocity, so releasing the movement keys stops horizontal motion but not
	/// falling.
	/// </summary>
	Vector3 vstop;
	bool jumpability = true;
	/// <summary>
	/// Frames required between jumps; jumptime counts up to it and each jump resets it.
	/// </summary>
	int jumpdelta = 50;
	const float maxjumph = 5; //终端跳跃高度
	const float originalspeed = 25; //玩家初始速度
	int jumptime=0;
	float speed;

	//公开属性就仅为对玩家操作类的方法进行多脚本访问而书写
	static public Vector3 myposition;
	static public Vector3 originalposition;
	static public Quaternion myrotation;
	static public float hp;
	static public float hpmax;
	static public float originalhprecover;
	static public float hprecover;
	static public int exp;
	static public int expmax;
	static public int skillpoint;
	static public int gold;
	static public int lv=1;
	static public Transform mytransform;

	void Start () {
		// exp is static, so a value still in it at Start is reported as an error.
		if (exp != 0) {
			Debug.LogError ("EXP NOT INITIALIZED!!!");
		}
		expmax = 100;
		originalposition.x = 0;
		originalposition.y = 1;
		originalposition.z = originalspeed;
		hpmax = 1000;
		hp = hpmax;
		originalhprecover = 0.06f;
		Input.multiTouchEnabled = true;
	}

	void Update () {
		Multiplier ();
		DeathTester ();
		Controll ();
		myposition = transform.position;
		myrotation = transform.rotation;
		// Skills.SkillConduct below reads mytransform and these positions, so they must be set
		// before it runs.
		mytransform = transform;
		LevelUpTester ();
		Skills.SkillConduct ();
	}

	void OnCollisionEnter (Collision collision){ //检测玩家是否落地以恢复跳跃能力
		// Landing restores jumping only when vertical speed, as read in the last Controll, is
		// essentially zero.
		if (Mathf.Abs (v.y) <= 0.001) {
			jumpability = true;
		}
	}

	void OnCollisionStay (Collision collision){
		// During contact, jumping is re-enabled only if Space is held and the player is not moving
		// vertically.
		if (Mathf.Abs (v.y) <= 0.001 && Controller.Input (KeyCode.Space)) {
			jumpability = true;
		}
	}

	void OnCollisionExit (Collision collision){
		// Leaving any contact disables jumping until a qualifying collision.
		jumpability = false;
	}

	void Controll(){
		float angrate_mobile = 0.8f;
		Vector2[] position = { Vector2.zero, Vector2.zero };
		Vector2[] deltaposition = { Vector2.zero, Vector2.zero };
		Vector2 increment = Vector2.zero;
		// Left-half touches act as a virtual stick centred at pixel (250,250); right-half touches
		// turn the player by their horizontal drag.
		Vector2 center_mobile = new Vector2 (250, 250);
		if (Input.touchCount == 1) {
			deltaposition[0] = Input.touches [0].deltaPosition;
			position[0] = Input.touches [0].position;
		}
		if (Input.touchCount == 2) {
			deltaposition[0] = Input.touches [0].deltaPosition;
			position[0] = Input.touches [0].position;
			deltaposition[1] = Input.touches [1].deltaPosition;
			position[1] = Input.touches [1].position;
		}
		if (Input.touchCount == 1) {
			if (position [0].x > Screen.width / 2) {
				transform.Rotate (transform.up * deltaposition [0].x * angrate_mobile);
			} else {
				increment = new Vector2 (position [0].x - center_mobile.x, position [0].y - center_mobile.y);
			}
		}
		if (Input.touchCount == 2) {
			// With two touches on the left half, the second touch's offset overwrites the first.
			for (int i = 0; i <= 1; ++i) {
				if (position [i].x > Screen.width / 2) {
					transform.Rotate (transform.up * deltaposition [i].x * angrate_mobile);
				} else {
					increment = new Vector2 (position [i].x - center_mobile.x, position [i].y - center_mobile.y);
				}
			}
		}
		if (Controller.Input (KeyCode.Q)) {
			transform.Rotate (new Vector3 (0, -2, 0));
		}
		if (Controller.Input (KeyCode.E)) {
			transform.Rotate (new Vector3 (0, 2, 0));
		}
		v = GetComponent<Rigidbody> ().velocity;
		vstop.x = 0;
		vstop.z = 0;
		vstop.y = v.y;
		// W and S set forward or back speed over the kept vertical velocity; W wins when both are
		// held.
		if (Controller.Input (KeyCode.W)) {
			GetComponent<Rigidbody> ().velocity = transform.forward * speed + vstop;
		} else if (Controller.Input (KeyCode.S)) {
			GetComponent<Rigidbody> ().velocity = -transform.forward * speed + vstop;
		} else {
			GetComponent<Rigidbody> ().velocity = vstop;
		}
		// A stick offset replaces the keyboard velocity with its unit direction times speed; e.g.
		// offset (100,0) moves right at full speed.
		if (increment != Vector2.zero) {
			GetComponent<Rigidbody> ().velocity = vstop + increment.y / Mathf.Sqrt (Vector2.SqrMagnitude (increment)) * transform.forward * speed
			+ increment.x / Mathf.Sqrt (Vector2.SqrMagnitude (increment)) * transform.right * speed;
		}
		// A and D add sideways speed on top, so W with D moves diagonally at about 1.41 times
		// speed.
		if (Controller.Input (KeyCode.A)) {
			GetComponent<Rigidbody> ().velocity = GetComponent<Rigidbody> ().velocity - transform.right * speed;
		}
		if (Controller.Input (KeyCode.D)) {
			GetComponent<Rigidbody> ().velocity = GetComponent<Rigidbody> ().velocity + transform.right * speed;
		}
		// jumptime climbs to jumpdelta and stops there, so a jump needs 50 frames since the last
		// one.
		if (jumptime < jumpdelta) {
			jumptime++;
		}
		if (Controller.Input (KeyCode.Space) && jumpability == true && jumptime == jumpdelta) {
			// The jump sets velocity to 20 straight up, replacing horizontal motion for that
			// frame.
			GetComponent<Rigidbody> ().velocity = transform.up * 20;
			jumptime = 0;
		}
	}

	void DeathTester(){
		// Death triggers at 1 hp or below, not only at zero.
		if (hp <= 1) {
			Application.Quit ();
		}
	}

	void LevelUpTester(){ 
		// One level per frame at most, with surplus exp carried over; from hpmax 1000 and expmax
		// 100, hpmax becomes 1200, hp gains 240 up to 1200, and expmax becomes 140.
		if (exp >= expmax) {
			exp -= expmax;
			lv++;

			hpmax = (int)(hpmax * 1.2);
			hp = Mathf.Min (hpmax, hp + 0.2f * hpmax);
			// Raises the base that Multiplier reads, so the recovery boost lasts.
			originalhprecover *= 1.2f;
			expmax = (int)(expmax * 1.4);
			skillpoint++;
			GameObject.Find ("TextLv").GetComponent<Text> ().text = "Lv."+lv;
		}
	}

	void Multiplier(){ //为玩家的各种属性升级(数学计算)
		// Recomputed every frame from the bases and pickup multipliers; speedmultiplier 1.2 gives
		// speed 30.
		speed = originalspeed * speedmultiplier;
		hprecover = originalhprecover * hprecovermultiplier;
	}
}
