// Plain stand-in for Google Play services and Play Games: only the empty types the scripts'
// interfaces and using lines name. Nothing works behind them.

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }

    public class PendingResult<R>
    {
    }

    public class GoogleApiClient
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats.Mock
{
    public class Stats_LoadPlayerStatsResultObject
    {
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
    }
}
