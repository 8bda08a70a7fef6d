using System;

namespace GooglePlayGames
{
    /// <summary>
    /// Reports the progress of an achievement and invokes the callback with the outcome.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
