using System;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm.Elements
{
    /// <summary>The editor of one field of a form article, shown beside the list of fields.</summary>
    public interface IFormElementControl
    {
        HtmlFormElementModel Element { get; }

        void Initialize(WebArticle article, HtmlFormElementModel element);

        /// <summary>Writes the editor's values into <see cref="Element"/>.</summary>
        void FillControlsToItem();

        /// <summary>Whether the editor's values make a valid field (without writing them).</summary>
        bool IsValidToStore();

        event EventHandler NeedUpdatUI;
    }
}
