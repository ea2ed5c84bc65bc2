/*
 * Creates a tab page that starts with the skin's dialog background color at runtime but, unlike
 * the lazy variant, accepts later BackColor assignments.
 */
using System.ComponentModel;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using DevExpress.XtraTab;
using EltaTor.WinForms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl
{
    public class MyHelperXtraTabPage : XtraTabPage
    {
        public MyHelperXtraTabPage()
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                base.BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
            }
        }

        /// <summary>
        /// Hidden from the property grid and not serialized, so designer code never writes a back
        /// color over the one the constructor sets.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }
    }
}
