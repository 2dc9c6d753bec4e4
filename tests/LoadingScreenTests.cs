/*
 * Both loading-screen scripts must load menu level 1 only once their timing completes.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class LoadingScreenTests : SceneTest
{
	[Fact]
	public void LoadingBarLoadsTheMenuAfterThreeSecondsOfGameTime()
	{
		Host.AddLevel(1, "mainMenu", () => { });
		Make("loading").AddComponent<loadingBar>();
		// At half speed, 5.8 s gives 2.9 game seconds, short of three; 0.3 s more passes it.
		Time.timeScale = 0.5f;
		Host.Run(5.8f);
		Assert.Equal(-1, Application.loadedLevel);
		Host.Run(0.3f);
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void GunFillLoadsTheMenuOnceItsSpriteIsFilled()
	{
		Host.AddLevel(1, "mainMenu", () => { });
		GameObject bar = Make("bar");
		UISprite sprite = bar.AddComponent<UISprite>();
		bar.AddComponent<gunFill>();
		Host.Run(1.5f);
		// 0.9 at 1.5 s is 0.6 per second, so the sprite is full near 1.67 s.
		Assert.Equal(0.9f, sprite.fillAmount, 3);
		Assert.Equal(-1, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
	}
}
