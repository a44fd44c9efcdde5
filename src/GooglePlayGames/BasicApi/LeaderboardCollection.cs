/*
 * Selects public or social leaderboard scores; values are numbered from 1.
 */
namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardCollection
	{
		Public = 1,
		Social
	}
}
