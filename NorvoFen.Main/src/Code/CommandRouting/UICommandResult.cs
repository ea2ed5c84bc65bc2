namespace NorvoFen.Main.CommandRouting.Core
{
    /// <summary>
    /// Tells the router whether to stop at this target or pass the command on.
    /// </summary>
    public enum UICommandResult
    {
        /// <summary>
        ///   the event was processed on
        /// </summary>
        WasProcessed,

        /// <summary>
        ///   continue routing the command 
        ///   you may return this if you determine
        ///   that you didn't process the command
        ///   command targets will continue to process
        /// </summary>
        ContinueRouting
    }
}
