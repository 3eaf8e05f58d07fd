/*
 * Describes one player skill. Start resets level and cooldown; Update, called each frame through
 * Skills, counts the cooldown, rewrites the skill's UI texts and casts on the hotkey; Damage then
 * reports what a point takes. For a positive cooldown, timer is 0 only from a cast until the next
 * Update advances it, so Damage hits only in the cast frame. The static tests return the damage if
 * a point lies in a sphere, cone or strip.
 */
using UnityEngine;
using UnityEngine.UI;

public sealed class Skill {
	//以下bool类型变量用于控制负责各个技能的子脚本
	public bool skillconducted {get; private set;} //当技能被施放时，该变量变为True，否则为False
	//以下八个int类型变量以外部输入的方式完善技能
	public int cooldown; //技能的CD
	public int basicdamage; //技能造成的最基本的伤害
	public int extendeddamage; //技能的伤害受技能升级的影响
	public int lvrequired; //解锁使用技能所需等级
	public int range;
	public int rangeextended;
	public int angle;
	public int width;
	//以下两个int变量为技能自身的数据统计
	public int skilllv; //技能的等级
	/// <summary>
	/// Frames since the last cast, capped at cooldown; 0 marks a cast frame.
	/// </summary>
	int timer; //该变量监控技能的CD
	public KeyCode hotkey; //施放技能的快捷键
	//以下五个string类型的变量以外部输入的方式完善技能
	public string mytext; //技能简介于技能量简单使用方式的方框，该变量表示方框的名称
	public string mytextexplain; //技能简介于技能量简单使用方式的说明框，该变量表示说明框的名称
	public string skillname; //技能名称
	public string skillexplain; //技能说明，由技能简介展开
	public string damagearea; //技能伤害区域

	// 复原技能时的初始条件
	public void Start(){
		// Starting at 1 instead of the default 0 keeps Damage from hitting before the first cast.
		timer = 1;
		skilllv = 1;
	}

	// 技能起始检测
	public void Update(){ 
		// Once the cooldown has elapsed, the ready or locked text is rewritten every frame.
		if (timer < (cooldown)) {
			timer++;
		} else {
			if (Player.lv >= lvrequired) {
				GameObject.Find (mytext).GetComponent<Text> ().text =  skillname + "lv." + skilllv + "\n（" + this.hotkey.ToString () + "）"; 
				if (Player.skillpoint > 0) {
					GameObject.Find (mytext).GetComponent<Text> ().text += "点击升级该技能";
				}
			} else {
				GameObject.Find (mytext).GetComponent<Text> ().text = "升级到Lv." + lvrequired + "以解锁该技能";
			}
		}
		// A cast needs the hotkey, an elapsed cooldown and enough level; skillconducted stays true
		// only until the next Update.
		if (Controller.Input (this.hotkey) && this.timer >= (this.cooldown) && Player.lv >= lvrequired) { 
			timer = 0;
			skillconducted = true;
			// Only skills with a cooldown of 60 frames or more show the cooling text.
			if (this.cooldown >= 60) {
				GameObject.Find (mytext).GetComponent<Text> ().text =  "冷却中。。。";
				if (Player.skillpoint > 0) {
					GameObject.Find (mytext).GetComponent<Text> ().text += "点击升级该技能";
				}
			}
		} else {
			skillconducted = false;
		}
		// Shown damage is basicdamage plus extendeddamage per level above 1; LightBurst at level 3
		// shows 40 + 2*15 = 70.
		GameObject.Find (mytextexplain).GetComponent<Text> ().text =  skillexplain + "\n\n现等级的技能伤害为" + (basicdamage + (skilllv - 1) * extendeddamage) + "点";
	}

	// 计算技能操控范围中一个点的伤害
	public float Damage(Vector3 target){ 
		if (timer == 0 && Player.lv >= lvrequired) {
			if (damagearea == "angle") {
				return AngleAOE (Player.myposition, Player.myrotation, range, angle, basicdamage + (skilllv - 1) * extendeddamage, target);
			}
			if (damagearea == "sphere") {
				return SphereAOE (Player.myposition, range, basicdamage + (skilllv - 1) * extendeddamage, target);
			}
			if (damagearea == "directed") {
				return DirectedAOE (Player.myposition, Player.myrotation, range, width, basicdamage + (skilllv - 1) * extendeddamage, target);
			}
			// Reached only when damagearea names none of the three shapes, and then 0 is returned.
			Debug.LogError ("DamageAreaNameError");
		}
		return 0;
	}

	// 以下三种方法为描绘技能操控范围的基础
	static int AngleAOE(Vector3 conductposition, Quaternion rotation, float range, float angle, int damage, Vector3 target){
		if (Vector3.Magnitude (conductposition - target) > range) {
			return 0;
		}
		Vector3 direction;
		// Facing on the ground plane from yaw: yaw 0 gives +z, yaw 90 gives +x.
		direction.x = Mathf.Sin (rotation.eulerAngles.y * Mathf.PI / 180);
		direction.z = Mathf.Cos (rotation.eulerAngles.y * Mathf.PI / 180);
		direction.y = 0;
		// angle is measured from facing to either side, so 70 covers a 140 degree cone.
		if (Vector3.Angle (direction, target - conductposition) <= angle) {
			return damage;
		} else {
			return 0;
		}
	}

	/// <summary>
	/// Enemy attacks also call this, with the player's position as target.
	/// </summary>
	static public int SphereAOE(Vector3 conductposition, float range, int damage, Vector3 target){
		if (Vector3.Magnitude (conductposition - target) <= range) {
			return damage;
		} else {
			return 0;
		}
	}

	static public int DirectedAOE(Vector3 conductposition, Quaternion rotation, float range, float width, int damage, Vector3 target){
		if (Vector3.Magnitude (conductposition - target) > range) {
			return 0;
		}
		Vector3 direction;
		direction.x = Mathf.Sin (rotation.eulerAngles.y * Mathf.PI / 180);
		direction.z = Mathf.Cos (rotation.eulerAngles.y * Mathf.PI / 180);
		direction.y = 0;
		// Removes the part of the offset along facing, leaving the distance from the facing line;
		// a target 10 ahead and 3 aside is 3 away, inside width 8. Targets behind the player count
		// too.
		if (Vector3.Magnitude (target - conductposition - Vector3.Dot (direction, target - conductposition) * direction) <= width) {
			return damage;
		} else {
			return 0;
		}
	}
}
