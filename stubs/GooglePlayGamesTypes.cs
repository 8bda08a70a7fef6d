// Stand-in: empty declarations of the Google Play Games plugin types that the plugin files in src/
// name only in their signatures. No job calls them; each name is declared once, since
// IClientImpl.cs imports several of these namespaces at once.
namespace GooglePlayGames
{
    public class TokenClient { }
}

namespace GooglePlayGames.OurUtils { }
namespace GooglePlayGames.Native { }
namespace GooglePlayGames.Native.NativeCache { }

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration { }
    public enum CommonStatusCodes { }
    public class PlayerStats { }
    public enum ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class TurnBasedMatch { }
    public class Invitation { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public struct EndpointDetails { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject { }
    public interface PlayerStats { }
}
