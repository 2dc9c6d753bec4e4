// The game's scenes by build index, built in code from its real components with the names and tags the scripts
// look up, as the Unity editor would hold them. No scene files and no art.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// A builder runs only when Host.Load reaches its index at the start of a frame, after the
	/// previous scene's roots are removed. Registering an index a second time replaces its builder.
	/// </summary>
	public static void Register()
	{
		Host.AddLevel(0, "loadingScreen", LoadingScreen);
		Host.AddLevel(1, "mainMenu", MainMenu);
		Host.AddLevel(2, "mission1", Mission1);
	}

	/// <summary>
	/// The new object enters the scene as a root at the world origin. Reparenting keeps that world
	/// position until Place or localPosition moves it. An inactive object, or one under an inactive
	/// parent, is missed by GameObject.Find, so only the show command, which uses Host.FindAny,
	/// reaches it.
	/// </summary>
	public static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Only the name is set, and it is what PlayOneShot prints, so the output tells which sound
	/// played.
	/// </summary>
	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	// Each button has the script that handles its click, and clickSound.
	static GameObject Buttons<T>(GameObject panel, params string[] names) where T : Component
	{
		// Each button is a child of the panel, so while the panel is inactive a click on a button
		// reports not found. The panel is returned so that making, filling and assigning it fit
		// one expression.
		foreach (string name in names)
		{
			GameObject button = Make(name, panel);
			button.AddComponent<T>();
			button.AddComponent<clickSound>().tap = Clip("tap");
		}
		return panel;
	}

	/// <summary>
	/// Host calls Start in scene order, roots as created and components as added. So gunFill starts
	/// after its object already has the UISprite, and loadingBar starts before fadeScript.
	/// </summary>
	static void LoadingScreen()
	{
		GameObject bar = Make("loadingBarSprite");
		bar.AddComponent<UISprite>();
		bar.AddComponent<gunFill>();
		Make("loadingTimer").AddComponent<loadingBar>();
		GameObject fade = Make("fadeSprite");
		fade.AddComponent<UISprite>();
		fade.AddComponent<fadeScript>();
	}

	static void MainMenu()
	{
		GameObject handler = Make("MenuHandler");
		MenuHandler menu = handler.AddComponent<MenuHandler>();
		SoundHandle sound = handler.AddComponent<SoundHandle>();
		menu.titleDialog = Make("titleDialog");
		menu.BgPanel1 = Make("BgPanel1");
		menu.buttonsPanel = Buttons<MenuButtonClicks>(Make("buttonsPanel"), "btnPlay", "btnExit", "btnMore", "btnRate",
			"btnSoundOn", "btnSoundOff", "btnLevelOne", "btnLevelTwo", "btnLevelThree");
		// The dialog and selection panels start inactive, so their buttons cannot be clicked until
		// a script shows the panel.
		menu.exitDialogPanel = Buttons<MenuButtonClicks>(Make("exitDialogPanel", null, false), "btnYes", "btnNo");
		menu.LevelSelectionPanel = Buttons<MenuButtonClicks>(Make("LevelSelectionPanel", null, false),
			"btnMission1", "btnMission2", "btnMission3", "btnMission4", "btnBack");
		menu.missionSelectionButtonPanel = Buttons<MenuButtonClicks>(Make("missionSelectionButtonPanel", null, false), "btnStartMission");
		// The locks and mission labels are children of their panels, so they show and hide with
		// them.
		menu.lockLevel2 = Make("lockLevel2", menu.LevelSelectionPanel);
		menu.lockLevel3 = Make("lockLevel3", menu.LevelSelectionPanel);
		menu.lockLevel4 = Make("lockLevel4", menu.LevelSelectionPanel);
		menu.lableMission1 = Make("lableMission1", menu.missionSelectionButtonPanel);
		menu.labelMission2 = Make("labelMission2", menu.missionSelectionButtonPanel);
		menu.labelMission3 = Make("labelMission3", menu.missionSelectionButtonPanel);
		// FindChild looks only at direct children, by exact name, so these names must match those
		// given to Buttons above. A miss gives null, and .gameObject then throws.
		sound.btnSoundOn = menu.buttonsPanel.transform.FindChild("btnSoundOn").gameObject;
		sound.btnSoundOff = menu.buttonsPanel.transform.FindChild("btnSoundOff").gameObject;
		sound.btnMusicOnn = Make("btnMusicOnn");
		sound.btnMusicOff = Make("btnMusicOff");
		Make("soundSource").AddComponent<AudioSource>();
	}

	public static GameObject Place(GameObject g, float x, float y, float z)
	{
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	// Mission 1: the player is inactive behind the objective panel until startGame; six terrorists patrol, the
	// sixth kill brings the truck and the four reinforcements, the last of them the boss.
	static void Mission1()
	{
		// Camera.main takes the first active object tagged MainCamera that has a Camera, so both
		// the tag and the component are needed. Gun.Zooming, GunHanddle.Shoot and the aim command
		// all go through it.
		GameObject camera = Place(Make("Main Camera"), 0, 2, 0);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		GameObject player = Make("Player");
		player.AddComponent<AudioSource>();
		player.AddComponent<PlayerHealth>();
		player.AddComponent<GunHanddle>();
		player.AddComponent<FPSInputController>();
		player.AddComponent<CharacterController>();
		// The handlers are children of Player, so they go inactive with it below. Host starts only
		// live components, so none of them starts until Player is activated.
		GameObject handlers = Make("gamePlayHandlers", player);
		handlers.AddComponent<levl1Handler>();
		handlers.AddComponent<alertTerrorists>();
		timeHandler timer = handlers.AddComponent<timeHandler>();
		timer.timeLimit = 300;
		GameObject gun = Make("M24_Gun");
		gun.AddComponent<Gun>();

		GameObject levelHandler = Make("LevelHandler");
		LevelHandlerScript level = levelHandler.AddComponent<LevelHandlerScript>();
		level.player = level.fpsObj = player;
		level.m24_gun = gun;
		level.gunView = Make("gunView");
		level.HudPanel = Buttons<ButtonClickListner>(Make("HudPanel"), "btnPause", "btnFire", "btnScope");
		level.PauseGamePanel = Buttons<ButtonClickListner>(Make("PauseGamePanel", null, false), "btnResume", "btnReplayPause", "btnHome");
		level.FailedPanel = Buttons<ButtonClickListner>(Make("FailedPanel", null, false), "btnRetry");
		level.missionClearPanel = Buttons<ButtonClickListner>(Make("missionClearPanel", null, false), "btnNext", "btnReplay", "btnMore", "btnHome");
		level.playerHitImage = Make("playerHitImage", null, false);
		level.playerHitImage.AddComponent<ImagesHandler>();
		// The label is a child of HudPanel, so it disappears when PlayerHealth turns the HUD off
		// on failure.
		timer.timeLabel = Make("timeLabel", level.HudPanel);
		timer.timeLabel.AddComponent<UILabel>();
		// PlayerHealth reaches SoundPlayer through GameObject.Find("LevelHandler"), so SoundPlayer
		// must sit on this active object under this exact name.
		SoundPlayer sounds = levelHandler.AddComponent<SoundPlayer>();
		sounds.enemyFireSound = Clip("enemyFire");
		sounds.playerDamage = Clip("playerDamage");
		sounds.enemyDeath = Clip("enemyDeath");
		sounds.truckSound = Clip("truck");
		sounds.BossDeathSound = Clip("bossDeath");

		GameObject objective = Make("objectivePanel");
		objectiveHandler start = objective.AddComponent<objectiveHandler>();
		start.player = player;
		start.objectivePanel = objective;
		start.objectivePanelCamera = Make("objectiveCamera");
		// Player is deactivated after all its components were added. Each component got OnEnable
		// when added and now gets OnDisable, but none gets Start until Player becomes active.
		player.SetActive(false);

		// Four points tagged enemyPos: i = 0..3 gives (-8, 0, 30), (8, 0, 30), (-8, 0, 40) and (8,
		// 0, 40).
		for (int i = 0; i < 4; i++) Place(Make("enemyPos"), i % 2 == 0 ? -8 : 8, 0, i < 2 ? 30 : 40).tag = "enemyPos";
		// i = 0, 1, 2 gives hiding points at (-4, 0, 25), (0, 0, 35) and (4, 0, 25).
		for (int i = 0; i < 3; i++) Place(Make("enemyHidePos"), i * 4 - 4, 0, i == 1 ? 35 : 25).tag = "enemyHidePos";

		// Prefabs never enter the scene, so their own scripts never run; only the copies made by
		// Instantiate do. The cell child is copied along with bulletCamera.
		GameObject bullet = Host.Prefab("bullet");
		bullet.AddComponent<muzzleScript>();
		GameObject bulletCamera = Host.Prefab("bulletCamera");
		bulletCamScript flight = bulletCamera.AddComponent<bulletCamScript>();
		flight.speed = 10;
		flight.bloodShed = Host.Prefab("bloodShed");
		Make("cell", bulletCamera);

		for (int i = 1; i <= 5; i++)
		{
			// Terrorists 1 to 5 stand at x = -8, -4, 0, 4, 8 and z = 30, 32, 34, 36, 38.
			// Terrorists 1, 3 and 5 get fireOnAlert, and only terrorist1 has bulletCam set.
			GameObject terrorist = Terrorist("terrorist" + i, i * 4 - 12, 0, 28 + i * 2, bullet, false);
			walkingTerrorish walk = terrorist.AddComponent<walkingTerrorish>();
			walk.muzzle = terrorist.GetComponent<enemyDeath>().muzzle;
			walk.fireOnAlert = i % 2 == 1;
			walk.sittingColliderPos = new Vector3(0, 0.3f, 0);
			terrorist.GetComponent<enemyDeath>().bulletCam = i == 1;
			terrorist.GetComponent<enemyDeath>().bulletCamObj = bulletCamera;
		}
		walkingOnRoof roof = Terrorist("terrorist6", 10, 5, 40, bullet, false).AddComponent<walkingOnRoof>();
		// The two roof points lie either side of terrorist6 at (10, 5, 40), at x = 8 and x = 12,
		// both at height 5.
		roof.pointsOnRoof = new[] { Place(Make("roofPoint"), 8, 5, 40), Place(Make("roofPoint"), 12, 5, 40) };
		roof.sittingColliderPos = new Vector3(0, 0.3f, 0);

		Place(Make("truckDes"), 0, 0, 60);
		Place(Make("random_wall"), 0, 1, 3);
		GameObject truck = Place(Make("truckParent"), 30, 0, 60);
		truck.AddComponent<NavMeshAgent>().speed = 8;
		// Both truck scripts are added enabled and then disabled, so neither starts until
		// something enables it. The agent does run at once, but with no destination it stays where
		// it is.
		truck.AddComponent<truckReaching>().enabled = false;
		EnemiesCreatorScript creator = truck.AddComponent<EnemiesCreatorScript>();
		creator.enabled = false;
		string[] names = { "p7", "p8", "p9", "terroristBoss" };
		GameObject[] reinforcements = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Reinforcements stand at x = -3, -1, 1, 3 and z = 58, with posts at x = -9, -3, 3, 9
			// and z = 45. The fourth, terroristBoss, becomes p10.
			GameObject enemy = reinforcements[i] = Terrorist(names[i], i * 2 - 3, 0, 58, bullet, true);
			enemy.AddComponent<Phase2EnemyScript>().pos = Place(Make(names[i] + "Pos"), i * 6 - 9, 0, 45);
			RunAndStopLevel1 fire = enemy.AddComponent<RunAndStopLevel1>();
			fire.FirePoint = enemy.GetComponent<enemyDeath>().muzzle;
			fire.enabled = false;
			enemy.SetActive(false);
		}
		creator.p7 = reinforcements[0];
		creator.p8 = reinforcements[1];
		creator.p9 = reinforcements[2];
		creator.p10 = reinforcements[3];
	}

	// A terrorist with a health bar and a muzzle whose lineHandler fires the bullet prefab. A reinforcement's
	// muzzle is the FirePoint that RunAndStopLevel1 shows; the others' is enabled by walkingTerrorish on alert.
	public static GameObject Terrorist(string name, float x, float y, float z, GameObject bullet, bool reinforcement)
	{
		// The collider is a sphere of radius 0.5 at the terrorist's position. After aim NAME the
		// camera's forward ray passes through its centre, so btnFire hits it unless a nearer
		// collider lies on the ray.
		GameObject terrorist = Place(Make(name), x, y, z);
		terrorist.tag = "terrorist";
		terrorist.AddComponent<NavMeshAgent>().speed = 1.5f;
		terrorist.AddComponent<Animator>();
		terrorist.AddComponent<CapsuleCollider>();
		enemyDeath death = terrorist.AddComponent<enemyDeath>();
		death.health = 3;
		death.deaths = new[] { "death1", "death2" };
		death.deathSound = Clip("enemyDeath");
		GameObject bar = Make("healthBar", terrorist);
		// The bar is placed 2 units above the terrorist and squashed flat after parenting, since
		// Make leaves it at the world origin.
		bar.transform.localPosition = new Vector3(0, 2, 0);
		bar.transform.localScale = new Vector3(1, 0.05f, 1);
		bar.AddComponent<heakthbarScript>();
		death.muzzle = Make(reinforcement ? "FirePoint" : "muzzle", terrorist, !reinforcement);
		// The position is relative to the terrorist, so terrorist3 at (0, 0, 34) has its muzzle at
		// (0, 1.5, 34.5).
		death.muzzle.transform.localPosition = new Vector3(0, 1.5f, 0.5f);
		lineHandler line = death.muzzle.AddComponent<lineHandler>();
		line.bullet = bullet;
		line.enabled = reinforcement;
		return terrorist;
	}
}
