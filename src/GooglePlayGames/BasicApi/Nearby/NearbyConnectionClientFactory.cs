using GooglePlayGames.OurUtils;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Nearby;

namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Status for startup of the Nearby connection system.  This refers only to the success or
    /// failure of the initialization -- initialization succeeding does not guarantee success
    /// of other Nearby operations.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// Initialization was successful.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The plugin could not communicate a compatible protocol version with Nearby Connections.
        /// An update to the plugin is most likely required.
        /// </summary>
        VersionUpdateRequired = 1,

        /// <summary>
        /// An internal error occurred during initialization.  This often corresponds to a failure
        /// to discover a necessary Activity or missing Android permission.  Further detail
        /// may be available in the log.
        /// </summary>
        InternalError = 2
    }

    /// <summary>
    /// Provides callback notifications of discovery events for Nearby Connections.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Notification that an endpoint has been discovered.  After this call, it is
        /// possible to call Connect(localClientId, remoteEndpointId, listener).
        ///
        /// At most one OnEndpointFound will be triggered for each uniquely identifying endpoint.
        /// </summary>
        /// <param name="discoveredEndpoint">Endpoint details.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Notification that an endpoint is no longer discoverable.  The endpoint was either
        /// previously returned by OnEndpointFound and not returned by StopAdvertising(),
        /// or previously returned by OnEndpointFound and not returned by
        /// OnEndpointLost.
        /// </summary>
        /// <param name="lostEndpointId">The endpoint ID no longer available.</param>
        void OnEndpointLost(string lostEndpointId);
    }

    /// <summary>
    /// Provides callback notifications for incoming messages on Nearby Connections.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Triggered to indicate reception of a message.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint from which the message was received.</param>
        /// <param name="data">Data.</param>
        /// <param name="isReliableMessage">If set to <c>true</c> is reliable message.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>
        /// Triggered to indicate a disconnection by the remote endpoint.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint ID.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
