/*
 * Leaderboard time scopes with explicit values; no member has 0, so the default value matches
 * none.
 */
namespace Prime31
{
	public enum GPGLeaderboardTimeScope
	{
		Unknown = -1,
		Today = 1,
		ThisWeek = 2,
		AllTime = 3
	}
}
