/*
 * Declares a progress-report delegate and the token client interface, which fetches an ID token
 * for a server client ID, an access token and the email (directly or through a status callback),
 * and sets a rationale string.
 */
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.Nearby;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.Android;
using UnityEngine;

namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress, Action<bool> callback);

	internal interface TokenClient
	{
		void GetIdToken(string serverClientId, Action<string> idTokenCallback);

		string GetAccessToken();

		string GetEmail();

		void SetRationale(string rationale);

		void GetEmail(Action<GooglePlayGames.BasicApi.CommonStatusCodes, string> callback);
	}
}
