/*
 * Cuts the given paragraphs for an area article list by passing an array of them to the shared
 * paragraph cut controller, which is created for the owning list on each call.
 */
#region

using System.Collections.Generic;
using System.Linq;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Cut;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Paragraph
{
    internal sealed class AreaListCutParagraphController
    {
        #region Fields

        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListCutParagraphController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        public void CutParagraphs(IEnumerable<WebParagraph> paragraphs)
        {
            // The sequence is enumerated once by ToArray inside the wait-cursor scope. The cursor
            // is disposed when the scope ends, including on an exception.
            using (new WaitCursor(_owner))
            {
                new ParagraphCutController(_owner).
                    CutParagraphs(paragraphs.ToArray());
            }
        }

        #endregion
    }
}
