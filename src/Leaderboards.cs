/*
 * Holds the achievement and leaderboard IDs as string constants. Because they are const, other
 * assemblies compile the values in and must be rebuilt when an ID changes.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;

public static class Leaderboards {
	public const string achievement_n_cht_5_ln = "YOUR_ACHIEVEMENT_ID_N_CHT_5_LN";

	public const string leaderboard_higher_score = "YOUR_LEADERBOARD_ID_HIGHER_SCORE";

	public const string achievement_u_5_lan = "YOUR_ACHIEVEMENT_ID_U_5_LAN";

	public const string achievement_nhat_5_ln = "YOUR_ACHIEVEMENT_ID_NHAT_5_LN";

	public const string achievement_n_3_cy__ = "YOUR_ACHIEVEMENT_ID_N_3_CY";

	public const string achievement__10_ln = "YOUR_ACHIEVEMENT_ID_10_LN";

	public const string leaderboard_rich_man = "YOUR_LEADERBOARD_ID_RICH_MAN";
}
