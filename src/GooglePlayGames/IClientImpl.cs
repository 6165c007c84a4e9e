#if (UNITY_ANDROID || (UNITY_IPHONE && !NO_GPGS) || UNITY_WP8 || UNITY_WINRT) && !UNITY_EDITOR
namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.Native.PInvoke;
    using UnityEngine;

    interface IClientImpl
    {
        TokenClient CreateTokenClient(string playerId, bool reset);

        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();

        void GetPlayerStats(IntPtr apiClientPtr,
                            Action<GooglePlayGames.BasicApi.CommonStatusCodes,
                                   GooglePlayGames.BasicApi.PlayerStats> callback);
    }
}
#endif
