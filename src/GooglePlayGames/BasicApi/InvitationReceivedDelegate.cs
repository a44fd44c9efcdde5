/*
 * Handler for an incoming multiplayer invitation, with a flag to auto-accept it.
 */
namespace GooglePlayGames.BasicApi
{
	public delegate void InvitationReceivedDelegate(GooglePlayGames.BasicApi.Multiplayer.Invitation invitation, bool shouldAutoAccept);
}
