/*
 * Sets up a small enemy with 50 hp through its own Enermy; each frame it deals 1 hp to a player
 * within 30 units and wanders, then in LateUpdate takes skill damage and may die.
 */
using UnityEngine;

public class CubeMan : MonoBehaviour {
	public GameObject MyCubeMan;
	Enermy Cubeman = new Enermy ();

	void Start () {
		MyCubeMan = GameObject.Find (name);

		Cubeman.hpmax = 50;
		Cubeman.speed = 30;
		Cubeman.speedvarity = 5;
		Cubeman.StartCheck (MyCubeMan);

		Cubeman.exp = 20;
		Cubeman.gold = 3;
	}

	void Update () {
		Attack ();
		Cubeman.RandomMove (MyCubeMan);
	}

	void LateUpdate () {
		Cubeman.CheckHp (MyCubeMan);
	}

	void Attack () {
		Player.hp -= Skill.SphereAOE (transform.position, 30, 1, Player.myposition);
	}
}
