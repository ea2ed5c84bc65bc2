/*
 * Value-change event arguments that also record where a colour change came from, fixed when the
 * arguments are created.
 */
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.ColorSelection.ForPropertyGrids
{
    public class ColorEditControlValueChangedEventArgs : EditControlValueChangedEventArgs
    {
        public ColorEditControlValueChangedEventArgs(ColorChangeOrigin origin)
        {
            Origin = origin;
        }

        public ColorChangeOrigin Origin { get; }
    }
}
