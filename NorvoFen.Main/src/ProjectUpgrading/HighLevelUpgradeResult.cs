/*
 * Carries whether an upgraded project must be rebuilt afterwards.
 */
using JetBrains.Annotations;
using NorvoFen.CommonInterfaces;


namespace NorvoFen.Main.ProjectUpgrading
{
  public sealed class HighLevelUpgradeResult
  {
    [UsedImplicitly]
    public bool MustRebuild { get; set; }
  }
}
