namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Quantification of quality options/levels for a captured video.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// Unknown resolution, likely this was never set.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// SD quality.
        /// </summary>
        SD,

        /// <summary>
        /// HD quality.
        /// </summary>
        HD,

        /// <summary>
        /// XHD quality.
        /// </summary>
        XHD,

        /// <summary>
        /// Full HD quality.
        /// </summary>
        FullHD
    }
}
