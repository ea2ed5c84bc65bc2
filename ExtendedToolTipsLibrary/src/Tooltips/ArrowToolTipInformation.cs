/*
 * Holds one arrow tool tip's content (title, text, an optional link, previous and next buttons)
 * and the callbacks it uses, each of which is handed the UserState object back.
 */
namespace ExtendedToolTipsLibrary.Tooltips
{
    public delegate void ArrowToolTipClickedDelegate(object userState);
    /// <summary>
    /// Gets the same UserState as the click callbacks, but answers with a bool.
    /// </summary>
    public delegate bool ArrowToolTipClosingDelegate(object userState);

    /// <summary>
    /// What an arrow tool tip shows and whom it calls back.
    /// </summary>
    public class ArrowToolTipInformation
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string LinkText { get; set; }
        public string LinkUrl { get; set; }
        public int SuggestedWidth { get; set; }
        public bool HasNextButton { get; set; }
        public bool HasPrevButton { get; set; }
        public bool AlignNearOnControls { get; set; }
        public object UserState { get; set; }

        public ArrowToolTipClickedDelegate LinkClicked { get; set; }
        public ArrowToolTipClickedDelegate PrevButtonClicked { get; set; }
        public ArrowToolTipClickedDelegate NextButtonClicked { get; set; }
        public ArrowToolTipClosingDelegate ClosingWithXClicked { get; set; }
    }
}
