using GooglePlayGames;
using GooglePlayGames.Android;
using GooglePlayGames.BasicApi;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void PlayGamesClientFactoryHandsOutADummyInTheEditorAndTheAndroidClientOnADevice()
	{
		Application.platform = RuntimePlatform.WindowsEditor;
		Assert.IsType<DummyClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient());
		Application.platform = RuntimePlatform.Android;
		Assert.IsType<AndroidClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient());
	}
}
