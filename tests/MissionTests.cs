/*
 * Plays mission 1 (level 2) through typed commands: sending startGame to objectivePanel begins the
 * mission, aim plus click btnFire shoots, and wait advances time. Tests follow the kill sequence
 * from the six terrorists through the truck, its reinforcements and the boss, then the enemies'
 * patrol, hiding and return fire, the pause menu's delayed freeze and its buttons, and the
 * countdown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : SceneTest
{
	public MissionTests()
	{
		Scenes.Register();
		Application.LoadLevel(2);
		Host.Frame();
	}

	static GameObject Find(string name)
	{
		// Returns objects whether or not they are active; Shown relies on this for hidden panels,
		// and missionClearPanel is fetched here while still off.
		return Host.FindAny(name);
	}

	static bool Alive(string name)
	{
		// A killed enemy lingers for a while but loses the terrorist tag, so the tag, not
		// presence, marks it alive.
		return Find(name) != null && Find(name).tag == "terrorist";
	}

	// Fires at NAME until it dies, waiting out the bullet camera's slow motion.
	static void Kill(string name)
	{
		// Thirty shots is a cap, so an enemy that never dies ends in the failed assertion instead
		// of an endless loop.
		for (int shot = 0; shot < 30 && Alive(name); shot++)
		{
			Run("aim " + name, "click btnFire");
			Run(Time.timeScale < 1 ? "wait 4" : "wait 0.3");
		}
		Assert.False(Alive(name));
	}

	[Fact]
	public void FireHitsTheAimedTerroristAndTheScopeNarrowsTheViewUntilPause()
	{
		Run("send objectivePanel startGame", "aim terrorist2", "click btnFire");
		Assert.Equal(2, Find("terrorist2").GetComponent<enemyDeath>().health);
		// Health 2 of 3 leaves the bar at two thirds of its width, 0.667.
		Assert.Equal(0.667f, Find("terrorist2").transform.FindChild("healthBar").localScale.x, 3);
		Kill("terrorist2");
		Run("click btnScope");
		Assert.Equal(20, Camera.main.fieldOfView);
		Run("click btnPause");
		Assert.Equal(60, Camera.main.fieldOfView);
	}

	[Fact]
	public void TheLastHitOnABulletCamTerroristFliesTheCameraToTheHitInSlowMotion()
	{
		Run("send objectivePanel startGame");
		for (int shot = 0; shot < 3; shot++) Run("aim terrorist1", "click btnFire");
		// The third hit on terrorist1 kills it and drops time to a hundredth for the bullet
		// camera.
		Assert.Equal(0.01f, Time.timeScale);
		GameObject flight = GameObject.Find("bulletCamera(Clone)");
		Vector3 hit = flight.GetComponent<bulletCamScript>().destination;
		// At most 600 frames, so a flight that never ends fails the next assert rather than
		// hanging.
		for (int frame = 0; frame < 600 && Time.timeScale < 1; frame++) Host.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.True(Vector3.Distance(flight.transform.position, hit) <= 0.1f);
		Assert.NotNull(GameObject.Find("bloodShed(Clone)"));
		Assert.Equal("Untagged", Find("terrorist1").tag);
		Assert.Contains("PlayOneShot enemyDeath", Host.log);
	}

	[Fact]
	public void SixKillsBringTheTruckAndReinforcementsAndTheBossClearsTheMissionAndUnlocksMission2()
	{
		Run("send objectivePanel startGame");
		for (int i = 1; i <= 6; i++) Kill("terrorist" + i);
		Assert.Contains("PlayOneShot truck", Host.log);
		Run("wait 15");
		// The sixth kill starts the truck; after 15 s it must be within 2 units of truckDes.
		Assert.True(Vector3.Distance(Find("truckParent").transform.position, Find("truckDes").transform.position) < 2);
		foreach (string name in new[] { "p7", "p8", "p9", "terroristBoss" })
		{
			Assert.True(Vector3.Distance(Find(name).transform.position, Find(name + "Pos").transform.position) <= 1);
			Assert.True(Find(name).GetComponent<RunAndStopLevel1>().enabled);
			Assert.True(Find(name).transform.FindChild("FirePoint").gameObject.activeSelf);
			// The clear panel stays hidden until the last of the four, the boss, is killed.
			Assert.False(Shown("missionClearPanel"));
			Kill(name);
		}
		Assert.True(Shown("missionClearPanel"));
		Assert.Contains("PlayOneShot bossDeath", Host.log);
		Run("click btnHome");
		Assert.Equal("mainMenu", Application.loadedLevelName);
		// Clearing mission 1 saves mission 2 as unlocked, so the menu's lock icon is off.
		Assert.False(Find("lockLevel2").activeSelf);
	}

	[Fact]
	public void TerroristsPatrolThenHideOnAlertAndSomeCrouchAndFire()
	{
		Vector3[] patrol = GameObject.FindGameObjectsWithTag("enemyPos").Select(p => p.transform.position).ToArray();
		Vector3[] hide = GameObject.FindGameObjectsWithTag("enemyHidePos").Select(p => p.transform.position).ToArray();
		Run("send objectivePanel startGame", "wait 1");
		Assert.Contains(Find("terrorist2").GetComponent<NavMeshAgent>().destination, patrol);
		Assert.False(Find("terrorist2").GetComponent<Animator>().GetBool("idle"));
		Run("wait 5.5");
		Assert.True(Find("terrorist2").GetComponent<Animator>().GetBool("alert"));
		Assert.Contains(Find("terrorist2").GetComponent<NavMeshAgent>().destination, hide);
		Run("wait 20");
		GameObject firing = Find("terrorist1");
		Assert.True(firing.GetComponent<Animator>().GetBool("crouchFire"));
		Assert.True(firing.transform.FindChild("muzzle").GetComponent<lineHandler>().enabled);
		Assert.Equal(0.3f, firing.GetComponent<CapsuleCollider>().center.y);
		Assert.False(Find("terrorist2").transform.FindChild("muzzle").GetComponent<lineHandler>().enabled);
	}

	[Fact]
	public void EnemyFireHitsThePlayerUntilTheMissionFailsAndRetryReloads()
	{
		Run("send objectivePanel startGame", "wait 30");
		int shots = Host.log.Count;
		Run("wait 3");
		// Three crouched terrorists fire once a second; each shot prints the terrorists counted plus 6.
		Assert.InRange(Host.log.Skip(shots).Count(l => l == "12"), 8, 10);
		// Waits up to 600 s, one second at a time, for the player's health to run out.
		for (int second = 0; second < 600 && !Shown("FailedPanel"); second++) Run("wait 1");
		Assert.True(Find("Player").GetComponent<PlayerHealth>().health <= 0);
		Assert.True(Shown("FailedPanel") && Shown("playerHitImage"));
		Assert.False(Shown("HudPanel"));
		Assert.Contains("PlayOneShot playerDamage", Host.log);
		Run("click btnRetry");
		// Retry reloads the mission: the constructor's load plus this one make two.
		Assert.Equal(2, Host.log.Count(l => l == "Loaded level 2 (mission1)"));
		Assert.False(Shown("FailedPanel"));
	}

	[Fact]
	public void PauseFreezesTimeAfterASecondAndTheOtherButtonsResumeReloadOrLeave()
	{
		Run("send objectivePanel startGame", "click btnPause");
		Assert.False(Shown("HudPanel") || Shown("M24_Gun"));
		Assert.True(Shown("PauseGamePanel"));
		Assert.False(Find("Player").GetComponent<FPSInputController>().enabled);
		// The freeze comes a second after pausing: still 1 at 0.9 s, 0 at 1.1 s.
		Run("wait 0.9");
		Assert.Equal(1, Time.timeScale);
		Run("wait 0.2");
		Assert.Equal(0, Time.timeScale);
		Run("click btnResume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("HudPanel") && Shown("M24_Gun") && Shown("gunView"));
		Assert.False(Shown("PauseGamePanel"));
		Assert.True(Find("Player").GetComponent<FPSInputController>().enabled);
		// Resuming within half a second must cancel the pending freeze, so a second later time
		// still runs.
		Run("click btnPause", "wait 0.5", "click btnResume", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Run("click btnPause", "wait 1.1", "click btnReplayPause");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, Host.log.Count(l => l == "Loaded level 2 (mission1)"));
		// Switched on by hand so its buttons can be clicked without playing the mission through.
		Find("missionClearPanel").SetActive(true);
		Run("click btnNext", "click btnMore");
		Assert.Contains("Level '3' couldn't be loaded because it has not been added to the build settings.", Host.log);
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", Host.log);
		Time.timeScale = 0;
		Run("click btnReplay");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(3, Host.log.Count(l => l == "Loaded level 2 (mission1)"));
		Run("send objectivePanel startGame", "click btnFire", "click btnPause", "wait 1.1", "click btnHome");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Gun.isFire);
		// Home from the pause menu clears the gun's fire flag, resumes time and returns to menu
		// level 1.
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TheTimerCountsDownOnceASecondFromTheMissionStart()
	{
		Run("wait 2");
		// Before startGame the countdown has not written the label at all.
		Assert.Null(Find("timeLabel").GetComponent<UILabel>().text);
		Run("send objectivePanel startGame", "wait 2.5");
		Assert.Equal("Time : 297", Find("timeLabel").GetComponent<UILabel>().text);
	}
}
