/*
 * Builds small hand-made scenes around single scripts and checks their effects: enemy patrol and
 * response to gunfire, a walker and a soldier following NavMesh targets, bullets, the weaver
 * launched with key M, joystick movement, HUD effects, hit and click sounds, enemy fire sounds,
 * music switches and a text-splitting script. Most tests run the host for a set time or number of
 * frames, then compare positions, component states, animator flags and log lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

// The scripts that no scene of this project holds, each attached in a small scene as a Unity user would.
public class ScriptTests : SceneTest
{
	static GameObject Enemy(string name, string tag)
	{
		// Its fire script starts disabled and FirePoint is made as its child with the false flag,
		// so later asserts can show the patrol scripts switching firing on.
		GameObject enemy = Make(name);
		enemy.tag = tag;
		enemy.AddComponent<NavMeshAgent>();
		enemy.AddComponent<Animator>();
		enemy.AddComponent<CapsuleCollider>();
		EnemyFireOnPlayer fire = enemy.AddComponent<EnemyFireOnPlayer>();
		fire.FirePoint = Make("FirePoint", enemy, false);
		fire.enabled = false;
		return enemy;
	}

	[Fact]
	public void GroundPatrolsWalkUntilTheGunFiresThenTerroristsRunToTheirPostAndOpenFire()
	{
		MainCamera();
		// a and b are the only points a plain walker patrols to, as the first assert shows; the
		// ground patrol may use all three.
		GameObject[] points = { Place(Make("a"), -20, 0, 0), Place(Make("b"), 20, 0, 0), Place(Make("c"), 0, 0, 20) };
		// Cube2 is where walkers end up once the gun fires and groundPos2 where the ground enemy
		// goes, per the distances checked after the 15 s run.
		Place(Make("Cube2"), 0, 0, 30);
		Place(Make("random_wallPlayer"), 0, 0, 40);
		Place(Make("groundPos2"), 30, 0, 30);
		GameObject walker = Enemy("walker", "terrorist"), sixth = Enemy("terrorist6", "terrorist");
		// bystander is untagged to show that only enemies tagged terrorist react to the gun.
		GameObject bystander = Enemy("bystander", "Untagged"), ground = Enemy("ground", "terrorist");
		foreach (GameObject enemy in new[] { walker, sixth, bystander }) enemy.AddComponent<EnemyWalkScript>().allPos = points;
		ground.AddComponent<GroundEnemyLevel1>().allPos = points;
		Host.Run(1);
		Assert.Contains(walker.GetComponent<NavMeshAgent>().destination, points.Take(2).Select(p => p.transform.position));
		Assert.Contains(ground.GetComponent<NavMeshAgent>().destination, points.Select(p => p.transform.position));
		// Setting the static flag directly triggers the same reaction a shot would, since Shoot
		// sets it too.
		Gun.isFire = true;
		Host.Run(15);
		foreach (GameObject enemy in new[] { walker, sixth })
		{
			Assert.True(Vector3.Distance(enemy.transform.position, new Vector3(0, 0, 30)) <= 1);
			Assert.False(enemy.GetComponent<EnemyWalkScript>().enabled);
		}
		Assert.True(Vector3.Distance(ground.transform.position, new Vector3(30, 0, 30)) <= 1);
		Assert.False(ground.GetComponent<GroundEnemyLevel1>().enabled);
		foreach (GameObject enemy in new[] { walker, sixth, ground })
		{
			Assert.True(enemy.GetComponent<EnemyFireOnPlayer>().enabled && enemy.transform.FindChild("FirePoint").gameObject.activeSelf);
			Assert.Equal(0, enemy.GetComponent<NavMeshAgent>().speed);
			Assert.True(enemy.GetComponent<Animator>().GetBool("isStartFire") && enemy.GetComponent<Animator>().GetBool("isCrouch"));
		}
		Assert.Equal(0.3f, walker.GetComponent<CapsuleCollider>().center.y);
		// Only the sixth terrorist keeps its collider center at 0 while crouched.
		Assert.Equal(0, sixth.GetComponent<CapsuleCollider>().center.y);
		Assert.True(bystander.GetComponent<EnemyWalkScript>().enabled);
		Assert.False(bystander.GetComponent<EnemyFireOnPlayer>().enabled);
	}

	[Fact]
	public void NewWalkingKeepsPickingPointsAndOurSoliderReachesThePlayer()
	{
		GameObject walker = Place(Make("walker"), 1, 0, 0);
		walker.AddComponent<NavMeshAgent>();
		walker.AddComponent<newWalking>();
		GameObject player = Place(Make("Player"), 10, 0, 0);
		GameObject soldier = Place(Make("soldier"), 0, 0, 0);
		soldier.AddComponent<NavMeshAgent>();
		soldier.AddComponent<Animator>();
		soldier.AddComponent<ourSolider>().player = player;
		Host.Run(1);
		// The soldier starts 10 units from the player: not there after 1 s, arrived by 3.5 s.
		Assert.False(soldier.GetComponent<Animator>().GetBool("reached"));
		Host.Run(2.5f);
		Assert.True(soldier.GetComponent<Animator>().GetBool("reached"));
		Vector3 target = walker.GetComponent<NavMeshAgent>().destination;
		// The walker's pick has a nonzero z and lies within 10 units of it, so it picks new points
		// near itself.
		Assert.True(target.z != 0 && Vector3.Distance(target, walker.transform.position) <= 10);
	}

	[Fact]
	public void BulletsCloseOnTheirTargetsAndDisappearAfterTwoSeconds()
	{
		MainCamera().transform.position = new Vector3(0, 0, 100);
		// Walls are mirrored at x = 10 and -10; after two frames bullet33 is 8.4 toward its wall
		// and bullet44 the same distance the other way.
		Place(Make("random_wallPlayer33"), 10, 0, 0);
		Place(Make("random_wallPlayer44"), -10, 0, 0);
		GameObject bullet33 = Make("bullet33"), bullet44 = Make("bullet44"), muzzleBullet = Make("muzzleBullet");
		bullet33.AddComponent<BulletScript33>();
		bullet44.AddComponent<BulletScript44>();
		muzzleBullet.AddComponent<muzzleScript>();
		Host.Frame();
		Host.Frame();
		Assert.Equal(8.4f, bullet33.transform.position.x, 3);
		Assert.Equal(-8.4f, bullet44.transform.position.x, 3);
		Assert.Equal(1.99f, muzzleBullet.transform.position.z, 3);
		Host.Run(2);
		Assert.Null(GameObject.Find("bullet33"));
		Assert.Null(GameObject.Find("bullet44"));
	}

	[Fact]
	public void KeyMSendsAWeaverFromTheCameraToWhatItAimsAt()
	{
		GameObject camera = MainCamera();
		GameObject target = Place(Make("target"), 0, 0, 20);
		target.AddComponent<CapsuleCollider>();
		GameObject weaver = Host.Prefab("weaver");
		weaver.AddComponent<weaverMovement>();
		Make("handler").AddComponent<weaverHandler>().weaver = weaver;
		camera.transform.LookAt(new Vector3(20, 0, 0));
		// The camera faces away from the target, so M with nothing aimed at spawns no weaver.
		Run("key M");
		Assert.Null(GameObject.Find("weaver(Clone)"));
		Run("aim target", "key M", "wait 1");
		// After a second the clone is between z = 4 and just short of the target at 20.
		Assert.InRange(GameObject.Find("weaver(Clone)").transform.position.z, 4, 19.5f);
	}

	[Fact]
	public void TheJoystickMovesThePlayerPerSecond()
	{
		GameObject player = Make("Player");
		player.AddComponent<CharacterController>();
		GameObject stick = Make("joystick");
		stick.AddComponent<Joystick>().position = new Vector2(1, 2);
		stick.AddComponent<CharacterMoveMent>().player = player;
		Host.Run(1);
		// Joystick (1, 2) maps x to x and y to z: one second moves the player 1 along x and 2
		// along z, none upward.
		Assert.Equal(1, player.transform.position.x, 1);
		Assert.Equal(0, player.transform.position.y);
		Assert.Equal(2, player.transform.position.z, 1);
	}

	[Fact]
	public void HudScriptsFadeFillHideAndDraw()
	{
		GameObject fade = Make("fade"), boss = Make("bossBar"), hidden = Make("hidden"), line = Make("line"), image = Make("image");
		fade.AddComponent<UISprite>();
		fade.AddComponent<fadeScript>();
		boss.AddComponent<UISprite>();
		boss.AddComponent<BossEnemyDecrease>();
		hidden.AddComponent<MeshRenderer>();
		hidden.AddComponent<hideOnPlay>();
		line.AddComponent<LineRenderer>();
		line.AddComponent<sampleLine>();
		line.transform.position = new Vector3(1, 2, 3);
		Place(Make("Player"), 5, 0, 5);
		image.AddComponent<ImagesHandler>();
		Host.Frame();
		// The first frame fills the boss bar, hides the renderer and draws the line from its own
		// position to Player.
		Assert.Equal(1, boss.GetComponent<UISprite>().fillAmount);
		Assert.False(hidden.GetComponent<MeshRenderer>().enabled);
		Assert.Equal(new Vector3(1, 2, 3), line.GetComponent<LineRenderer>().GetPosition(0));
		Assert.Equal(new Vector3(5, 0, 5), line.GetComponent<LineRenderer>().GetPosition(1));
		boss.GetComponent<BossEnemyDecrease>().healthValue = 4;
		Host.Run(0.5f);
		Assert.Equal(0.25f, boss.GetComponent<UISprite>().fillAmount);
		Assert.InRange(fade.GetComponent<UISprite>().color.a, 0.45f, 0.65f);
		Host.Run(0.7f);
		Assert.InRange(fade.GetComponent<UISprite>().color.a, -0.01f, 0.01f);
		Run("send image VisiblityGone");
		Assert.False(image.activeSelf);
	}

	[Fact]
	public void HitSoundPitchFollowsTimeScaleButNotBelowHalf()
	{
		Time.timeScale = 0.8f;
		AS_SoundOnHit hit = Make("hit").AddComponent<AS_SoundOnHit>();
		hit.Sounds = new[] { new AudioClip { name = "hit" } };
		Host.Frame();
		Assert.Contains("PlayOneShot hit", Host.log);
		// Pitch follows the time scale, so 0.8 gives 0.8, but 0.1 is held at the 0.5 floor.
		Assert.Equal(0.8f, hit.audio.pitch);
		Time.timeScale = 0.1f;
		Host.Frame();
		Assert.Equal(0.5f, hit.audio.pitch);
	}

	[Fact]
	public void ClickSoundPlaysThroughSoundSourceInTheMenuAndTheMainCameraElsewhere()
	{
		Scenes.Register();
		Application.LoadLevel(1);
		// The short wait lets the pending menu load before the click message is sent.
		Run("wait 0.1", "send btnPlay clicked");
		Assert.Contains("PlayOneShot tap", Host.log);
		// In the menu the tap goes through the sound source alone; the "Sound Played" line appears
		// only in the mission's path below.
		Assert.DoesNotContain(Host.log, l => l.Contains("Exception") || l == "Sound Played");
		Application.LoadLevel(2);
		Run("wait 0.1", "send btnPause clicked");
		Assert.Contains("Sound Played", Host.log);
	}

	[Fact]
	public void EnemyFireSoundWaitsForItsSwitchAndTheDeathSoundComesATenthLater()
	{
		MainCamera();
		enemyFireHandler sounds = Make("sounds").AddComponent<enemyFireHandler>();
		sounds.enemyFiring = new AudioClip { name = "fire" };
		sounds.enemyDeathSound = new AudioClip { name = "death" };
		Run("wait 0.1", "send sounds enemyFirePlay");
		Assert.DoesNotContain("PlayOneShot fire", Host.log);
		sounds.firingSoundEnable = true;
		Run("send sounds enemyFirePlay", "send sounds enemyDeathSoundPlay");
		Assert.Contains("PlayOneShot fire", Host.log);
		// The fire sound is gated on firingSoundEnable; the death sound is delayed by 0.1 s, so it
		// is absent right after its message.
		Assert.DoesNotContain("PlayOneShot death", Host.log);
		Run("wait 0.1");
		Assert.Contains("PlayOneShot death", Host.log);
	}

	[Fact]
	public void MusicButtonsSaveTheStateThatMusicStateReads()
	{
		Scenes.Register();
		Application.LoadLevel(1);
		Run("wait 0.1", "send MenuHandler musicOff");
		SoundHandle sound = GameObject.Find("MenuHandler").GetComponent<SoundHandle>();
		// musicState reads the saved Music pref: off after musicOff, on after musicOn.
		Assert.False(sound.musicState());
		Assert.True(Shown("btnMusicOff"));
		Assert.False(Shown("btnMusicOnn"));
		Run("send MenuHandler musicOn");
		Assert.True(sound.musicState());
		Assert.Equal(1, PlayerPrefs.GetInt("Music", 0));
		Assert.False(Shown("btnMusicOff"));
	}

	[Fact]
	public void NewTestJsonSplitsItsTextWithoutError()
	{
		Make("profiles").AddComponent<newTestJson>().profiles = new TextAsset { text = "a,b\nc,d" };
		Host.Frame();
		// Passes when no log line mentions an exception after the first frame splits the text.
		Assert.DoesNotContain(Host.log, l => l.Contains("Exception"));
	}
}
