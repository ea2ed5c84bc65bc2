/*
 * Copies the given paragraph columns for an area article list by turning them into an array and
 * passing it to the shared paragraph column copy controller created for the owning list.
 */
#region

using System.Collections.Generic;
using System.Linq;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Copy;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.ParagraphColumn
{
    internal sealed class AreaListCopyParagraphColumnController
    {
        #region Fields

        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListCopyParagraphColumnController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        public void CopyParagraphColumns(IEnumerable<WebParagraphColumn> columns)
        {
            // A wait cursor covers the copy and is disposed when the using block exits, whether or
            // not the copy throws.
            using (new WaitCursor(_owner))
            {
                new ParagraphColumnCopyController(_owner).
                    CopyParagraphColumns(columns.ToArray());
            }
        }

        #endregion
    }
}
