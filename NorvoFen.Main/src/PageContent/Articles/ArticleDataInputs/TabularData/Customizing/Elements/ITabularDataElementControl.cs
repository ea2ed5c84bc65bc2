using System;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing.Elements
{
    /// <summary>
    /// The editor of one column type in the columns dialog of a table widget: shows a column,
    /// writes the edited values back and says whether they can be stored.
    /// </summary>
    public interface ITabularDataElementControl
    {
        TabularDataColumnModel Element { get; }

        void SetInformation(TabularDataColumnModel element);

        void GetInformation(TabularDataColumnModel element);

        bool IsValidToStore();

        /// <summary>Raised when an edit asks the columns dialog to refresh its state.</summary>
        event EventHandler NeedUpdatUI;
    }
}
