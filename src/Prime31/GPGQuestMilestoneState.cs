namespace Prime31
{
	/// <summary>
	/// Quest milestone states:
	///
	/// life-cycle:
	/// When a quest is accepted, it's milestone will have state Milestone.CompletionRewardState.NOT_COMPLETED,
	/// and its getCurrentProgress() method will return 0.
	///	Each time an event with event ID eventId is incremented (by the
	///	current player) by the amount specified in incrementAmount:
	///		1) the milestone increments its current count by incrementAmount;
	///		2) the player's progress for the quest is updated;
	///		3) if the current count equals requiredCount, the player's progress for the quest changes
	///		   to reflect its completion and the milestone transitions to Milestone.CompletionRewardState.CLAIMED;
	///		4) any quests that use this milestone are updated.
	/// If the milestone’s prior state was Milestone.CompletionRewardState.NOT_COMPLETED,
	/// and the current count is at least the required count, the milestone's state
	/// is changed to Milestone.CompletionRewardState.COMPLETED_NOT_CLAIMED.
	///
	/// Once the player's progress is claimed, the milestone transitions to Milestone.CompletionRewardState.CLAIMED
	/// and remains in that state for as long as the quest is in the Quest.QuestState.ACCEPTED state.
	///
	/// Possible state transitions:
	///
	/// NOT_COMPLETED -> COMPLETED_NOT_CLAIMED
	/// 	current count equals or exceeds required count
	/// COMPLETED_NOT_CLAIMED -> CLAIMED
	///		milestone is claimed : completionRewardData is sent and the quest is notified
	/// </summary>
	public enum GPGQuestMilestoneState
	{
		/// <summary>
		/// Progress only moves forward: NotCompleted (0) becomes CompletedNotClaimed (1) once the
		/// current count reaches the required count, and Claimed (2) after the claim. Claimed
		/// persists while the quest stays accepted, so a milestone never returns to an earlier
		/// state.
		/// </summary>
		NotCompleted,
		CompletedNotClaimed,
		Claimed
	}
}
