namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Placement of the popups shown by the game services.
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// Values equal the Android Gravity constants of the same names.
        /// </summary>
        TOP = 48,

        BOTTOM = 80,

        LEFT = 3,

        RIGHT = 5,

        CENTER_HORIZONTAL = 1
    }
}
