namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Delegate type for notification of a match.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
