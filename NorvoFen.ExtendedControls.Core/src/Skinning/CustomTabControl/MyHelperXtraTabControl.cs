/*
 * A tab control that only holds pages: no tab headers and no border, since another control (for
 * example MyArrowImageListBoxControl.BindToTabControl) navigates between them. Its collection
 * creates MyHelperXtraTabPage instances.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl
{
    public class MyHelperXtraTabControl : XtraTabControl
    {
        /// <summary>Gives every page the background colour.</summary>
        public void SetPagesBackColor(System.Drawing.Color color)
        {
            foreach (DevExpress.XtraTab.XtraTabPage page in TabPages)
            {
                page.Appearance.PageClient.BackColor = color;
                page.Appearance.PageClient.Options.UseBackColor = true;
                page.BackColor = color;
            }
        }

        public MyHelperXtraTabControl()
        {
            ShowTabHeader = DefaultBoolean.False;
            BorderStyle = BorderStyles.NoBorder;
        }

        protected override XtraTabPageCollection CreateTabCollection()
        {
            return new MyHelperXtraTabPageCollection(this);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (DesignModeHelper.IsDesignMode) return;

            Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }
    }
}
