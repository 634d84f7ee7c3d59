/*
 * Sets up a game manager with a hidden fail panel, plus a car and an enemy that take damage. It
 * then hits both with each command-line number and prints their state and whether the panel shows.
 */
using System;
using UnityEngine;

public class Program {
	public static void Main(string[] args){
		// AddComponent runs Awake at once, so GameManager.instance is set before any target
		// exists.
		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		manager.FailPanel = new("FailPanel");
		manager.FailPanel.SetActive (false);
		new GameObject("Buttons").AddComponent<RCC_MobileButtons>();
		DamageManager car = Target<RCC_CarControllerV3>("Car");
		car.Effect = new("Explosion");
		DamageManager enemy = Target<EnemyShoot>("Enemy");
		foreach (string hit in args) {
			foreach (DamageManager target in new[] { car, enemy }) {
				target.ApplyDamage (int.Parse(hit));
				GameObject self = target.gameObject;
				Console.WriteLine($"{self.name}: hp {target.hp}, fill {target.HealthBar.fillAmount}, active {self && self.activeSelf}");
			}
		}
		Console.WriteLine("Level failed: " + manager.FailPanel.activeSelf);
	}

	public static DamageManager Target<T>(string name) where T : MonoBehaviour, new() {
		GameObject self = new(name);
		self.AddComponent<T>();
		DamageManager target = self.AddComponent<DamageManager>();
		target.HealthBar = self.AddComponent<UnityEngine.UI.Image>();
		target.HitSound = new[] { new AudioClip { name = name + "Hit" } };
		// The stub never calls Start, so it is called here, after the health bar and hit sound are
		// set.
		target.Start ();
		return target;
	}
}
