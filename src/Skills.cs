/*
 * Defines the three player skills as shared static Skill objects and drives them. Player.Update
 * calls SkillConduct each frame, which applies hp recovery and then updates each skill before its
 * visual or self-damage effect; each enemy's CheckHp calls SkillTotalDamage to sum the skills'
 * hits on it. Start resets all three skills.
 */
using UnityEngine;

public class Skills : MonoBehaviour {
	//以下技能的快捷键指示在被修改时，需修改其对应的指示语言
	public static Skill BallThrow = new Skill () {
		skillname = "普通攻击", 
		basicdamage = 3,	
		cooldown = 10,
		skillexplain = "普通攻击：（快捷键C) \n\n向前方射出子弹以攻击敌人，子弹击中敌人可造成3点伤害。",
		damagearea = "directed",
		hotkey = KeyCode.C,
		lvrequired = 0,
		extendeddamage = 1,
		mytext = "ButtonAttackText",
		mytextexplain = "ButtonAttackExplain",
		angle = 0,
		range = 60,
		width=8,
		rangeextended = 3
	};

	public static Skill LightBurst = new Skill () {
		skillname = "前灯超频", 
		skillexplain = "前灯超频：（快捷键F）\n\n 安装在你前方的探照灯可以短暂的超额运转，释放出巨大的能量，对扇形范围内被照射到的敌人造成40点伤害。但是每次释放完以后，探照灯都需要很长的事件进行充能。",
		damagearea = "angle",
		hotkey = KeyCode.F,
		basicdamage = 40,	
		cooldown = 300,
		extendeddamage=15,
		lvrequired = 3,
		mytext = "ButtonForeLightText",
		mytextexplain = "ButtonForeLightTextExplain",
		angle = 70,
		range = 100,
		rangeextended = 10
		};

	public static Skill Heat = new Skill () {
		skillname = "燃烧", 
		basicdamage = 4,	
		cooldown = 1,
		damagearea = "sphere",
		hotkey = KeyCode.X,
		lvrequired = 6,
		extendeddamage = 2,
		mytext = "ButtonHeatText",
		mytextexplain = "ButtonHeatTextExplain",
		angle = 0,
		range = 70,
		width=0,
		rangeextended = 5,
		skillexplain = "燃烧：（快捷键X）\n\n点燃自己，对自己造成每秒120点的伤害，以此为代价对离自己很近的敌人造成等量的伤害。该技能没有CD！但是，升级该技能将会增加对自己造成的伤害.\n注：以下的伤害指1/60秒内造成的伤害"
	};

	void Start () {
		LightBurst.Start ();
		BallThrow.Start ();
		Heat.Start ();
	}

	//以下公开方法在Player类的Update()中被管理
	public static void SkillConduct(){ // 检测技能是否被施放并按输入施放技能
		Hprecover ();
		LightBurst.Update ();
		LightBurstSpecial ();
		BallThrow.Update ();
		BallThrowSpecial ();
		Heat.Update ();
		HeatSpecial ();
	}

	// 检测一个点是否是出于玩家操控的所有技能伤害操控范围之中
	public static float SkillTotalDamage(GameObject myenermy){
		float mydamage = 0;
		mydamage += LightBurst.Damage (myenermy.transform.position);
		mydamage += BallThrow.Damage (myenermy.transform.position);
		mydamage += Heat.Damage (myenermy.transform.position);
		// Scales the sum, so a multiplier of 1.2 turns a 40-damage burst into 48.
		mydamage *= Player.damagemultiplier;
		return mydamage;
	}

	// 玩家的每一帧都会恢复血量
	static void Hprecover(){
		// Recovery is per frame and capped at hpmax; with originalhprecover 0.06 and multiplier 1,
		// that is 0.06 hp per frame.
		Player.hp = Mathf.Min(Player.hp+Player.hprecover,Player.hpmax);
	}

	//不规则技能效果
	static void BallThrowSpecial(){
		if (BallThrow.skillconducted == true) {
			// Enemy damage comes from BallThrow's strip test in SkillTotalDamage; this sphere
			// lasts 0.1 seconds.
			GameObject myball = GameObject.CreatePrimitive (PrimitiveType.Sphere);
			myball.name = "BallthrowBall";
			myball.transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
			myball.transform.position = Player.myposition + Player.mytransform.forward * 1f;
			myball.AddComponent<Rigidbody> ();
			myball.GetComponent<Rigidbody> ().velocity = Player.mytransform.forward * 250;
			myball.GetComponent<Rigidbody> ().useGravity = false;
			myball.GetComponent<SphereCollider> ();
			// Parented to the player, so it also moves with the player while it exists.
			myball.transform.parent = GameObject.FindObjectOfType<Player>().transform;
			GameObject.Destroy (myball,0.1f);
		}
	}

	static void LightBurstSpecial(){
		if (LightBurst.skillconducted == true) {
			// The light is at full intensity only in the cast frame and dims again the next frame.
			GameObject.FindObjectOfType<Playerforelight> ().GetComponent<Light> ().intensity = 100;
		} else {
			GameObject.FindObjectOfType<Playerforelight> ().GetComponent<Light> ().intensity = 0.01f;
		}
	}

	static void HeatSpecial(){
		if (Heat.skillconducted == true) {
			// Costs 2 hp plus extendeddamage per level above 1, e.g. 6 at level 3; with cooldown
			// 1, Heat casts every frame the key is held.
			Player.hp -= 2 + Heat.extendeddamage * (Heat.skilllv-1);
		}
	}
}
