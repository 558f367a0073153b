namespace Prime31
{
	/// <summary>
	/// GPG Quest states. Copied largely verbatim from the docs.
	/// State life-cycle:
	///  - At any time, has to be talking with multiple servers. However, If you care online access only, consider fetching via a batch fetch
	///
	///  - Quest is created (on a server). At this point it is not visible to clients. Quests can have a start time: the time at which they become available for fetching.
	///	    - If a quest has a start time:
	///	        Quest becomes  Quest.State.UPCOMING.
	///	        At the later of that start time and the time the Quest was created, Quest becomes Quest.State.OPEN
	///	    - If a quest does not have a start time: Quest becomes Quest.State.OPEN when it is created.
	///	 At this point, Quest.getState() will return  Quest.State.OPEN.
	///
	/// Note that quests in the Quest.State.OPEN state may not be available for fetching. If the quest's start time is in the future,
	/// quest fetches will result in the QuestUpdateListener being called with a result code of GamesClient.STATUS_CLIENT_RECONNECT_REQUIRED.
	///
	/// If a fetch succeeds (and the QuestUpdateListener receives a Quest in the Quest.State.OPEN state),
	///
	/// Possible other transitions:
	///	-	A) Quest.State.OPEN -> Quest.State.FAILED.
	///	    If another player accepts the quest and completes its event requirements before you,
	///	    the quest fails and cannot be accepted or completed by any player.
	///
	///	-	B) Quest.State.OPEN -> Quest.State.ACCEPTED.
	///		The player accepts the quest (in onQuestUpdated in the example code).
	///		 Other players can no longer accept the quest and the event will not count toward the goals of other quests that are using the same event.
	///
	///	-	C) Quest.State.ACCEPTED -> Quest.State.EXPIRED.
	///		The quest reaches the end of its application-defined duration (as defined in the quest's web configuration) without reaching its event goal.
	///		You can also obtain the expiration date of an accepted quest by calling Quest.getAcceptedTime() and adding the application-defined duration to the result.
	///		The expiration time is also listed on the accepted quest in the Quest Log section of the Play games app.
	///
	///	-	D) Quest.State.ACCEPTED -> Quest.State.FAILED
	///		The event goal is reached by another user before the player completes the quest.
	///		The player's participation in the quest is over. The quest also fails if it has an end time and that time is reached.
	///</summary>
	public enum GPGQuestState
	{
		/// <summary>
		/// Upcoming is 0 and Failed is 5; the life-cycle above runs Upcoming to Open to Accepted,
		/// then Completed, Expired or Failed. Failed can also follow Open directly, and Expired
		/// only follows Accepted.
		/// </summary>
		Upcoming,
		Open,
		Accepted,
		Completed,
		Expired,
		Failed
	}
}
