// The game's scenes by build index, built in code from its real components with the names and tags the scripts
// look up, as the Unity editor would hold them. No scene files and no art.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Host.AddLevel(0, "loadingScreen", LoadingScreen);
		Host.AddLevel(1, "mainMenu", MainMenu);
	}

	public static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	// Each button has the script that handles its click, and clickSound.
	static GameObject Buttons<T>(GameObject panel, params string[] names) where T : Component
	{
		foreach (string name in names)
		{
			GameObject button = Make(name, panel);
			button.AddComponent<T>();
			button.AddComponent<clickSound>().tap = Clip("tap");
		}
		return panel;
	}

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
		menu.exitDialogPanel = Buttons<MenuButtonClicks>(Make("exitDialogPanel", null, false), "btnYes", "btnNo");
		menu.LevelSelectionPanel = Buttons<MenuButtonClicks>(Make("LevelSelectionPanel", null, false),
			"btnMission1", "btnMission2", "btnMission3", "btnMission4", "btnBack");
		menu.missionSelectionButtonPanel = Buttons<MenuButtonClicks>(Make("missionSelectionButtonPanel", null, false), "btnStartMission");
		menu.lockLevel2 = Make("lockLevel2", menu.LevelSelectionPanel);
		menu.lockLevel3 = Make("lockLevel3", menu.LevelSelectionPanel);
		menu.lockLevel4 = Make("lockLevel4", menu.LevelSelectionPanel);
		menu.lableMission1 = Make("lableMission1", menu.missionSelectionButtonPanel);
		menu.labelMission2 = Make("labelMission2", menu.missionSelectionButtonPanel);
		menu.labelMission3 = Make("labelMission3", menu.missionSelectionButtonPanel);
		sound.btnSoundOn = menu.buttonsPanel.transform.FindChild("btnSoundOn").gameObject;
		sound.btnSoundOff = menu.buttonsPanel.transform.FindChild("btnSoundOff").gameObject;
		sound.btnMusicOnn = Make("btnMusicOnn");
		sound.btnMusicOff = Make("btnMusicOff");
		Make("soundSource").AddComponent<AudioSource>();
	}
}
