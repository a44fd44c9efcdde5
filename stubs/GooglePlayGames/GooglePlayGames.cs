// Stand-in for the Google Play Games plug-in (GooglePlayGames), which no registry serves. A plain sign-in
// and leaderboard stand-in: Authenticate signs in a local player, scores reported through Social are
// kept per leaderboard id, and ShowLeaderboardUI prints them. The rest are declarations only, for types
// that the plug-in's own files name in signatures and nothing calls.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		class NguoiDung : ILocalUser
		{
			public bool authenticated { get; set; }
			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				Debug.Log("Play Games: signed in");
				callback(true);
			}
		}

		public static bool DebugLogEnabled;
		static PlayGamesPlatform instance;
		NguoiDung nguoiDung = new NguoiDung();
		Dictionary<string, long> diem = new Dictionary<string, long>();

		public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return nguoiDung; } }

		/// <summary>A leaderboard keeps the best score it was sent.</summary>
		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (nguoiDung.authenticated) {
				diem[board] = diem.TryGetValue(board, out long cu) ? Math.Max(cu, score) : score;
				Debug.Log("Play Games: score " + score + " reported to " + board);
			}
			callback(nguoiDung.authenticated);
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log("Play Games leaderboard: " + (diem.Count == 0 ? "no scores" : string.Join(", ", diem.Select(p => p.Key + " = " + p.Value))));
		}
	}
}

namespace GooglePlayGames.Native.PInvoke { internal class PlatformConfiguration { } }
namespace GooglePlayGames.BasicApi
{
	public enum CommonStatusCodes { Success = 0 }
	public enum ResponseStatus { Success = 1 }
	public class PlayerStats { }
}
namespace GooglePlayGames.BasicApi.Events { public interface IEvent { } }
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }
	public class TurnBasedMatch { }
}
namespace GooglePlayGames.BasicApi.Nearby { public struct EndpointDetails { } }
namespace GooglePlayGames.BasicApi.SavedGame { public interface ISavedGameClient { } }
namespace GooglePlayGames.OurUtils { public static class Logger { } }
namespace GooglePlayGames.Android { internal class AndroidClient { } }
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
