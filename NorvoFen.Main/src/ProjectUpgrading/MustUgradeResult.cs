namespace NorvoFen.Main.ProjectUpgrading
{
  /// <summary>
  /// Whether a project must be upgraded before it is opened (HighLevelUpgradeController.MustUpgrade),
  /// and the user's choice to keep the temporary copy of the project when the upgrade fails.
  /// </summary>
  public sealed class MustUgradeResult
  {
    public bool MustUpgrade { get; set; }

    public bool KeepTemporaryProjectOnError { get; set; }
  }
}
