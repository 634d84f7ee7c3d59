/*
 * Captures console output in a StringWriter so the tests can read what the stub prints for sounds
 * and effects. It then checks a single hit, death across five target kinds, and a full run of
 * Program.Main.
 */
using System;
using UnityEngine;
using Xunit;

public class DamageManagerTests {
	System.IO.StringWriter output = new();

	public DamageManagerTests(){
		Console.SetOut (output);
	}

	[Fact]
	public void TakingHits(){
		DamageManager target = Program.Target<EnemyShoot>("E");
		target.ApplyDamage (30);
		// One hit of 30 should leave seven tenths of the bar and print exactly one line: the hit
		// clip at the default origin position.
		Assert.Equal(0.7f, target.HealthBar.fillAmount);
		Assert.Equal("EHit at Vector3 { x = 0, y = 0, z = 0 }\n", output + "");
	}

	[Fact]
	public void Death(){
		DamageManager boom = Program.Target<EnemyShoot>("E");
		boom.Effect = new("Boom");
		boom.Effect.transform.rotation = new(0, 1, 0, 0);
		boom.CanDestroy = true;
		DamageManager car = Program.Target<RCC_CarControllerV3>("V");
		foreach (DamageManager target in new[] { boom, car, Program.Target<EnemyShootController>("C"),
			Program.Target<RobotBikeController>("R"), Program.Target<MyThirdPersonCharacter>("M") }) {
			target.ApplyDamage (100);
			// Both sides convert to bool, the GameObject through the stub's operator, so after 100
			// damage only the car's object may still be alive and every other target's must be
			// destroyed.
			Assert.Equal(target == car, target.gameObject);
		}
		Assert.False(car.gameObject.activeSelf);
		// The Boom effect must be printed with the rotation set on its transform.
		Assert.Contains("Quaternion { x = 0, y = 1", output + "");
	}

	[Fact]
	public void TheStart(){
		Program.Main(new[] { "40", "60", "10" });
		// After hits of 40, 60 and 10, both targets must end at hp 0 with an empty bar and
		// inactive, and the fail panel must be shown.
		Assert.EndsWith("Car: hp 0, fill 0, active False\nEnemy: hp 0, fill 0, active False\nLevel failed: True\n", output + "");
	}
}
