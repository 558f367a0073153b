/// <summary>
/// Four enums describe turn-based match outcomes, participant states, the user's view of a match
/// and overall match status.
/// </summary>
public enum GPGTurnBasedParticipantResultStatus
{
	Win,
	Loss,
	Tie,
	None,
	Disconnect,
	Disagreed
}

public enum GPGTurnBasedParticipantStatus
{
	/// <summary>
	/// Setting -1 here keeps NotInvited at 0.
	/// </summary>
	Unknown = -1,
	NotInvited,
	Invited,
	Joined,
	Declined,
	Left,
	Finished,
	Unresponsive
}

public enum GPGTurnBasedUserMatchStatus
{
	Invited,
	AwaitingTurn,
	YourTurn,
	MatchCompleted
}

public enum GPGTurnBasedMatchStatus
{
	AutoMatching,
	Active,
	Complete,
	Canceled,
	Expired,
	Deleted
}
