/*
 * Holds one enemy's stats and the shared movement and death logic that each enemy component calls.
 * StartCheck must run first, since it copies hpmax into hp; the components call RandomMove in
 * Update and CheckHp in LateUpdate, after the player's skills have updated. Death pays exp and
 * gold into Player's static fields.
 */
using UnityEngine;
using UnityEngine.UI;

public sealed class Enermy{//敌人的移动,检测死亡以及死亡奖励
	public float speed;
	public float hp; //血量
	public float hpmax; //最大血量
	public float speedvarity; //移动随机性
	public int exp; // 怪物死亡掉落的经验
	public int gold; // 怪物死亡掉落的金币数
	// One generator for every enemy, so enemies moving in the same frame draw different nudges.
	static System.Random mygenerator = new System.Random();

	public void StartCheck(GameObject myenermy){ //检查Enermy物体脚本的初始参数是否有误
		if (myenermy == null) {
			Debug.LogError ("InputNullEnermy");
		}
		if (speed == 0) {
			Debug.LogWarning ("InputNullSpeed");
		}
		if (hpmax == 0) {
			Debug.LogWarning ("InputNullHpMax");
		}
		if (speedvarity == 0) {
			Debug.LogWarning ("InputNullSpeedVarity");
		}
		this.hp = this.hpmax;
	}

	public void RandomMove(GameObject myenermy){ //让Enermy物体沿着随机的道路行走
		Vector3 mymove;
		Vector3 myvelocity = myenermy.GetComponent<Rigidbody> ().velocity;
		// Adds a random offset in [-speedvarity/2, speedvarity/2) to x and z, so a larger
		// speedvarity bends the path more each frame.
		mymove = myvelocity + new Vector3 (((float)mygenerator.NextDouble() - 0.5f) * speedvarity, 0, ((float)mygenerator.NextDouble() - 0.5f) * speedvarity);
		// Normalizes the nudged velocity so the enemy moves at exactly speed; e.g. velocity
		// (3,0,4) becomes speed times (0.6,0,0.8).
		GameObject.Find (myenermy.name).GetComponent<Rigidbody> ().velocity = speed * mymove / Vector3.Magnitude (mymove);
	}

	public void CheckHp(GameObject myenermy){ //Enermy物体检测是否受到玩家伤害以致死亡,并且当其死亡时给予玩家一定的奖励
		// The sum of every skill's hit at this position, already scaled by the damage multiplier;
		// it is nonzero only in a frame where a skill was cast.
		float mydamage=Skills.SkillTotalDamage (myenermy);
		if (mydamage != 0) {
			Debug.Log (myenermy.name + " Get " + mydamage + " Damage.  And Hp:" + (int)(hp - mydamage) + "/" + this.hpmax);
		}
		hp -= mydamage;
		if (hp <= 0) {
			Debug.Log (myenermy.name+" Died.");
			// Killing the boss also removes the object named BoxEnd.
			if (myenermy.name == "BossCubeMan") {
				GameObject.Destroy (GameObject.Find ("BoxEnd"));
			}
			GameObject.Destroy (GameObject.Find (myenermy.name));
			// Rewards land in the kill frame, and the gold text is rebuilt from the new total.
			Player.exp+=this.exp;
			Player.gold += this.gold;
			GameObject.Find ("TextGold").GetComponent<Text> ().text = "GOLD:" + Player.gold;
		}
	}
}
