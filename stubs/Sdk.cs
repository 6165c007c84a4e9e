// Declarations only, for the Google SDK types that src/GooglePlayGames, src/GoogleMobileAds and src/Com
// name but no file holds: nothing calls a member of them.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdSize { }
    public enum AdPosition { Top, Bottom }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}

namespace GooglePlayGames.BasicApi
{
    public enum ResponseStatus { Success = 1 }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
    public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public class EndpointDetails { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}
