/*
 * Shows an About dialog whose captions come from resources and hold placeholders, which are filled
 * in at load time with the application title, the license edition name, the version and the build
 * date. On load the form centers on its owner, replaces the placeholders and then gives the title
 * label the standard bold font. Three link controls each handle OpenLink: one runs an online
 * command, one shows a fixed credits text, and one collects support information. Both texts open
 * in a modal TextBoxForm along with the caption of the link that was clicked. The close button is
 * both accept and cancel button, so Enter and Escape both close the dialog with a Cancel result.
 */
using System;
using System.Windows.Forms;
using System.Text;
using SolsaRel.Skinning;
using NorvoFen.RuntimeBase;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.RuntimeBusinessLogic;

namespace NorvoFen.Main.UI.Tools
{
    /// <summary>
    /// About form.
    /// </summary>
    public class AboutForm : SolsaRel.General.Base.DevExpressXtraFormBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Link that runs the online About command.
        /// </summary>
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit linkLabel1;
        /// <summary>
        /// Its caption holds the {ApplicationTitle} placeholder, replaced on load with the title
        /// and edition name.
        /// </summary>
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl titleLabel;
        /// <summary>
        /// Its caption holds the {VersionNo} and {BuildDate} placeholders, replaced on load.
        /// </summary>
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;
        /// <summary>
        /// Closes the form through its Cancel dialog result; no click handler is attached.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonClose;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        /// <summary>
        /// Link that opens the credits text.
        /// </summary>
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit hyperLinkEdit1;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.General.LineUserControl lineUserControl2;
        /// <summary>
        /// Link that opens the collected support information.
        /// </summary>
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit myHyperLinkEdit1;

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Components are disposed only when the container exists, so a form without
                // designer components still disposes cleanly.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always runs, so the base form releases its own handles whether or not disposing is
            // true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.linkLabel1 = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.titleLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonClose = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.myHyperLinkEdit1 = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.hyperLinkEdit1 = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.lineUserControl2 = new SolsaRel.General.LineUserControl();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabel1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkLabel1
            // 
            this.linkLabel1.AllowAutoWidth = true;
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.CausesValidation = false;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Properties.AccessibleDescription = resources.GetString("linkLabel1.Properties.AccessibleDescription");
            this.linkLabel1.Properties.AccessibleName = resources.GetString("linkLabel1.Properties.AccessibleName");
            this.linkLabel1.Properties.AllowFocused = false;
            this.linkLabel1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("linkLabel1.Properties.Appearance.BackColor")));
            this.linkLabel1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel1.Properties.Appearance.Font")));
            this.linkLabel1.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("linkLabel1.Properties.Appearance.ForeColor")));
            this.linkLabel1.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("linkLabel1.Properties.Appearance.GradientMode")));
            this.linkLabel1.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel1.Properties.Appearance.Image")));
            this.linkLabel1.Properties.Appearance.Options.UseBackColor = true;
            this.linkLabel1.Properties.Appearance.Options.UseFont = true;
            this.linkLabel1.Properties.Appearance.Options.UseForeColor = true;
            this.linkLabel1.Properties.AutoHeight = ((bool)(resources.GetObject("linkLabel1.Properties.AutoHeight")));
            this.linkLabel1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linkLabel1.Properties.Caption = resources.GetString("linkLabel1.Properties.Caption");
            this.linkLabel1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("linkLabel1.Properties.Mask.AutoComplete")));
            this.linkLabel1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("linkLabel1.Properties.Mask.BeepOnError")));
            this.linkLabel1.Properties.Mask.EditMask = resources.GetString("linkLabel1.Properties.Mask.EditMask");
            this.linkLabel1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("linkLabel1.Properties.Mask.IgnoreMaskBlank")));
            this.linkLabel1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("linkLabel1.Properties.Mask.MaskType")));
            this.linkLabel1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("linkLabel1.Properties.Mask.PlaceHolder")));
            this.linkLabel1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("linkLabel1.Properties.Mask.SaveLiteral")));
            this.linkLabel1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("linkLabel1.Properties.Mask.ShowPlaceHolders")));
            this.linkLabel1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("linkLabel1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.linkLabel1.Properties.NullValuePrompt = resources.GetString("linkLabel1.Properties.NullValuePrompt");
            this.linkLabel1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("linkLabel1.Properties.NullValuePromptShowForEmptyValue")));
            this.linkLabel1.Properties.ReadOnly = true;
            this.linkLabel1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.linkLabel1_LinkClicked);
            // 
            // titleLabel
            //             
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("titleLabel.Appearance.DisabledImage")));
            this.titleLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("titleLabel.Appearance.Font")));
            this.titleLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("titleLabel.Appearance.GradientMode")));
            this.titleLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("titleLabel.Appearance.HoverImage")));
            this.titleLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("titleLabel.Appearance.Image")));
            this.titleLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("titleLabel.Appearance.PressedImage")));
            this.titleLabel.Name = "titleLabel";
            // 
            // label4
            //             
            resources.ApplyResources(this.label4, "label4");
            this.label4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.DisabledImage")));
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            this.label4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label4.Appearance.GradientMode")));
            this.label4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.HoverImage")));
            this.label4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.Image")));
            this.label4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.PressedImage")));
            this.label4.Name = "label4";
            // 
            // pictureBox1
            //             
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // buttonClose
            //             
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonClose.Appearance.Font")));
            this.buttonClose.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonClose.Appearance.GradientMode")));
            this.buttonClose.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonClose.Appearance.Image")));
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.WantDrawFocusRectangle = true;
            // 
            // panelControl1
            //             
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.myHyperLinkEdit1);
            this.panelControl1.Controls.Add(this.linkLabel1);
            this.panelControl1.Controls.Add(this.hyperLinkEdit1);
            this.panelControl1.Controls.Add(this.lineUserControl2);
            this.panelControl1.Controls.Add(this.pictureBox1);
            this.panelControl1.Controls.Add(this.titleLabel);
            this.panelControl1.Controls.Add(this.label4);
            this.panelControl1.Name = "panelControl1";
            // 
            // myHyperLinkEdit1
            //   
            this.myHyperLinkEdit1.AllowAutoWidth = true;
            resources.ApplyResources(this.myHyperLinkEdit1, "myHyperLinkEdit1");
            this.myHyperLinkEdit1.CausesValidation = false;
            this.myHyperLinkEdit1.Name = "myHyperLinkEdit1";
            this.myHyperLinkEdit1.Properties.AccessibleDescription = resources.GetString("myHyperLinkEdit1.Properties.AccessibleDescription");
            this.myHyperLinkEdit1.Properties.AccessibleName = resources.GetString("myHyperLinkEdit1.Properties.AccessibleName");
            this.myHyperLinkEdit1.Properties.AllowFocused = false;
            this.myHyperLinkEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("myHyperLinkEdit1.Properties.Appearance.BackColor")));
            this.myHyperLinkEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myHyperLinkEdit1.Properties.Appearance.Font")));
            this.myHyperLinkEdit1.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myHyperLinkEdit1.Properties.Appearance.ForeColor")));
            this.myHyperLinkEdit1.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myHyperLinkEdit1.Properties.Appearance.GradientMode")));
            this.myHyperLinkEdit1.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myHyperLinkEdit1.Properties.Appearance.Image")));
            this.myHyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.myHyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
            this.myHyperLinkEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.myHyperLinkEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("myHyperLinkEdit1.Properties.AutoHeight")));
            this.myHyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.myHyperLinkEdit1.Properties.Caption = resources.GetString("myHyperLinkEdit1.Properties.Caption");
            this.myHyperLinkEdit1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("myHyperLinkEdit1.Properties.Mask.AutoComplete")));
            this.myHyperLinkEdit1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("myHyperLinkEdit1.Properties.Mask.BeepOnError")));
            this.myHyperLinkEdit1.Properties.Mask.EditMask = resources.GetString("myHyperLinkEdit1.Properties.Mask.EditMask");
            this.myHyperLinkEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("myHyperLinkEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.myHyperLinkEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("myHyperLinkEdit1.Properties.Mask.MaskType")));
            this.myHyperLinkEdit1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("myHyperLinkEdit1.Properties.Mask.PlaceHolder")));
            this.myHyperLinkEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("myHyperLinkEdit1.Properties.Mask.SaveLiteral")));
            this.myHyperLinkEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("myHyperLinkEdit1.Properties.Mask.ShowPlaceHolders")));
            this.myHyperLinkEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("myHyperLinkEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.myHyperLinkEdit1.Properties.NullValuePrompt = resources.GetString("myHyperLinkEdit1.Properties.NullValuePrompt");
            this.myHyperLinkEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("myHyperLinkEdit1.Properties.NullValuePromptShowForEmptyValue")));
            this.myHyperLinkEdit1.Properties.ReadOnly = true;
            this.myHyperLinkEdit1.TabStop = false;
            this.myHyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.myHyperLinkEdit1_OpenLink);
            // 
            // hyperLinkEdit1
            //             
            this.hyperLinkEdit1.AllowAutoWidth = true;
            resources.ApplyResources(this.hyperLinkEdit1, "hyperLinkEdit1");
            this.hyperLinkEdit1.CausesValidation = false;
            this.hyperLinkEdit1.Name = "hyperLinkEdit1";
            this.hyperLinkEdit1.Properties.AccessibleDescription = resources.GetString("hyperLinkEdit1.Properties.AccessibleDescription");
            this.hyperLinkEdit1.Properties.AccessibleName = resources.GetString("hyperLinkEdit1.Properties.AccessibleName");
            this.hyperLinkEdit1.Properties.AllowFocused = false;
            this.hyperLinkEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hyperLinkEdit1.Properties.Appearance.BackColor")));
            this.hyperLinkEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hyperLinkEdit1.Properties.Appearance.Font")));
            this.hyperLinkEdit1.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hyperLinkEdit1.Properties.Appearance.ForeColor")));
            this.hyperLinkEdit1.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("hyperLinkEdit1.Properties.Appearance.GradientMode")));
            this.hyperLinkEdit1.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit1.Properties.Appearance.Image")));
            this.hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.hyperLinkEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("hyperLinkEdit1.Properties.AutoHeight")));
            this.hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.Caption = resources.GetString("hyperLinkEdit1.Properties.Caption");
            this.hyperLinkEdit1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("hyperLinkEdit1.Properties.Mask.AutoComplete")));
            this.hyperLinkEdit1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("hyperLinkEdit1.Properties.Mask.BeepOnError")));
            this.hyperLinkEdit1.Properties.Mask.EditMask = resources.GetString("hyperLinkEdit1.Properties.Mask.EditMask");
            this.hyperLinkEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("hyperLinkEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.hyperLinkEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("hyperLinkEdit1.Properties.Mask.MaskType")));
            this.hyperLinkEdit1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("hyperLinkEdit1.Properties.Mask.PlaceHolder")));
            this.hyperLinkEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("hyperLinkEdit1.Properties.Mask.SaveLiteral")));
            this.hyperLinkEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("hyperLinkEdit1.Properties.Mask.ShowPlaceHolders")));
            this.hyperLinkEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("hyperLinkEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.hyperLinkEdit1.Properties.NullValuePrompt = resources.GetString("hyperLinkEdit1.Properties.NullValuePrompt");
            this.hyperLinkEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("hyperLinkEdit1.Properties.NullValuePromptShowForEmptyValue")));
            this.hyperLinkEdit1.Properties.ReadOnly = true;
            this.hyperLinkEdit1.TabStop = false;
            this.hyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit1_OpenLink);
            // 
            // lineUserControl2
            //             
            resources.ApplyResources(this.lineUserControl2, "lineUserControl2");
            this.lineUserControl2.Name = "lineUserControl2";
            // 
            // formBottomPanel1
            //             
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonClose);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // AboutForm
            //             
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AboutForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AboutForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AboutForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.aboutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.linkLabel1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// All layout, texts and event wiring come from InitializeComponent; the placeholder texts
        /// stay unresolved until the Load event.
        /// </summary>
        public AboutForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Replacement is plain text search, so a caption without its placeholder is left
        /// unchanged.
        /// </summary>
        private void aboutForm_Load(object sender, EventArgs e)
        {
            // Centering happens here rather than through StartPosition, so the dialog lines up
            // with whichever window owns it.
            CenterToParent();

            // Only the title placeholder is resolved in the window caption; it gets no edition
            // name.
            this.Text = this.Text.Replace("{ApplicationTitle}", RuntimeBaseConfiguration.ApplicationTitle);
            // When there is no license manager, the format yields the title plus a trailing space,
            // for example "X " with title "X", and Trim reduces it to "X". Trim applies to the
            // whole label text after replacement.
            titleLabel.Text = titleLabel.Text.Replace("{ApplicationTitle}", string.Format("{0} {1}", RuntimeBaseConfiguration.ApplicationTitle, MainHost.Current.LicenseManager == null ? null : MainHost.Current.LicenseManager.CurrentVersion.Name)).Trim();
            label4.Text = label4.Text.Replace("{VersionNo}", MainHost.Current.ApplicationBuildVersion.ToString(3)).Replace("{BuildDate}", MainHost.Current.ApplicationBuildDate.ToString("g"));

            // Set after the text change, so the bold font applies to the final title.
            titleLabel.Font = SkinHelper.StandardFontBold;
        }

        private void linkLabel1_LinkClicked(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Marking the event handled keeps the editor from acting on its own link value, so
            // only the online command runs.
            e.Handled = true;
            // Passes the fixed command name About to the host.
            MainHost.Current.ExecuteOnlineCommand("About");
        }

        private void hyperLinkEdit1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            e.Handled = true;
            // Fixed list of image and icon credits, one per line with CRLF separators so each
            // entry sits on its own line in the text box.
            string text =
                "Yahoo! UI Library: YUI Compressor for .Net: © 2008-2011 Sam Porter\r\n" +
                "Listening music © Lena Marsh #11752101 / fotolia.de\r\n" +
                "Monotone legal concept © Northfield Studio #690093 / fotolia.de\r\n" +
                "compass on blueprint © ridgeview #723651 / fotolia.de\r\n" +
                "Business people in a business meeting away from the office © brightlane #25516088 / fotolia.de\r\n" +
                "Woman pushing trolley along supermarket aisle © Harbor Pictures #7432111 / fotolia.de\r\n" +
                "buffet © tomas vell #9971997 / fotolia.de\r\n" +
                "apple, flowers and measurement tape © Clara Dunmore #1215189 / fotolia.de\r\n" +
                "Gestaltungswerkzeuge © Greta Holm #7112317 / fotolia.de\r\n" +
                "Jara © Ines Farrow / photos.example\r\n" +
                "Some icons by Kenji Morita / icons.example\r\n" +
                "Protect Your House © Piotr Lasek #14387865 / fotolia.de\r\n" +
                "Werkstatt Auto Mechaniker 003 © Rolf Brenner #15988693 / fotolia.de\r\n" +
                "Vintage leather schoolbag, close-up, isolated © Dewline #3720051 / fotolia.de\r\n" +
                "Veterinay taking care of a dog © Tarn #18853822 / fotolia.de\r\n" +
                "kicking the ball © velmont #12821840 / fotolia.de\r\n" +
                "hilfe © lumenis #1657835 / fotolia.de\r\n" +
                "Reisen: Leuchtturm auf Sylt © KR Bildwerk #22787784 / fotolia.de\r\n" +
                "Information: Tastatur auf Zeitung © M.arcus #20039507 / fotolia.de\r\n" +
                "Textdesign: Newspapers © Paul Verhoef #6537152 / fotolia.de\r\n" +
                "Famr-Fresh Web Icons / www.fatcow.com/free-icons";
            // The using block disposes the text window as soon as the modal call returns; passing
            // this makes the About form its owner.
            using (TextBoxForm form = new TextBoxForm(text, hyperLinkEdit1.Text))
            {
                // Blocks until the text window closes; the About form stays open underneath.
                form.ShowDialog(this);
            }
        }

        private void myHyperLinkEdit1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Support text is gathered fresh from the running host on every click, so it reflects
            // the current state rather than the state when the dialog opened.
            e.Handled = true;
            // Collection runs synchronously on the UI thread before the window appears.
            SupportInformationCollector sic = new SupportInformationCollector(MainHost.Current);
            string text = sic.GetText();

            using (TextBoxForm form = new TextBoxForm(text, myHyperLinkEdit1.Text))
            {
                // Same modal pattern as the credits link, with the support text as content.
                form.ShowDialog(this);
            }
        }
    }
}
