/*
 * Carries one flag, set in the constructor and read-only afterwards, that tells handlers of an
 * edit control's value change whether the change counts as major.
 */
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding2Tb
{
    public class Padding2TbEditControlValueChangedEventArgs : EditControlValueChangedEventArgs
    {
        public Padding2TbEditControlValueChangedEventArgs(bool somethingMajorChanged)
        {
            SomethingMajorChanged = somethingMajorChanged;
        }

        public bool SomethingMajorChanged
        {
            get;
        }
    }
}
