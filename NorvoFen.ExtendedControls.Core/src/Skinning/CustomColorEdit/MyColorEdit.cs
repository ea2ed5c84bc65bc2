/*
 * Gives the DevExpress color editor the same default margin, font and fixed single-line height as
 * the application's text editors.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomColorEdit
{
    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class MyColorEdit : ColorEdit
    {
        protected override Padding DefaultMargin
        {
            get { return MyTextEdit.DefMargin; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            // AutoHeight is turned off first, because while it is on the editor sizes its height
            // from its content and the following Height assignment would not stick.
            Properties.AutoHeight = false;
            Height = ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel;
        }
    }
}
