namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Status of currently captured video.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// video capture mode is unknown.  This may be bekcause it was not set.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Capture mode to file.
        /// </summary>
        File,

        /// <summary>
        /// Capture mode to streaming.
        /// </summary>
        Stream
    }
}
