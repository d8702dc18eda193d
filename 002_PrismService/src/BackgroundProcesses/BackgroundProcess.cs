using System;

namespace PrismService.BackgroundProcesses
{
  /// <summary>
  /// A job the background thread offers a turn on every pass; it runs when Frequency has passed
  /// since its last run.
  /// </summary>
  public abstract class BackgroundProcess
  {
    public abstract TimeSpan Frequency { get; }

    /// <summary>When the job last ran; DateTime.MinValue before its first run.</summary>
    protected DateTime tLastTime { get; private set; }

    protected abstract void CoreProcess();

    public void CheckAndProcess()
    {
      if (DateTime.Now - tLastTime < Frequency)
        return;
      tLastTime = DateTime.Now;
      CoreProcess();
    }
  }
}
