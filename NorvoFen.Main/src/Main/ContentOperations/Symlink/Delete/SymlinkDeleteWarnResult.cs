namespace NorvoFen.Main.Main.ContentOperations.Symlink.Delete
{
    /// <summary>The answer to the warning that linked articles are about to be deleted (<see cref="SymlinkDeleteTargetsWarner"/>).</summary>
    internal enum SymlinkDeleteWarnResult
    {
        Continue,
        Cancel
    }
}
