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
		// Contact damage of 2 hp per frame within 30 units is not used; the radius here is 40.
		Player.hp -= Skill.SphereAOE (transform.position, 40, 2, Player.myposition);
	}
}
