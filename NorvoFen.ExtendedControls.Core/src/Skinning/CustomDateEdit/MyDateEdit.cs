/*
 * The skinned date editor: skin dialog font and colours, the border from its border skin info, the
 * skin's single-line height and the same default margin as MyTextEdit. RepositoryItemMyDateEdit
 * supplies its view info and mask.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit
{
    /// <summary>
    /// Outside design mode the border comes from BorderSkinInfo and the three Want*Border flags.
    /// </summary>
    [Designer(typeof(CustomTextEdit.MySingleLineInputCustomerDesigner))]
    public class MyDateEdit : DateEdit, IMyBorderSkinInfoProvider
    {
        /// <summary>
        /// Runs once before the type is first used, so the date editor's name is registered before
        /// any instance asks for RepositoryItemMyDateEdit.EditorName.
        /// </summary>
        static MyDateEdit()
        {
            RepositoryItemMyDateEdit.Register();
        }

        public MyDateEdit()
        {
            // Starts from the shared default border skin; the private setter means only this class
            // can replace it.
            BorderSkinInfo = MyBorderSkinInfo.Default;
            // The flags start true to match their DefaultValue(true), so the designer writes them
            // to code only when they are switched off.
            WantFocusBorder = true;
            WantHoverBorder = true;
            WantDisabledBorder = true;
        }

        public MyBorderSkinInfo BorderSkinInfo { get; private set; }

        [DefaultValue(true)]
        public bool WantHoverBorder { get; set; }

        [DefaultValue(true)]
        public bool WantFocusBorder { get; set; }

        [DefaultValue(true)]
        public bool WantDisabledBorder { get; set; }

        /// <summary>
        /// Same margin as MyTextEdit, so date and text editors placed side by side line up.
        /// </summary>
        protected override Padding DefaultMargin => MyTextEdit.DefMargin;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // In the designer the stock font, colours and height stay.
            if (DesignModeHelper.IsDesignMode) return;

            ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            ViewInfo.AppearanceDisabled.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
            // Without UseForeColor the disabled fore colour set just above would not be applied.
            ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
            // AutoHeight is turned off first; otherwise the editor sizes itself from its font and
            // the skin's single-line height would not hold.
            Properties.AutoHeight = false;
            Height = ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel;
            ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
        }

        public override string EditorTypeName => RepositoryItemMyDateEdit.EditorName;

        /// <summary>
        /// If base.Properties is not a RepositoryItemMyDateEdit, each read gives a new instance
        /// that is not attached to this editor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyDateEdit Properties => base.Properties as RepositoryItemMyDateEdit ?? new RepositoryItemMyDateEdit();
    }
}
