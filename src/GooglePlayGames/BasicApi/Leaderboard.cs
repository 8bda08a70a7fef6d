namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Collection of leaderboards to search in for request.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Custom game specific groupings of leaderboards.
        /// </summary>
        Public = 1,

        /// <summary>
        /// Leaderboards in a groupings based upon the level of social
        /// proximity to the current player's social graph.
        /// </summary>
        Social = 2
    };

    /// <summary>
    /// Timespan values for leadeboard to usethe request.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Scores for the leaderboard over the day.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Scores for the leaderboard over the prioe  week.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// Scores for the leaderboard of all time
        /// </summary>
        AllTime = 3
    }

    /// <summary>
    /// Starting spot in the leaderboard.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Start from the player's top score.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Start from the player's current rank in the server.
        /// </summary>
        PlayerCentered = 2
    }
}
