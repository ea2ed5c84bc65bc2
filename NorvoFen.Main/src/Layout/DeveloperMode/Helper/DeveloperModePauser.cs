/*
 * Pauses all developer-mode watchers while it lives, remembering the prior pause state; disposal
 * or finalization restores that state and rebinds watchers only if they were not already paused,
 * so nested pausers unwind correctly.
 */
namespace NorvoFen.Main.Layout.DeveloperMode.Helper;

internal sealed class DeveloperModePauser : System.IDisposable
{
  private readonly bool _p;

  public DeveloperModePauser()
  {
    this._p = DeveloperModeMainManager.Instance.PauseAllWatchers;
    DeveloperModeMainManager.Instance.PauseAllWatchers = true;
  }

  void System.IDisposable.Dispose()
  {
    System.GC.SuppressFinalize(this);
    this.doDispose();
  }

  ~DeveloperModePauser() => this.doDispose();

  private void doDispose()
  {
    DeveloperModeMainManager.Instance.PauseAllWatchers = this._p;
    if (!this._p) DeveloperModeMainManager.Instance.ReBindIfRunning(false);
  }
}
