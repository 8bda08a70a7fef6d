namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Indicates current state of the video capture overlay.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// State unknown.  This is probably because the state was not set.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// The video overlay has been shown.
        /// </summary>
        Shown     = 1,

        /// <summary>
        /// Video capture has been started.
        /// </summary>
        Started   = 2,

        /// <summary>
        /// Video capture has stopped.
        /// </summary>
        Stopped   = 3,

        /// <summary>
        /// Capture overlay is hidden by the user.
        /// </summary>
        Dismissed = 4
    }
}
