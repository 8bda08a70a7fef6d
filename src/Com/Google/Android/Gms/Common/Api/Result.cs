namespace Com.Google.Android.Gms.Common.Api
{
  /// <summary>
  /// Result of an API call, carrying its status.
  /// </summary>
  public interface Result
  {
    Status getStatus();
  }

  /// <summary>
  /// Callback that receives the result of an API call.
  /// </summary>
  public interface ResultCallback<R> where R : Result
  {
    /// <summary>
    /// R is bound to Result, so a callback can always read getStatus.
    /// </summary>
    void onResult(R result);
  }
}
