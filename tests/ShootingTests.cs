/*
 * Shoots stand-alone terrorists through GunHanddle.Shoot, aiming by turning the main camera, and
 * checks health, the health bar, death handling, and the kill count kept by levl1Handler that
 * enables the truck.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class ShootingTests : SceneTest
{
	GameObject camera, player, truck;

	public ShootingTests()
	{
		camera = MainCamera();
		player = Make("Player");
		player.AddComponent<GunHanddle>();
		Make("gamePlayHandlers").AddComponent<levl1Handler>();
		truck = Make("truckParent");
		// The truck script starts off; only the sixth kill should enable it.
		truck.AddComponent<truckReaching>().enabled = false;
	}

	static GameObject Enemy(string name, float x, int health)
	{
		GameObject enemy = Terrorist(name, x, 2, 20, null, false);
		// Health is set after building, so each test picks how many hits a kill takes.
		enemy.GetComponent<enemyDeath>().health = health;
		return enemy;
	}

	void ShootAt(Vector3 point)
	{
		// Shoot fires where the camera looks, so turning the camera is the aim.
		camera.transform.LookAt(point);
		player.GetComponent<GunHanddle>().Shoot();
	}

	[Fact]
	public void HitsLowerHealthAndShrinkTheBarAndTheLastHitKillsAndReports()
	{
		GameObject enemy = Enemy("terrorist1", 0, 3);
		ShootAt(enemy.transform.position);
		Assert.True(Gun.isFire);
		Assert.Equal(2, enemy.GetComponent<enemyDeath>().health);
		Assert.Equal(0.667f, enemy.transform.FindChild("healthBar").localScale.x, 3);
		ShootAt(enemy.transform.position);
		ShootAt(enemy.transform.position);
		Assert.Equal("Untagged", enemy.tag);
		Assert.False(enemy.GetComponent<CapsuleCollider>().enabled);
		Assert.False(enemy.GetComponent<NavMeshAgent>().enabled);
		Assert.Contains("PlayOneShot enemyDeath", Host.log);
		// The dead enemy stays, untagged, until it is removed about three seconds later.
		Host.Run(3.1f);
		Assert.Null(GameObject.Find("terrorist1"));
		// levl1Handler counts the kills: the sixth starts the truck.
		for (int i = 2; i <= 6; i++)
		{
			Assert.False(truck.GetComponent<truckReaching>().enabled);
			ShootAt(Enemy("terrorist" + i, i * 3, 1).transform.position);
		}
		Assert.True(truck.GetComponent<truckReaching>().enabled);
	}

	[Fact]
	public void AShotThatMissesHitsNothing()
	{
		GameObject enemy = Enemy("terrorist1", 0, 3);
		// Five units to the side of the enemy, which stands at x = 0.
		ShootAt(new Vector3(5, 2, 20));
		Assert.Equal(3, enemy.GetComponent<enemyDeath>().health);
		Assert.Equal(1, enemy.transform.FindChild("healthBar").localScale.x);
	}
}
