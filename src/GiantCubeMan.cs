using UnityEngine;

public class GiantCubeMan : MonoBehaviour {
	public GameObject MyGiant;
	Enermy Giantcubeman = new Enermy ();

	void Start () {
		MyGiant = GameObject.Find (name); 

		Giantcubeman.hpmax = 300;
		Giantcubeman.speed = 20;
		Giantcubeman.speedvarity = 1;
		Giantcubeman.StartCheck (MyGiant);

		Giantcubeman.exp = 100;
		Giantcubeman.gold = 10;
	}

	void Update () {
		Attack ();
		Giantcubeman.RandomMove(MyGiant);
	}

	void LateUpdate () {
		Giantcubeman.CheckHp (MyGiant);
	}

	void Attack () {
		// Contact damage is 2 hp per frame within 40 units, a wider reach than the smaller cubes.
		Player.hp -= Skill.SphereAOE (transform.position, 40, 2, Player.myposition);
	}
}
