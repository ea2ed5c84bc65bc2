namespace NorvoFen.Main.Main.ContentOperations.Container.Delete
{
    /// <summary>How a container delete ended (<see cref="ContainerDeleteResultInformation.DeleteResult"/>).</summary>
    internal enum ContainerDeleteResult
    {
        /// <summary>The link warning was declined.</summary>
        None,
        WasDeleted,
        WasCanceled
    }
}
