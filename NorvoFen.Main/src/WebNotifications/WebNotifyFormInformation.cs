namespace NorvoFen.Main.WebNotifications
{
    /// <summary>What a "webDialog" web notification shows: the page and the size of the window.</summary>
    internal sealed class WebNotifyFormInformation
    {
        public string Url { get; set; }

        public bool ShowFooterButtons { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>Width and height are percentages of the screen's working area, not pixels.</summary>
        public bool SizeInPercentage { get; set; }
    }
}
