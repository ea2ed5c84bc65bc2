/*
 * Cuts the given paragraph columns for an area article list. The sequence is turned into an array
 * and handed to a paragraph column cut controller created for the owning list on each call.
 */
#region

using System.Collections.Generic;
using System.Linq;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Cut;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.ParagraphColumn
{
    internal sealed class AreaListCutParagraphColumnController
    {
        #region Fields

        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListCutParagraphColumnController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        public void CutParagraphColumns(IEnumerable<WebParagraphColumn> paragraphColumns)
        {
            // The wait cursor lasts exactly as long as the using block and is disposed even when
            // the cut throws.
            using (new WaitCursor(_owner))
            {
                new ParagraphColumnCutController(_owner).
                    CutParagraphColumns(paragraphColumns.ToArray());
            }
        }

        #endregion
    }
}
