namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Specifies methods that a listener needs to implement to receive events
    /// when devices are detected (or recognized as lost) during discovery.
    /// </summary>
	public interface IDiscoveryListener
	{
        /// <summary>
        /// Called when an advertising device is discovered.
        /// </summary>
        /// <param name="discoveredEndpoint">Discovered endpoint details.</param>
		void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Called when an advertising device is no longer discoverable.
        /// </summary>
        /// <param name="lostEndpointId">Lost endpoint identifier.</param>
		void OnEndpointLost(string lostEndpointId);
	}
}
