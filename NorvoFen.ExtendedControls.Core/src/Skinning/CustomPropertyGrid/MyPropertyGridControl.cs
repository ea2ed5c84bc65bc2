namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPropertyGrid
{
    #region Using Directives

    using System.Windows.Forms;

    using DevExpress.XtraVerticalGrid;

    using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

    #endregion

    /// <summary>
    /// Standard property grid.
    /// </summary>
    public class MyPropertyGridControl : PropertyGridControl
    {
        #region Protected Properties

        /// <summary>
        /// The default margin of a page.
        /// </summary>
        protected override Padding DefaultMargin
        {
            get
            {
                return new Padding(0, 0, 0, 0);
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// We need to enforce the control's font after it has been created: setting the Font property in
        /// CreateControl won't work, because that has not been created yet either.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }

        #endregion
    }
}
