/*
 * Sets up a fast enemy, 70 hp, speed 40 and strong randomness 10, that gives exp but no gold;
 * Update hits a player within 30 units for 1 hp per frame and wanders, and LateUpdate resolves
 * skill damage and death.
 */
using UnityEngine;

public class FastCubeMan : MonoBehaviour {
	public GameObject MyFastCube;
	Enermy Fastcubeman = new Enermy ();

	void Start () {
		MyFastCube = GameObject.Find (name); 

		Fastcubeman.hpmax = 70;
		Fastcubeman.speed = 40;
		Fastcubeman.speedvarity = 10;
		Fastcubeman.StartCheck (MyFastCube);

		Fastcubeman.exp = 10;
		Fastcubeman.gold = 0;
	}

	void Update () {
		Attack ();
		Fastcubeman.RandomMove (MyFastCube);
	}

	void LateUpdate () {
		Fastcubeman.CheckHp (MyFastCube);
	}

	void Attack () {
		Player.hp -= Skill.SphereAOE (transform.position, 30, 1, Player.myposition);
	}
}
