/*
 * Result of a player stats load, carrying its Status and PlayerStats.
 */
using Com.Google.Android.Gms.Common.Api;
using global::System;

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats_LoadPlayerStatsResult : Result
	{
		PlayerStats getPlayerStats();
	}
}
