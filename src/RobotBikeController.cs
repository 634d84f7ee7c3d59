/*
 * Die removes the GameObject that holds this component.
 */
using UnityEngine;

public class RobotBikeController : MonoBehaviour {
	public void Die(){
		Destroy (gameObject);
	}
}
