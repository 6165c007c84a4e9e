// Include only for supported platforms
#if (UNITY_ANDROID || (UNITY_IPHONE && !NO_GPGS) || UNITY_WP8 || UNITY_WINRT) && !UNITY_EDITOR
namespace GooglePlayGames
{
    using System;

    using UBasicApi = GooglePlayGames.BasicApi;

    // The raw progress change reporting callback delegate definition.
    internal delegate void ReportProgress(String id, double progress, Action<bool> callback);

    internal interface TokenClient
    {
        String GetEmail();

        void GetEmail(Action<UBasicApi.CommonStatusCodes, String> callback);

        // This is a blocking call - please see http://developers.google.com/games/services for
        // correct usage for your platform by using the
        // plugin-specific callback, if one is provided.
        String GetAccessToken();

        // Clients of this method must call this method either:
        //  1.) on each start after sign-in occurs
        //  or
        //  2.) after the server client id changes (this can be done by setting it in the config
        // using #ConfigurationBuilder when activating the PlayGamesPlatform singleton.
        // The id returned in this method will not be refreshed until the client id changes (ie:
        // (this method must be invoked in such a way that it will not "cache" the original value).
        void GetIdToken(String serverClientId, Action<String> idTokenCallback);

        void SetRationale(String rationale);
    }
}
#endif
