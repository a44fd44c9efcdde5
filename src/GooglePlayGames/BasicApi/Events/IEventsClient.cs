using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
	/// <summary>
	/// Fetch methods report a ResponseStatus with their results. IncrementEvent takes a uint, so
	/// negative steps cannot be passed, and no callback confirms the increment.
	/// </summary>
	public interface IEventsClient
	{
		/**
		 * @brief Load the progress for all events.
		 * @param callback Callback to invoke with the results of the operation.
		 */
		void FetchAllEvents(DataSource source,
                            Action<ResponseStatus, List<IEvent>> callback);

		/**
		 * @brief Load the progress for a particular event.
		 * @param callback Callback to invoke with the results of the operation.
		 * @param eventId ID of the event to load.
		 */
		void FetchEvent(DataSource source,
                        string eventId,
                        Action<ResponseStatus, IEvent> callback);

		/**
		 * @brief Increment the specified event.
		 * @param eventId ID of the event to update.
		 * @param stepsToIncrement Amount to increment the event.
		 */
		void IncrementEvent(string eventId,
                            uint stepsToIncrement);
	}
}
