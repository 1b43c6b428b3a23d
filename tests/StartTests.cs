/*
 * Smoke tests that load each listed level through Play, run 50 frames and show it, then require
 * that no errors were recorded in Host. A second test checks which Play Games client the factory
 * returns for the platform set on Application.
 */
using GooglePlayGames;
using GooglePlayGames.Android;
using GooglePlayGames.BasicApi;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Theory]
	[InlineData("PuppetEdit")]
	[InlineData("Theatre")]
	[InlineData("MathQuizGame")]
	public void EachLevelStartsAndRunsWithoutAnError(string level)
	{
		Play play = new Play(level);
		// The text returned by Run must name the level that was loaded.
		Assert.Contains("level " + level, play.Run("frames 50", "show"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void PlayGamesClientFactoryHandsOutADummyInTheEditorAndTheAndroidClientOnADevice()
	{
		Application.platform = RuntimePlatform.WindowsEditor;
		Assert.IsType<DummyClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient());
		Application.platform = RuntimePlatform.Android;
		Assert.IsType<AndroidClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient());
	}
}
