// Stand-in for GooglePlayGames.PlayGamesPlatform of the Google Play Games plug-in. Play Games sign-in
// is a service that is not rebuilt: initializing and activating the platform do nothing.
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static bool DebugLogEnabled { get; set; }

		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
		}

		public static void Activate()
		{
		}
	}
}
