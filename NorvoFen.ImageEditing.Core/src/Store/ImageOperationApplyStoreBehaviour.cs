namespace NorvoFen.ImageEditing.Core.Store
{
    /// <summary>
    /// Whether an image operation is only performed on the image, or also kept in the store
    /// (replacing an earlier information of the same operation).
    /// </summary>
    public enum ImageOperationApplyStoreBehaviour
    {
        PerformOnly,
        PerformAndStore,
        ApplyOnly = PerformOnly,
        ApplyAndStore = PerformAndStore,
        StoreOperation = PerformAndStore,
        ReplaceLastOperation = PerformAndStore,
        AddToStoreAndApplyToWorkingCopy = PerformAndStore,
        IgnoreStack = PerformAndStore
    }
}
