/*
 * Copies the given paragraphs for an area article list by handing them, as an array, to the shared
 * paragraph copy controller created for the owning list.
 */
#region

using System.Collections.Generic;
using System.Linq;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Copy;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Paragraph
{
    internal sealed class AreaListCopyParagraphController
    {
        #region Fields

        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListCopyParagraphController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        public void CopyParagraphs(IEnumerable<WebParagraph> paragraphs)
        {
            // The wait cursor stays up only while the using block runs and is disposed even if the
            // copy throws.
            using (new WaitCursor(_owner))
            {
                new ParagraphCopyController(_owner).
                    CopyParagraphs(paragraphs.ToArray());
            }
        }

        #endregion
    }
}
