/*
 * Declares a component with no members, so attaching it adds no behaviour.
 */
using UnityEngine;

public class BallRandom : MonoBehaviour {
	
}
