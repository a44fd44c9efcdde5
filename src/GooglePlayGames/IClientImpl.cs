/*
 * Declares the platform hooks that build a Play Games platform configuration and a token client
 * for a player, and fetch player stats from a native API client pointer, reporting through a
 * status-code callback.
 */
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.OurUtils;
using UnityEngine;
using GooglePlayGames.Android;

namespace GooglePlayGames
{
	internal interface IClientImpl
	{
		GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();

		TokenClient CreateTokenClient(string playerId, bool reset);

		void GetPlayerStats(IntPtr apiClientPtr, Action<GooglePlayGames.BasicApi.CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats> callback);
	}
}
