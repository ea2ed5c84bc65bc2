using System.Drawing;
using System.Windows.Forms;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.Frontend;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorIndicator;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectControl.Frontend
{
    partial class CustomColorEditorUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomColorEditorUserControl));
            htmlTextBox = new MyTextEdit();
            buttonOK = new MySimpleButton();
            buttonTransparent = new MyFormFooterSimpleButton();
            buttonPickColor = new MyFormFooterSimpleButton();
            buttonCancel = new MySimpleButton();
            buttonAdditional = new MySimpleButton();
            swatchesControl = new SwatchesControl();
            colorIndicatorControl = new ColorIndicatorControl();
            colorSelectSurfaceControl = new ColorSelectSurfaceControl();
            ((System.ComponentModel.ISupportInitialize)htmlTextBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)htmlTextBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // htmlTextBox
            // 
            htmlTextBox.CueText = null;
            htmlTextBox.EditValue = "#0066CC";
            htmlTextBox.Location = new Point(8, 230);
            htmlTextBox.Name = "htmlTextBox";
            htmlTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            htmlTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            htmlTextBox.Properties.Appearance.Options.UseFont = true;
            htmlTextBox.Properties.Appearance.Options.UseForeColor = true;
            htmlTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            htmlTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            htmlTextBox.Properties.AutoHeight = false;
            htmlTextBox.Properties.NullValuePrompt = null;
            htmlTextBox.Size = new Size(280, 30);
            htmlTextBox.TabIndex = 5;
            htmlTextBox.EditValueChanged += htmlTextBox_EditValueChanged;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            buttonOK.ImeMode = ImeMode.NoControl;
            buttonOK.InternalCaptionOffset = new Point(0, 0);
            buttonOK.InternalImageOffset = new Point(0, 0);
            buttonOK.Location = new Point(230, 279);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(93, 26);
            buttonOK.TabIndex = 7;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonTransparent
            // 
            buttonTransparent.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonTransparent.Appearance.Options.UseFont = true;
            buttonTransparent.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            buttonTransparent.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonTransparent.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonTransparent.ImageOptions.SvgImage");
            buttonTransparent.InternalCaptionOffset = new Point(0, 0);
            buttonTransparent.InternalImageOffset = new Point(0, 0);
            buttonTransparent.Location = new Point(396, 33);
            buttonTransparent.Name = "buttonTransparent";
            buttonTransparent.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            buttonTransparent.Size = new Size(26, 26);
            buttonTransparent.TabIndex = 3;
            buttonTransparent.TabStop = false;
            buttonTransparent.ToolTip = "Transparent";
            buttonTransparent.Click += buttonTransparentColor_Click;
            // 
            // buttonPickColor
            // 
            buttonPickColor.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonPickColor.Appearance.Options.UseFont = true;
            buttonPickColor.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            buttonPickColor.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonPickColor.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonPickColor.ImageOptions.SvgImage");
            buttonPickColor.InternalCaptionOffset = new Point(0, 0);
            buttonPickColor.InternalImageOffset = new Point(0, 0);
            buttonPickColor.Location = new Point(396, 0);
            buttonPickColor.Name = "buttonPickColor";
            buttonPickColor.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            buttonPickColor.Size = new Size(26, 26);
            buttonPickColor.TabIndex = 2;
            buttonPickColor.TabStop = false;
            buttonPickColor.ToolTip = "Farbe auswählen";
            buttonPickColor.Click += colorPickerButton_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            buttonCancel.ImeMode = ImeMode.NoControl;
            buttonCancel.InternalCaptionOffset = new Point(0, 0);
            buttonCancel.InternalImageOffset = new Point(0, 0);
            buttonCancel.Location = new Point(329, 279);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(93, 26);
            buttonCancel.TabIndex = 8;
            buttonCancel.Text = "ABBRECHEN";
            buttonCancel.WantDrawFocusRectangle = true;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonAdditional
            // 
            buttonAdditional.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonAdditional.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonAdditional.Appearance.Options.UseFont = true;
            buttonAdditional.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonAdditional.AppearanceDisabled.Options.UseForeColor = true;
            buttonAdditional.DialogResult = DialogResult.Retry;
            buttonAdditional.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            buttonAdditional.InternalCaptionOffset = new Point(0, 0);
            buttonAdditional.InternalImageOffset = new Point(0, 0);
            buttonAdditional.Location = new Point(131, 279);
            buttonAdditional.Name = "buttonAdditional";
            buttonAdditional.Size = new Size(93, 26);
            buttonAdditional.TabIndex = 6;
            buttonAdditional.Text = "ADDITIONAL";
            buttonAdditional.Visible = false;
            buttonAdditional.WantDrawFocusRectangle = true;
            // 
            // swatchesControl
            // 
            swatchesControl.BackColor = Color.FromArgb(247, 247, 247);
            swatchesControl.Location = new Point(309, 95);
            swatchesControl.Name = "swatchesControl";
            swatchesControl.Size = new Size(113, 121);
            swatchesControl.TabIndex = 4;
            swatchesControl.UseToolTips = false;
            // 
            // colorIndicatorControl
            // 
            colorIndicatorControl.Location = new Point(309, 0);
            colorIndicatorControl.Name = "colorIndicatorControl";
            colorIndicatorControl.SelectedColor = Color.Empty;
            colorIndicatorControl.Size = new Size(74, 74);
            colorIndicatorControl.TabIndex = 1;
            // 
            // colorSelectSurfaceControl
            // 
            colorSelectSurfaceControl.BackColor = Color.FromArgb(247, 247, 247);
            colorSelectSurfaceControl.Location = new Point(0, 0);
            colorSelectSurfaceControl.Name = "colorSelectSurfaceControl";
            colorSelectSurfaceControl.SelectedColor = Color.FromArgb(0, 0, 0);
            colorSelectSurfaceControl.Size = new Size(288, 216);
            colorSelectSurfaceControl.TabIndex = 0;
            colorSelectSurfaceControl.SelectedColorChanged += colorSelectSurfaceControl_NeedUpdateUI;
            // 
            // CustomColorEditorUserControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(swatchesControl);
            Controls.Add(buttonAdditional);
            Controls.Add(buttonTransparent);
            Controls.Add(buttonPickColor);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(htmlTextBox);
            Controls.Add(colorIndicatorControl);
            Controls.Add(colorSelectSurfaceControl);
            MaximumSize = new Size(422, 305);
            MinimumSize = new Size(422, 305);
            Name = "CustomColorEditorUserControl";
            Size = new Size(422, 305);
            Load += CustomColorEditorUserControl_Load;
            ((System.ComponentModel.ISupportInitialize)htmlTextBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)htmlTextBox).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private ColorIndicatorControl colorIndicatorControl;
        private ColorSelectSurfaceControl colorSelectSurfaceControl;
        private MyTextEdit htmlTextBox;
        private MySimpleButton buttonOK;
        private MyFormFooterSimpleButton buttonTransparent;
        private MyFormFooterSimpleButton buttonPickColor;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonAdditional;
        private SwatchesControl swatchesControl;
    }
}
