/*
 * Contract for loading player statistics: it takes an API client and a boolean flag and returns a
 * pending result that later resolves to the load result.
 */
using Com.Google.Android.Gms.Common.Api;
using Com.Google.Android.Gms.Games;
using Com.Google.Android.Gms.Games.Stats;
using Com.Google.Android.Gms.Games.Stats.Mock;

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats 
	{
		Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}
}
