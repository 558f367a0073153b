namespace Prime31
{
	/// <summary>
	/// If true [4], this method requires you to resolve a snapshot conflict (REQUIRING_USER_INPUT_RESOLVE_CONFLICT)
	/// and calls back to OnSnapshotConflict.
	/// If false [1], the snapshot opening is automatically resolved according to conflictPolicy.
	/// </summary>
	public enum GPGSnapshotConflictPolicy
	{
		/// <summary>
		/// Only 2 and 3 are defined, so the default value 0 of this enum names no member; the
		/// summary's 4 and 1 are not members either.
		/// </summary>
		LastKnownGood = 2,
		MostRecentlyModified = 3
	}
}
