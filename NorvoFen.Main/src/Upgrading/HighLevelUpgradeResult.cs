/*
 * Carries one flag telling callers whether an upgrade needs a rebuild.
 */
namespace NorvoFen.Main.Upgrading
{
    public sealed class HighLevelUpgradeResult
    {
        public bool MustRebuild { get; set; }
    }
}
