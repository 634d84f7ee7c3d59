/*
 * Publishes itself as the static instance on Awake and reveals FailPanel when OnFailRate is
 * called.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public static GameManager instance;
	public GameObject FailPanel;

	void Awake () {
		instance = this;
	}

	public void OnFailRate(){
		FailPanel.SetActive (true);
	}
}
