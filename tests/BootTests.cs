using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void BootStoresMusicSettingAndGunDefaultsThenShowsTitle()
	{
		Play.Fresh();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("audio"));
		Assert.Equal(1, PlayerPrefs.GetInt("GUN_0_LV"));
		Assert.True(Play.Drew("[manhua]"));
	}
}
