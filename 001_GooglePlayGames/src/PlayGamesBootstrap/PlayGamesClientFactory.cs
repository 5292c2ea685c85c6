/*
 * Returns a DummyClient in the Unity editor, otherwise a NativeClient built from the given
 * configuration and a new NativeClientServices; each call creates a fresh client.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native;
using GooglePlayGames.OurUtils;

namespace PlayGamesBootstrap
{
	internal class PlayGamesClientFactory
	{
		internal static IPlayGamesClient CreateClient(PlayGamesClientConfiguration configuration)
		{
			if (UnityEngine.Application.isEditor)
			{
				Logger.d(LookupTable.StringTable.GetString(49982));
				return new DummyClient();
			}
			Logger.d(LookupTable.StringTable.GetString(50096));
			return new NativeClient(configuration, new NativeClientServices());
		}
	}
}
