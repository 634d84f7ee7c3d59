/*
 * Die destroys the GameObject this component is attached to.
 */
using UnityEngine;

public class EnemyShootController : MonoBehaviour {
	public void Die(){
		Destroy (gameObject);
	}
}
