/*
 * Drives the boss: Start gives its Enermy 5000 hp and rewards, Update deals 4 hp per frame to a
 * player within 50 units and wanders, and LateUpdate, after that frame's skills have run, applies
 * skill damage and handles death.
 */
using UnityEngine;

public class BossCubeMan : MonoBehaviour {
	public GameObject MybossCube;
	Enermy Bosscubeman = new Enermy ();
	int timer;

	void Start () {
		MybossCube = GameObject.Find (name);

		Bosscubeman.hpmax = 5000;
		Bosscubeman.speed = 6;
		Bosscubeman.speedvarity = 1;
		Bosscubeman.StartCheck (MybossCube);

		Bosscubeman.exp = 2500;
		Bosscubeman.gold = 300;
	}

	void Update () {
		Attack ();
		Bosscubeman.RandomMove (MybossCube);
	}

	void LateUpdate () {
		Bosscubeman.CheckHp (MybossCube);
	}

	void Attack () {
		Player.hp -= Skill.SphereAOE (transform.position, 50, 4, Player.myposition);
		timer++;
		// Spawns a copy of FastCubeOfBoss every 30 frames only while the player is within 120
		// units; naming it after timer keeps names distinct, which matters because Enermy finds
		// objects by name.
		if (Vector3.Magnitude (Player.myposition - transform.position) < 120 && timer % 30 == 0) {
			GameObject rootprefab = GameObject.Instantiate (GameObject.Find ("FastCubeOfBoss"), new Vector3 (0, 4, 0) + transform.position, transform.rotation);
			rootprefab.name = "FastCubeOfBossAtTime" + timer;
		}
	}
}
