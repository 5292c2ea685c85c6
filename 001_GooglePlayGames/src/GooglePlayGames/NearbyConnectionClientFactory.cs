/*
 * Hands the caller an INearbyConnectionClient through a callback: a DummyNearbyConnectionClient
 * inside the Unity editor, otherwise whatever NativeNearbyConnectionClientFactory supplies.
 */
using System;
using GooglePlayGames.BasicApi.Nearby;
using GooglePlayGames.Native;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames
{
	public static class NearbyConnectionClientFactory
	{
		public static void Create(Action<INearbyConnectionClient> callback)
		{
			// In the editor the callback runs synchronously before Create returns; outside it,
			// when the callback runs is left to the native factory.
			if (UnityEngine.Application.isEditor)
			{
				Logger.d("NearbyConnectionClientFactory used from within Editor, creating Dummy");
				callback(new DummyNearbyConnectionClient());
				return;
			}
			Logger.d("NearbyConnectionClientFactory - Create Native");
			NativeNearbyConnectionClientFactory.Create(callback);
		}

		private static InitializationStatus ParseStatusCode(NearbyStatusCode code)
		{
			switch (code)
			{
			case NearbyStatusCode.Success:
				return InitializationStatus.Success;
			case NearbyStatusCode.InternalError:
				return InitializationStatus.InternalError;
			case NearbyStatusCode.VersionUpdateRequired:
				return InitializationStatus.VersionUpdateRequired;
			default:
				Logger.w("Unknown response code " + code);
				return InitializationStatus.InternalError;
			}
		}
	}
}
