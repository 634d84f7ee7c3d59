/*
 * Calling die, in lowercase, destroys the GameObject carrying this component.
 */
using UnityEngine;

public class MyThirdPersonCharacter : MonoBehaviour {
	public void die(){
		Destroy (gameObject);
	}
}
