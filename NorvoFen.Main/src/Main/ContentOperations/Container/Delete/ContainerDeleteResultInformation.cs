/*
 * Carries the single outcome of a container deletion: WasDeleted, None when the symlink warning
 * stopped it, or WasCanceled.
 */
namespace NorvoFen.Main.Main.ContentOperations.Container.Delete
{
    internal sealed class ContainerDeleteResultInformation
    {
        // ==========================================================
        //  Properties
        // ==========================================================

        public ContainerDeleteResult DeleteResult { get; set; }
    }
}
