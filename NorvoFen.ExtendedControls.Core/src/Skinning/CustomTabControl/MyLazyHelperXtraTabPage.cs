/*
 * Creates a tab page whose background is fixed to the skin's dialog background color as it stood
 * when the page was constructed.
 */
using System.ComponentModel;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using DevExpress.XtraTab;
using EltaTor.WinForms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl
{
    public class MyLazyHelperXtraTabPage : XtraTabPage
    {
        /// <summary>
        /// Read once per instance by the field initializer, so a later skin change does not reach
        /// pages that already exist.
        /// </summary>
        private readonly Color _bgColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;

        public MyLazyHelperXtraTabPage()
        {
            base.BackColor = _bgColor;

            if (!DesignModeHelper.IsDesignMode)
            {
                this.Appearance.PageClient.BackColor = _bgColor;
                this.Appearance.PageClient.Options.UseBackColor = true;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return _bgColor; }
            // Ignores the value and restores the captured color.
            set { base.BackColor = _bgColor; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Re-applies the page client color on creation, which overwrites any appearance change
            // made between construction and creation; in design mode this is skipped.
            if (!DesignModeHelper.IsDesignMode)
            {
                this.Appearance.PageClient.BackColor = _bgColor;
                this.Appearance.PageClient.Options.UseBackColor = true;
            }
        }
    }
}
