/*
 * Lets a caller remove the whole object this component sits on.
 */
using UnityEngine;

public class EnemyShoot : MonoBehaviour {
	public void Die(){
		Destroy (gameObject);
	}
}
