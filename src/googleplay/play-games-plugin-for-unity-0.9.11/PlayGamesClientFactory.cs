/*
 * Picks the Play Games client for the running platform: a DummyClient inside the Unity editor, and
 * an AndroidClient in a built player.
 */
namespace GooglePlayGames
{
    using GooglePlayGames.Android;
    using GooglePlayGames.BasicApi;

    internal class PlayGamesClientFactory
    {
        internal static IPlayGamesClient GetPlatformPlayGamesClient()
        {
            if (UnityEngine.Application.isEditor)
            {
                return new DummyClient();
            }
            else
            {
                return new AndroidClient();
            }
        }
    }
}
