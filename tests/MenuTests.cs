/*
 * Drives the main menu (level 1) through click commands and checks which panels are shown, which
 * levels load, what is saved in PlayerPrefs and what the host logs. The constructor registers the
 * scenes, adds an empty level 2 so mission starts have somewhere to go, and loads the menu, so
 * every test begins on the menu screen. Level loads and missing levels are checked through the
 * host's log lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	public MenuTests()
	{
		Scenes.Register();
		Host.AddLevel(2, "mission1", () => { });
		Application.LoadLevel(1);
		// LoadLevel only marks the level as pending; this frame swaps the menu in before any
		// click.
		Host.Frame();
	}

	[Fact]
	public void ButtonsSwitchPanelsAndLoadLevels()
	{
		Run("click btnExit");
		Assert.True(Shown("exitDialogPanel"));
		Assert.False(Shown("titleDialog") || Shown("BgPanel1") || Shown("buttonsPanel"));
		Run("click btnNo");
		Assert.False(Shown("exitDialogPanel"));
		Assert.True(Shown("titleDialog") && Shown("BgPanel1") && Shown("buttonsPanel"));
		Run("click btnPlay");
		Assert.True(Shown("LevelSelectionPanel"));
		Assert.False(Shown("titleDialog") || Shown("buttonsPanel"));
		Run("click btnBack");
		// The constructor's load is the first; btnBack reloading the menu is the second.
		Assert.Equal(2, Host.log.Count(l => l == "Loaded level 1 (mainMenu)"));
		Assert.False(Shown("LevelSelectionPanel"));
		Run("click btnPlay", "click btnMission1");
		Assert.True(Shown("missionSelectionButtonPanel") && Shown("lableMission1"));
		Assert.False(Shown("labelMission2") || Shown("labelMission3"));
		Run("click btnStartMission");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelButtonsLoadTheirLevels()
	{
		Run("click btnLevelThree");
		// No level 3 is registered here, so the click only produces the not-in-build message.
		Assert.Contains("Level '3' couldn't be loaded because it has not been added to the build settings.", Host.log);
		Run("click btnLevelOne");
		Assert.Equal(2, Host.log.Count(l => l == "Loaded level 1 (mainMenu)"));
		Run("click btnLevelTwo");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void YesQuits()
	{
		Run("click btnExit", "click btnYes");
		Assert.True(Host.quit);
	}

	[Fact]
	public void OnlyAMissionSavedAsUnlockedOpensItsStartPanel()
	{
		Run("click btnPlay", "click btnMission2");
		Assert.True(Shown("lockLevel2"));
		Assert.False(Shown("missionSelectionButtonPanel"));
		Assert.Contains("Mission 2 is locked", Host.log);
		PlayerPrefs.SetString("Level2Lock", "False");
		// Only the exact text "False" unlocks: the lowercase value leaves mission 3 locked, as the
		// next asserts show.
		PlayerPrefs.SetString("Level3Lock", "false");
		Run("click btnBack", "click btnPlay");
		Assert.False(Shown("lockLevel2"));
		Assert.True(Shown("lockLevel3") && Shown("lockLevel4"));
		Run("click btnMission3");
		Assert.False(Shown("missionSelectionButtonPanel"));
		Run("click btnMission2");
		Assert.True(Shown("missionSelectionButtonPanel") && Shown("labelMission2"));
		Run("click btnStartMission");
		// Mission n starts level n + 1: mission 2 asks for level 3 and mission 4 for level 5,
		// neither registered.
		Assert.Contains("Level '3' couldn't be loaded because it has not been added to the build settings.", Host.log);
		PlayerPrefs.SetString("Level4Lock", "False");
		Run("click btnBack", "click btnPlay", "click btnMission4", "click btnStartMission");
		Assert.Contains("Level '5' couldn't be loaded because it has not been added to the build settings.", Host.log);
	}

	[Fact]
	public void SoundButtonsSwitchSoundAndTheSavedStateIsAppliedOnLoad()
	{
		Run("click btnSoundOn");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound", 1));
		Assert.True(Shown("btnSoundOff"));
		Assert.False(Shown("btnSoundOn"));
		// Resetting the volume by hand shows that the reload, not leftover state, restores the
		// saved mute.
		AudioListener.volume = 1;
		Application.LoadLevel(1);
		Host.Frame();
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Shown("btnSoundOn"));
		Run("click btnSoundOff");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound", 0));
		Assert.True(Shown("btnSoundOn"));
	}

	[Fact]
	public void StoreButtonsOpenTheirPages()
	{
		Run("click btnMore", "click btnRate");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", Host.log);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.examplestudio.sniper.city", Host.log);
	}
}
