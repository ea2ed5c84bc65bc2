/*
 * Holds the area article list it was created for, using the same owner-passing constructor as the
 * other list operation controllers.
 */
#region

using DevExpress.XtraTreeList.Nodes;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Article
{
    internal sealed class AreaListMoveArticleUpDownController

    {
        #region Fields

        /// <summary>
        /// The owning list control, set once in the constructor.
        /// </summary>
        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListMoveArticleUpDownController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        public void MoveSelectedItemBy(int by)
        {
        }

        #endregion
    }
}
