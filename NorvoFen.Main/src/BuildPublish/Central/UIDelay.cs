namespace NorvoFen.Main.BuildPublish.Central
{
    /// <summary>How long a background build or publish runs before its progress is shown.</summary>
    public enum UIDelay
    {
        /// <summary>The progress is shown at once.</summary>
        None,

        /// <summary>The progress is shown only when the operation takes a moment.</summary>
        Short
    }
}
