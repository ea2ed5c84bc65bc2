using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;

namespace NorvoFen.Main.Shop.LegalEntities;

partial class MainShopLegalEntityVatFactorEditForm
{
    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        panel1 = new MyPanelControl();
        formBottomPanel1 = new FormBottomPanel();
        CmdCancel = new MySimpleButton();
        CmdOK = new MySimpleButton();
        formTopHorizontalLine = new FormTopHorizontalLine();
        contentControl = new MainShopLegalEntityVatFactorCoreEditControl();
        ((ISupportInitialize)panel1).BeginInit();
        panel1.SuspendLayout();
        formBottomPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // panel1
        // 
        panel1.Appearance.BackColor = Color.Transparent;
        panel1.Appearance.Options.UseBackColor = true;
        panel1.BorderStyle = BorderStyles.NoBorder;
        panel1.Controls.Add(contentControl);
        panel1.Dock = DockStyle.Fill;
        panel1.Location = new Point(0, 1);
        panel1.Name = "panel1";
        panel1.Padding = new Padding(24);
        panel1.Size = new Size(230, 79);
        panel1.TabIndex = 0;
        // 
        // formBottomPanel1
        // 
        formBottomPanel1.Controls.Add(CmdCancel);
        formBottomPanel1.Controls.Add(CmdOK);
        formBottomPanel1.Dock = DockStyle.Bottom;
        formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
        formBottomPanel1.Location = new Point(0, 80);
        formBottomPanel1.Name = "formBottomPanel1";
        formBottomPanel1.Size = new Size(230, 44);
        formBottomPanel1.TabIndex = 1;
        // 
        // CmdCancel
        // 
        CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        CmdCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
        CmdCancel.Appearance.Options.UseFont = true;
        CmdCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
        CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
        CmdCancel.DialogResult = DialogResult.Cancel;
        CmdCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
        CmdCancel.ImeMode = ImeMode.NoControl;
        CmdCancel.InternalCaptionOffset = new Point(0, 0);
        CmdCancel.InternalImageOffset = new Point(0, 0);
        CmdCancel.Location = new Point(116, 9);
        CmdCancel.Name = "CmdCancel";
        CmdCancel.Size = new Size(93, 26);
        CmdCancel.TabIndex = 1;
        CmdCancel.Text = "ABBRECHEN";
        CmdCancel.WantDrawFocusRectangle = true;
        // 
        // CmdOK
        // 
        CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        CmdOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
        CmdOK.Appearance.Options.UseFont = true;
        CmdOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
        CmdOK.AppearanceDisabled.Options.UseForeColor = true;
        CmdOK.DialogResult = DialogResult.OK;
        CmdOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
        CmdOK.ImeMode = ImeMode.NoControl;
        CmdOK.InternalCaptionOffset = new Point(0, 0);
        CmdOK.InternalImageOffset = new Point(0, 0);
        CmdOK.Location = new Point(17, 9);
        CmdOK.Name = "CmdOK";
        CmdOK.Size = new Size(93, 26);
        CmdOK.TabIndex = 0;
        CmdOK.Text = "OK";
        CmdOK.WantDrawFocusRectangle = true;
        CmdOK.Click += CmdOK_Click;
        // 
        // formTopHorizontalLine
        // 
        formTopHorizontalLine.Dock = DockStyle.Top;
        formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
        formTopHorizontalLine.Location = new Point(0, 0);
        formTopHorizontalLine.Name = "formTopHorizontalLine";
        formTopHorizontalLine.Size = new Size(230, 1);
        formTopHorizontalLine.TabIndex = 3;
        // 
        // contentControl
        // 
        contentControl.Appearance.BackColor = Color.Transparent;
        contentControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        contentControl.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        contentControl.Appearance.Options.UseBackColor = true;
        contentControl.Appearance.Options.UseFont = true;
        contentControl.Appearance.Options.UseForeColor = true;
        contentControl.AutoScrollPositionX = 0;
        contentControl.AutoScrollPositionY = 0;
        contentControl.Dock = DockStyle.Fill;
        contentControl.Location = new Point(24, 24);
        contentControl.Name = "contentControl";
        contentControl.Size = new Size(182, 31);
        contentControl.TabIndex = 3;
        // 
        // MainShopLegalEntityVatFactorEditForm
        // 
        AcceptButton = CmdOK;
        Appearance.BackColor = Color.FromArgb(250, 250, 250);
        Appearance.ForeColor = Color.FromArgb(54, 59, 67);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        CancelButton = CmdCancel;
        ClientSize = new Size(230, 124);
        Controls.Add(panel1);
        Controls.Add(formBottomPanel1);
        Controls.Add(formTopHorizontalLine);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "MainShopLegalEntityVatFactorEditForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "MwSt.-Satz";
        Load += MainShopOptionValueEditSingleLineHtmlForm_Load;
        ((ISupportInitialize)panel1).EndInit();
        panel1.ResumeLayout(false);
        formBottomPanel1.ResumeLayout(false);
        ResumeLayout(false);
    }

    private MyPanelControl panel1;
    private FormBottomPanel formBottomPanel1;
    private MySimpleButton CmdCancel;
    private MySimpleButton CmdOK;
    private FormTopHorizontalLine formTopHorizontalLine;
    private MainShopLegalEntityVatFactorCoreEditControl contentControl;
}
