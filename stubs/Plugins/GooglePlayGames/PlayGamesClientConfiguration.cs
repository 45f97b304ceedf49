// Stand-in for GooglePlayGames.BasicApi.PlayGamesClientConfiguration of the Google Play Games
// plug-in: the sign-in options built with its Builder. Sign-in is not rebuilt, so the options are
// taken and nothing reads them.
namespace GooglePlayGames.BasicApi
{
	public struct PlayGamesClientConfiguration
	{
		public class Builder
		{
			public Builder RequestEmail()
			{
				return this;
			}

			public Builder RequestIdToken()
			{
				return this;
			}

			public Builder RequestServerAuthCode(bool forceRefresh)
			{
				return this;
			}

			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration();
			}
		}
	}
}
