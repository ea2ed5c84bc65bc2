/*
 * Carries root category selection data. The Changing arguments hold the old and new index and
 * category and can be cancelled. The Changed arguments report the result. Internal setters leave
 * filling them to this assembly.
 */
using System;

namespace SolsaRel.Specialized.NewArticle
{
    public class SelectedRootCategoryChangedEventArgs : EventArgs
    {
        #region Public Properties

        public Int32 SelectedIndex { get; internal set; }

        public BaseRootCategoryInfo SelectedRootCategory { get; internal set; }

        #endregion Public Properties
    }

    public class SelectedRootCategoryChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        #region Public Properties

        public Int32 PreviousSelectedIndex { get; internal set; }

        public Int32 NewSelectedIndex { get; internal set; }

        public BaseRootCategoryInfo PreviousSelectedRootCategory { get; internal set; }

        public BaseRootCategoryInfo NewSelectedRootCategory { get; internal set; }

        #endregion Public Properties
    }
}
