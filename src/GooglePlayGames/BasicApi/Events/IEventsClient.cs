using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Visibility levels for events.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Event is only visible to the person who has Event with
        /// the
        /// given ID.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Event is visible to everyone who has Event with the given ID.
        /// </summary>
        Revealed = 2
    };

    /// <summary>
    /// Interface for API related to events.
    /// </summary>
	public interface IEventsClient {
		/// <summary>
		/// Fetches all of the events belonging to a game.
		/// </summary>
		/// <param name="source">Whether to read from cache (could be stale) or only from network (recommended)</param>
		/// <param name="callback">A callback invoked with the response status and the fetched events.</param>
		void FetchAllEvents (DataSource source, System.Action<ResponseStatus, List<IEvent>> callback);

		/// <summary>
		/// Fetches the event with the given ID.
		/// </summary>
		/// <param name="source">Whether to read from cache (could be stale) or only from network (recommended)</param>
		/// <param name="eventId">The ID of the event.</param>
		/// <param name="callback">A callback invoked with the response status and the fetched event.</param>
		void FetchEvent (DataSource source, string eventId, System.Action<ResponseStatus, IEvent> callback);

		/// <summary>
		/// Increments the event with the given ID.
		/// </summary>
		/// <param name="eventId">The ID of the event.</param>
		/// <param name="stepsToIncrement">The number of steps to increment by.</param>
		void IncrementEvent (string eventId, uint stepsToIncrement);
	}
}
