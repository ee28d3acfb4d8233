using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MenuOpensOnTheMainPanelWithLocksFromSavedProgress()
	{
		PlayerPrefs.SetInt("UnlockedLevel3", 1);
		PlayerPrefs.SetInt("UnlockedLevelCareer3", 1);
		Load(0);
		var menu = One<MainMenuScript>();
		Assert.True(menu.MainMenuPanel.activeSelf);
		Assert.False(menu.ModeSelectionPanel.activeSelf);
		Assert.False(menu.Lock2.activeSelf);
		Assert.True(menu.Lock3.activeSelf);
	}

	[Fact]
	public void MenuOpensOnModeSelectionRightAfterALevel()
	{
		PlayerPrefs.SetInt("NextLevel", 1);
		Load(0);
		var menu = One<MainMenuScript>();
		Assert.True(menu.ModeSelectionPanel.activeSelf);
		Assert.False(menu.MainMenuPanel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("NextLevel"));
	}
}
