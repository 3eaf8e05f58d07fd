/*
 * Base for pickup balls, holding price, id and possibility, with an empty overridable collision
 * hook.
 */
using UnityEngine;

public class Balls : MonoBehaviour {
	public int price;
	public int id;
	public float possibility;

	public virtual void OnCollision(){
	}
}
