/*
 * Builds and drives the manual licence activation page of a skinned wizard. InitializeComponent
 * lays out a read-only installation ID box with one copy button, a mail link, an upper-case code
 * box, and a status icon with a label, all at fixed pixel positions. A value change in either text
 * box calls PerformUpdateUI(null), which then passes through DoUpdateUI and its checks.
 * UpdateManualActivationPage sets the icon and label from a LicenseManager and from the code box.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using SkinningConfiguration = NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using EltaTor.WinForms.Common;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;

namespace NorvoFen.Main.Tools.Licensing
{
    /// <summary>
    /// Wizard page for manual activation: shows the installation ID with a copy button, opens a
    /// pre-filled support mail, and shows whether the typed activation code is valid.
    /// </summary>
    public class LicensingSkinnedWizardManualActivationContentControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// All child controls are created in InitializeComponent, so every control field is null
        /// until this call returns.
        /// </summary>
        public LicensingSkinnedWizardManualActivationContentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Surrounding blanks are trimmed. The editor already forces upper case as the user types.
        /// </summary>
        public string ActivationCode
        {
            get
            {
                return textEditActivationCode.Text.Trim();
            }
        }

        /// <summary>
        /// Write-only; it fills the shown box, which is what the copy button copies. The mail link
        /// does not read this box and takes the ID from LicenseManager.Instance instead.
        /// </summary>
        public string TextEditInstallationIDValue
        {
            set
            {
                textEditInstallationID.Text = value;
            }
        }

        /// <summary>
        /// Skips updates in the designer and while the host is exiting. The controller then decides
        /// whether this request is processed at all before the base update runs.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
                return;
            if (MainHost.Instance.IsExiting)
                return;
            if (!this.UuiController.ShouldProcess(information))
                return;
            base.DoUpdateUI(information);
        }

        public void Init()
        {

        }

        private void setOKImage()
        {
            MyDialogElementAppearanceInfos di = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;
            // Index 0 is "check" and index 1 is "stop", in the order they are added in
            // InitializeComponent. Reordering those Add calls swaps the icons.
            pictureBoxCodeValid.SvgImage = imageCollection[0];
            pictureBoxCodeValid.ImageForeColor = LicensingSkinnedWizardWelcomeContentControl.OkColor;
            // The background is read from the current skin on every call, so a skin change is
            // picked up the next time the status is shown.
            pictureBoxCodeValid.BackColor = di.DialogBackgroundColor;
            pictureBoxCodeValid.Visible = true;
        }

        /// <summary>
        /// Same steps as setOKImage, but with index 1, the stop glyph, and the error colour from
        /// the welcome page.
        /// </summary>
        private void setErrorImage()
        {
            MyDialogElementAppearanceInfos di = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;
            pictureBoxCodeValid.SvgImage = imageCollection[1];
            pictureBoxCodeValid.ImageForeColor = LicensingSkinnedWizardWelcomeContentControl.ErrorColor;
            pictureBoxCodeValid.BackColor = di.DialogBackgroundColor;
            pictureBoxCodeValid.Visible = true;
        }

        /// <summary>
        /// Only hides the icon; its glyph and colours stay as last set, and setOKImage or
        /// setErrorImage overwrites all of them before showing it again.
        /// </summary>
        private void setNoImage()
        {
            pictureBoxCodeValid.Visible = false;
        }

        /// <summary>
        /// Example: with IsLicenseKeyActivated false, a code box holding three blanks hides the
        /// icon and clears the label, while "AB12" shows the stop icon and the invalid text; with
        /// it true, any box content shows the check icon and the valid text.
        /// </summary>
        internal void UpdateManualActivationPage(LicenseManager lm)
        {
            // Validity comes only from the licence manager's activation state. The typed text
            // decides only between no status (empty or whitespace) and the invalid status.
            if (lm.IsLicenseKeyActivated)
            {
                setOKImage();
                lblActivationCodeStatus.Text = Resources.ActivationCodeValid;
            }
            else
            {
                // Checks the raw Text rather than ActivationCode; IsNullOrWhiteSpace already
                // treats blank-only input as empty, so trimming would not change the result.
                if (string.IsNullOrWhiteSpace(textEditActivationCode.Text))
                {
                    setNoImage();
                    lblActivationCodeStatus.Text = null;
                }
                else
                {
                    setErrorImage();
                    lblActivationCodeStatus.Text = Resources.ActivationCodeInvalid;
                }

            }
        }

        private void linkSendMail_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marks the link as handled so the control does not open its own display text; this
            // handler builds the mailto address itself.
            e.Handled = true;
            // Only blanks in the subject and body are escaped. The installation ID is appended
            // after an encoded space, so it ends the mail body.
            string link = "mailto:support@vendor.example?subject=" +
                ProducerUrlHelper.EscapeBlanks(RuntimeBaseConfiguration.ReplaceApplicationTitle(Resources.ActivationRequestSubject)) +
                "&body=" + ProducerUrlHelper.EscapeBlanks(RuntimeBaseConfiguration.ReplaceApplicationTitle(Resources.ActivationRequestBody)) +
                "%20" + LicenseManager.Instance.CurrentInstallationID;
            // The ID in the address comes from LicenseManager.Instance, not from the ID box, so
            // the mail carries the manager's current ID even if the box was set to something else.
            Process.Start(link);
            // Moves focus to the code box so the user can paste the code they receive.
            this.textEditActivationCode.Focus();
        }

        private void textEditInstallationId_Enter(object sender, EventArgs e)
        {
            this.textEditActivationCode.SelectAll();
        }

        private void textEditInstallationID_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the first editor button, the copy glyph, is handled.
            if (e.Button.Index != 0)
                return;

            // The using block restores the cursor when it ends, also if SetText throws. The text
            // is trimmed, so blanks around the shown ID are not copied.
            using (WaitCursor waitCursor = new WaitCursor(this, WaitCursorOption.ShortSleep))
            {
                System.Windows.Forms.Clipboard.SetText(this.textEditInstallationID.Text.Trim());
            }
        }

        /// <summary>
        /// Despite its name, InitializeComponent attaches this handler to the code box's
        /// EditValueChanged event, not to TextChanged.
        /// </summary>
        private void textEditActivationCode_TextChanged(object sender, EventArgs e)
        {
            // Each edit asks for a full UI refresh with no extra information.
            PerformUpdateUI(null);
        }

        /// <summary>
        /// A change of the ID box's edit value requests the same full refresh as an edit of the
        /// code box.
        /// </summary>
        private void textEditInstallationID_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// components owns imageCollection, so disposing it frees the status glyphs; the child
        /// controls in Controls are disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit and SuspendLayout calls are paired with EndInit, ResumeLayout and
        /// PerformLayout at the end, so the property changes apply as one batch. With AutoScaleMode
        /// None, the fixed locations and sizes are not scaled. The status label placeholder and the
        /// design-time glyph stay visible until UpdateManualActivationPage replaces or hides them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LicensingSkinnedWizardManualActivationContentControl));
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            this.textEditInstallationID = new MyButtonEdit();
            this.linkSendMail = new MyHyperLinkEdit();
            this.lblActivationCodeStatus = new MyLabelControl();
            this.textEditActivationCode = new MyTextEdit();
            this.labelControl1 = new MyLabelControl();
            this.labelControl7 = new MyLabelControl();
            this.labelControl9 = new MyLabelControl();
            this.labelControl10 = new MyLabelControl();
            this.imageCollection = new SvgImageCollection(this.components);
            this.pictureBoxCodeValid = new MySimpleSvgPictureControl();
            ((ISupportInitialize)(this.textEditInstallationID)).BeginInit();
            ((ISupportInitialize)(this.textEditInstallationID.Properties)).BeginInit();
            ((ISupportInitialize)(this.linkSendMail.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditActivationCode)).BeginInit();
            ((ISupportInitialize)(this.textEditActivationCode.Properties)).BeginInit();
            ((ISupportInitialize)(this.imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditInstallationID
            // 
            this.textEditInstallationID.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textEditInstallationID.CueText = null;
            this.textEditInstallationID.Location = new Point(116, 76);
            this.textEditInstallationID.Name = "textEditInstallationID";
            this.textEditInstallationID.Properties.AllowGlyphSkinning = DefaultBoolean.True;
            this.textEditInstallationID.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.textEditInstallationID.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.textEditInstallationID.Properties.Appearance.Options.UseFont = true;
            this.textEditInstallationID.Properties.Appearance.Options.UseForeColor = true;
            this.textEditInstallationID.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.textEditInstallationID.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEditInstallationID.Properties.AutoHeight = false;
            editorButtonImageOptions1.SvgImage = (SvgImage)resources.GetObject("editorButtonImageOptions2.SvgImage");
            serializableAppearanceObject1.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject2.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            serializableAppearanceObject3.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject3.Options.UseForeColor = true;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            serializableAppearanceObject4.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject4.Options.UseForeColor = true;
            serializableAppearanceObject4.Options.UseTextOptions = true;
            this.textEditInstallationID.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Kopieren", null, null, ToolTipAnchor.Default)});
            this.textEditInstallationID.Properties.ContextImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.textEditInstallationID.Properties.NullValuePrompt = null;
            this.textEditInstallationID.Properties.ReadOnly = true;
            this.textEditInstallationID.Size = new Size(310, 30);
            this.textEditInstallationID.TabIndex = 31;
            this.textEditInstallationID.ButtonClick += new ButtonPressedEventHandler(this.textEditInstallationID_ButtonClick);
            this.textEditInstallationID.EditValueChanged += new EventHandler(this.textEditInstallationID_EditValueChanged);
            this.textEditInstallationID.Enter += new EventHandler(this.textEditInstallationId_Enter);
            // 
            // linkSendMail
            // 
            this.linkSendMail.AllowAutoWidth = true;
            this.linkSendMail.CausesValidation = false;
            this.linkSendMail.EditValue = "Jetzt E-Mail senden!";
            this.linkSendMail.HoverColor = Color.Empty;
            this.linkSendMail.Location = new Point(116, 108);
            this.linkSendMail.Name = "linkSendMail";
            this.linkSendMail.Properties.AllowFocused = false;
            this.linkSendMail.Properties.Appearance.BackColor = Color.Transparent;
            this.linkSendMail.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.linkSendMail.Properties.Appearance.ForeColor = Color.FromArgb(0, 98, 163);
            this.linkSendMail.Properties.Appearance.Options.UseBackColor = true;
            this.linkSendMail.Properties.Appearance.Options.UseFont = true;
            this.linkSendMail.Properties.Appearance.Options.UseForeColor = true;
            this.linkSendMail.Properties.BorderStyle = BorderStyles.NoBorder;
            this.linkSendMail.Properties.ReadOnly = true;
            this.linkSendMail.Size = new Size(182, 24);
            this.linkSendMail.TabIndex = 38;
            this.linkSendMail.OpenLink += new OpenLinkEventHandler(this.linkSendMail_OpenLink);
            // 
            // lblActivationCodeStatus
            // 
            this.lblActivationCodeStatus.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblActivationCodeStatus.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.lblActivationCodeStatus.Appearance.Options.UseFont = true;
            this.lblActivationCodeStatus.Appearance.Options.UseForeColor = true;
            this.lblActivationCodeStatus.IsGrayed = true;
            this.lblActivationCodeStatus.Location = new Point(116, 214);
            this.lblActivationCodeStatus.Name = "lblActivationCodeStatus";
            this.lblActivationCodeStatus.Size = new Size(156, 19);
            this.lblActivationCodeStatus.TabIndex = 36;
            this.lblActivationCodeStatus.Text = "<Code validation status>";
            // 
            // textEditActivationCode
            // 
            this.textEditActivationCode.CueText = null;
            this.textEditActivationCode.Location = new Point(116, 181);
            this.textEditActivationCode.Name = "textEditActivationCode";
            this.textEditActivationCode.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.textEditActivationCode.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.textEditActivationCode.Properties.Appearance.Options.UseFont = true;
            this.textEditActivationCode.Properties.Appearance.Options.UseForeColor = true;
            this.textEditActivationCode.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.textEditActivationCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEditActivationCode.Properties.AutoHeight = false;
            this.textEditActivationCode.Properties.CharacterCasing = CharacterCasing.Upper;
            this.textEditActivationCode.Properties.NullValuePrompt = null;
            this.textEditActivationCode.Size = new Size(116, 30);
            this.textEditActivationCode.TabIndex = 35;
            this.textEditActivationCode.EditValueChanged += new EventHandler(this.textEditActivationCode_TextChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.labelControl1.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl1.IsGrayed = false;
            this.labelControl1.Location = new Point(0, 144);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(426, 20);
            this.labelControl1.TabIndex = 34;
            this.labelControl1.Text = "Geben Sie hier den von uns erhaltenen Code ein.";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelControl7.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            this.labelControl7.IsGrayed = false;
            this.labelControl7.Location = new Point(0, 186);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(108, 19);
            this.labelControl7.TabIndex = 33;
            this.labelControl7.Text = "Aktivierungscode:";
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelControl9.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelControl9.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseForeColor = true;
            this.labelControl9.Appearance.Options.UseTextOptions = true;
            this.labelControl9.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.labelControl9.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.labelControl9.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl9.IsGrayed = false;
            this.labelControl9.Location = new Point(0, 3);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new Size(426, 38);
            this.labelControl9.TabIndex = 32;
            this.labelControl9.Text = "Senden Sie uns eine E-Mail mit folgender ID und Sie erhalten Ihren Aktivierungscode.";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelControl10.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Appearance.Options.UseForeColor = true;
            this.labelControl10.IsGrayed = false;
            this.labelControl10.Location = new Point(0, 81);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new Size(96, 19);
            this.labelControl10.TabIndex = 30;
            this.labelControl10.Text = "Installations-ID:";
            // 
            // imageCollection
            // 
            this.imageCollection.Add("check", (SvgImage)resources.GetObject("imageCollection.check"));
            this.imageCollection.Add("stop", (SvgImage)resources.GetObject("imageCollection.stop"));
            // 
            // pictureBoxCodeValid
            // 
            this.pictureBoxCodeValid.ColorMode = MySimpleSvgPictureColorMode.Default;
            this.pictureBoxCodeValid.Cursor = Cursors.Default;
            this.pictureBoxCodeValid.DrawImageSize = new Size(24, 24);
            this.pictureBoxCodeValid.ImageBackColor = Color.FromArgb(250, 250, 250);
            this.pictureBoxCodeValid.ImageForeColor = Color.FromArgb(106, 106, 106);
            this.pictureBoxCodeValid.Location = new Point(235, 184);
            this.pictureBoxCodeValid.Name = "pictureBoxCodeValid";
            this.pictureBoxCodeValid.Size = new Size(24, 24);
            this.pictureBoxCodeValid.SvgImage = (SvgImage)resources.GetObject("pictureBoxCodeValid.SvgImage");
            this.pictureBoxCodeValid.TabIndex = 39;
            this.pictureBoxCodeValid.Text = "mySimpleSvgPictureControl1";
            // 
            // LicensingSkinnedWizardManualActivationContentControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pictureBoxCodeValid);
            this.Controls.Add(this.textEditInstallationID);
            this.Controls.Add(this.linkSendMail);
            this.Controls.Add(this.lblActivationCodeStatus);
            this.Controls.Add(this.textEditActivationCode);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl10);
            this.Name = "LicensingSkinnedWizardManualActivationContentControl";
            this.Size = new Size(426, 249);
            ((ISupportInitialize)(this.textEditInstallationID.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditInstallationID)).EndInit();
            ((ISupportInitialize)(this.linkSendMail.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditActivationCode.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditActivationCode)).EndInit();
            ((ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MyButtonEdit textEditInstallationID;
        private MyHyperLinkEdit linkSendMail;
        private MyLabelControl lblActivationCodeStatus;
        private MyTextEdit textEditActivationCode;
        private MyLabelControl labelControl1;
        private MyLabelControl labelControl7;
        private MyLabelControl labelControl9;
        private MyLabelControl labelControl10;
        /// <summary>
        /// Created with components as its container; the status glyphs are read from it by index,
        /// not by their names.
        /// </summary>
        private SvgImageCollection imageCollection;
        private MySimpleSvgPictureControl pictureBoxCodeValid;
        /// <summary>
        /// Holds the non-control components such as imageCollection and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
    }
}
