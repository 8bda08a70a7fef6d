namespace Com.Google.Android.Gms.Games.Stats
{
  using global::GooglePlayGames.OurUtils;
  using Com.Google.Android.Gms.Common.Api;
  using UnityEngine;

  /// <summary>
  /// The Stats API for Google Play Game Services.
  /// </summary>
  public interface Stats
  {
    /// <summary>
    /// Loads the player stats.
    /// </summary>
    /// <returns>load player stats.</returns>
    /// <param name="apiClient">API client.</param>
    /// <param name="forceReload">If set to <c>true</c> force reload.</param>
    PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient apiClient, bool forceReload);
  }

  /// <summary>
  /// Carries the loaded player stats alongside the status every Result provides.
  /// </summary>
  public interface Stats_LoadPlayerStatsResult : Result
  {
    PlayerStats getPlayerStats();
  }
}
