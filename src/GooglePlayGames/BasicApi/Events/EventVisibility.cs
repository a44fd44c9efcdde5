namespace GooglePlayGames.BasicApi.Events
{
    /**
     * @brief Visibility determines whether an event should be shown to the user.
     */
	public enum EventVisibility
	{
		/// <summary>
		/// Starts at 1, so Revealed is 2 and zero is unnamed.
		/// </summary>
		Hidden = 1,
		Revealed
	}
}
