namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Source for data. Information can be obtained from the cache
    /// or a network call to fetch the data to guarantee that the
    /// latest values are provided. Cached data could be stale.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read data from the cache or fetch it from the network if the cache
        /// has no data. The value may be stale.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Retrieve the data from the network only and don't use the cache.
        /// </summary>
        ReadNetworkOnly
    };
}
