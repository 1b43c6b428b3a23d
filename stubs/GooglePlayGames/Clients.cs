// stand-in for the Google Play Games plug-in's client types: a sign-in service is not rebuilt
namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// Empty here, unlike the plug-in's interface, which declares the client's calls.
	/// </summary>
	public interface IPlayGamesClient
	{
	}

	public class DummyClient : IPlayGamesClient
	{
	}
}

namespace GooglePlayGames.Android
{
	public class AndroidClient : GooglePlayGames.BasicApi.IPlayGamesClient
	{
	}
}
