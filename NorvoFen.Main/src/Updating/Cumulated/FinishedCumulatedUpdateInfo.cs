namespace NorvoFen.Main.Updating.Cumulated
{
    /// <summary>The outcome of a cumulated update run, handed to <see cref="CumulatedUpdateInputInfo.ActionAfterFinished"/>.</summary>
    public class FinishedCumulatedUpdateInfo
    {
        public bool DidUpdateSomething { get; set; }

        /// <summary>Layout files were updated, so the loaded project takes the changed layout.</summary>
        public bool NeedApplyLayout { get; set; }

        public bool MustRebuild { get; set; }
    }
}
