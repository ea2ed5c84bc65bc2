/*
 * Carries an adjustment flag and a suggested integer value, both set once at construction and
 * read-only afterwards.
 */
using System;

namespace NorvoFen.Main.Articles.Common.Main
{
    public class MinHeightOfHostControlSetEventArgs : EventArgs
    {
        public bool DidAdjust { get; }
        public int SuggestedValue { get; }

        public MinHeightOfHostControlSetEventArgs(bool didAdjust, int suggestedValue)
        {
            DidAdjust = didAdjust;
            SuggestedValue = suggestedValue;
        }
    }
}
