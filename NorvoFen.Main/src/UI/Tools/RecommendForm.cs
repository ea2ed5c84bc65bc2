/*
 * Shows a dialog for sending a recommendation e-mail, with sender, receiver and message fields,
 * and sends it through a web service call run under a cancelable progress window. Every text edit
 * re-runs the UI update, which enables OK only when all receiver entries pass the e-mail check and
 * the message is not blank. Pressing OK sends the mail and keeps the dialog open unless sending
 * succeeds. The sender address is restored on load and saved on closing.
 */
namespace NorvoFen.Main.UI.Tools
{
    using Code.App;
    using Code.AppHost;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Text;
    using System.Windows.Forms;
    using Ralvenor.EnterpriseLibrary.Tools;
    using NorvoFen.Main.Properties;
    using NorvoFen.RuntimeBase;
    using NorvoFen.RuntimeBase.Sys;
    using NorvoFen.RuntimeGui.Progress;
    using SolsaRel.Skinning.CustomForm;
    using SolsaRel.Skinning.CustomButton;
    using SolsaRel.Skinning.CustomLabelEdit;
    using SolsaRel.Skinning.CustomTextEdit;
    using SolsaRel.Skinning.CustomMemoEdit;
    using SolsaRel.Skinning.CustomPanel;
    using SolsaRel.General.UIUpdating;
    using SolsaRel.General.Base;
    using Ralvenor.EnterpriseLibrary.Windows.Persistance;

    /// <summary>
    /// Diese Klasse stellt das Fenster zum Versenden einer eMail zur Verfuegung.
    /// </summary>
    public class RecommendForm : DevExpressXtraFormBase
    {
        private IContainer components;
        private MySimpleButton CmdOK;
        private MySimpleButton CmdCancel;
        private MyLabelControl label1;
        private MyTextEdit receiverEMailAddressesTextBox;
        private MyLabelControl label4;
        private MyTextEdit senderEMailAddressTextBox;
        private MyLabelControl label3;
        private MyLabelControl label2;
        private MyMemoEdit messageTextBox;
        private MyPanelControl panelControl1;
        private FormBottomPanel formBottomPanel1;

        /// <summary>
        /// Erstellt die Benutzerschnittstelle.
        /// </summary>
        public RecommendForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Nearly all layout, text, masks and fonts come from the form's resource file, so most
        /// visual changes belong there rather than in this method.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(RecommendForm));
            this.receiverEMailAddressesTextBox = new MyTextEdit();
            this.label4 = new MyLabelControl();
            this.senderEMailAddressTextBox = new MyTextEdit();
            this.label3 = new MyLabelControl();
            this.label2 = new MyLabelControl();
            this.messageTextBox = new MyMemoEdit();
            this.label1 = new MyLabelControl();
            this.CmdOK = new MySimpleButton();
            this.CmdCancel = new MySimpleButton();
            this.panelControl1 = new MyPanelControl();
            this.formBottomPanel1 = new FormBottomPanel();
            ((ISupportInitialize)this.receiverEMailAddressesTextBox.Properties).BeginInit();
            ((ISupportInitialize)this.senderEMailAddressTextBox.Properties).BeginInit();
            ((ISupportInitialize)this.messageTextBox.Properties).BeginInit();
            ((ISupportInitialize)this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();

            // receiverEMailAddressesTextBox
            resources.ApplyResources(this.receiverEMailAddressesTextBox, "receiverEMailAddressesTextBox");
            this.receiverEMailAddressesTextBox.Name = "receiverEMailAddressesTextBox";
            this.receiverEMailAddressesTextBox.Properties.AccessibleDescription = resources.GetString("receiverEMailAddressesTextBox.Properties.AccessibleDescription");
            this.receiverEMailAddressesTextBox.Properties.AccessibleName = resources.GetString("receiverEMailAddressesTextBox.Properties.AccessibleName");
            this.receiverEMailAddressesTextBox.Properties.Appearance.Font = (Font)resources.GetObject("receiverEMailAddressesTextBox.Properties.Appearance.Font");
            this.receiverEMailAddressesTextBox.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("receiverEMailAddressesTextBox.Properties.Appearance.GradientMode");
            this.receiverEMailAddressesTextBox.Properties.Appearance.Image = (Image)resources.GetObject("receiverEMailAddressesTextBox.Properties.Appearance.Image");
            this.receiverEMailAddressesTextBox.Properties.Appearance.Options.UseFont = true;
            this.receiverEMailAddressesTextBox.Properties.AutoHeight = (bool)resources.GetObject("receiverEMailAddressesTextBox.Properties.AutoHeight");
            this.receiverEMailAddressesTextBox.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("receiverEMailAddressesTextBox.Properties.Mask.AutoComplete");
            this.receiverEMailAddressesTextBox.Properties.Mask.BeepOnError = (bool)resources.GetObject("receiverEMailAddressesTextBox.Properties.Mask.BeepOnError");
            this.receiverEMailAddressesTextBox.Properties.Mask.EditMask = resources.GetString("receiverEMailAddressesTextBox.Properties.Mask.EditMask");
            this.receiverEMailAddressesTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("receiverEMailAddressesTextBox.Properties.Mask.IgnoreMaskBlank");
            this.receiverEMailAddressesTextBox.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("receiverEMailAddressesTextBox.Properties.Mask.MaskType");
            this.receiverEMailAddressesTextBox.Properties.Mask.PlaceHolder = (char)resources.GetObject("receiverEMailAddressesTextBox.Properties.Mask.PlaceHolder");
            this.receiverEMailAddressesTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("receiverEMailAddressesTextBox.Properties.Mask.SaveLiteral");
            this.receiverEMailAddressesTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("receiverEMailAddressesTextBox.Properties.Mask.ShowPlaceHolders");
            this.receiverEMailAddressesTextBox.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("receiverEMailAddressesTextBox.Properties.Mask.UseMaskAsDisplayFormat");
            this.receiverEMailAddressesTextBox.Properties.NullValuePrompt = resources.GetString("receiverEMailAddressesTextBox.Properties.NullValuePrompt");
            this.receiverEMailAddressesTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("receiverEMailAddressesTextBox.Properties.NullValuePromptShowForEmptyValue");
            this.receiverEMailAddressesTextBox.TextChanged += new EventHandler(this.receiverEMailAddressesTextBox_TextChanged);

            // label4
            resources.ApplyResources(this.label4, "label4");
            this.label4.Appearance.DisabledImage = (Image)resources.GetObject("label4.Appearance.DisabledImage");
            this.label4.Appearance.Font = (Font)resources.GetObject("label4.Appearance.Font");
            this.label4.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("label4.Appearance.GradientMode");
            this.label4.Appearance.HoverImage = (Image)resources.GetObject("label4.Appearance.HoverImage");
            this.label4.Appearance.Image = (Image)resources.GetObject("label4.Appearance.Image");
            this.label4.Appearance.PressedImage = (Image)resources.GetObject("label4.Appearance.PressedImage");
            this.label4.Name = "label4";

            // senderEMailAddressTextBox
            resources.ApplyResources(this.senderEMailAddressTextBox, "senderEMailAddressTextBox");
            this.senderEMailAddressTextBox.Name = "senderEMailAddressTextBox";
            this.senderEMailAddressTextBox.Properties.AccessibleDescription = resources.GetString("senderEMailAddressTextBox.Properties.AccessibleDescription");
            this.senderEMailAddressTextBox.Properties.AccessibleName = resources.GetString("senderEMailAddressTextBox.Properties.AccessibleName");
            this.senderEMailAddressTextBox.Properties.Appearance.Font = (Font)resources.GetObject("senderEMailAddressTextBox.Properties.Appearance.Font");
            this.senderEMailAddressTextBox.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("senderEMailAddressTextBox.Properties.Appearance.GradientMode");
            this.senderEMailAddressTextBox.Properties.Appearance.Image = (Image)resources.GetObject("senderEMailAddressTextBox.Properties.Appearance.Image");
            this.senderEMailAddressTextBox.Properties.Appearance.Options.UseFont = true;
            this.senderEMailAddressTextBox.Properties.AutoHeight = (bool)resources.GetObject("senderEMailAddressTextBox.Properties.AutoHeight");
            this.senderEMailAddressTextBox.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("senderEMailAddressTextBox.Properties.Mask.AutoComplete");
            this.senderEMailAddressTextBox.Properties.Mask.BeepOnError = (bool)resources.GetObject("senderEMailAddressTextBox.Properties.Mask.BeepOnError");
            this.senderEMailAddressTextBox.Properties.Mask.EditMask = resources.GetString("senderEMailAddressTextBox.Properties.Mask.EditMask");
            this.senderEMailAddressTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("senderEMailAddressTextBox.Properties.Mask.IgnoreMaskBlank");
            this.senderEMailAddressTextBox.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("senderEMailAddressTextBox.Properties.Mask.MaskType");
            this.senderEMailAddressTextBox.Properties.Mask.PlaceHolder = (char)resources.GetObject("senderEMailAddressTextBox.Properties.Mask.PlaceHolder");
            this.senderEMailAddressTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("senderEMailAddressTextBox.Properties.Mask.SaveLiteral");
            this.senderEMailAddressTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("senderEMailAddressTextBox.Properties.Mask.ShowPlaceHolders");
            this.senderEMailAddressTextBox.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("senderEMailAddressTextBox.Properties.Mask.UseMaskAsDisplayFormat");
            this.senderEMailAddressTextBox.Properties.NullValuePrompt = resources.GetString("senderEMailAddressTextBox.Properties.NullValuePrompt");
            this.senderEMailAddressTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("senderEMailAddressTextBox.Properties.NullValuePromptShowForEmptyValue");
            this.senderEMailAddressTextBox.TextChanged += new EventHandler(this.senderEMailAddressTextBox_TextChanged);

            // label3
            resources.ApplyResources(this.label3, "label3");
            this.label3.Appearance.DisabledImage = (Image)resources.GetObject("label3.Appearance.DisabledImage");
            this.label3.Appearance.Font = (Font)resources.GetObject("label3.Appearance.Font");
            this.label3.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("label3.Appearance.GradientMode");
            this.label3.Appearance.HoverImage = (Image)resources.GetObject("label3.Appearance.HoverImage");
            this.label3.Appearance.Image = (Image)resources.GetObject("label3.Appearance.Image");
            this.label3.Appearance.PressedImage = (Image)resources.GetObject("label3.Appearance.PressedImage");
            this.label3.Name = "label3";

            // label2
            resources.ApplyResources(this.label2, "label2");
            this.label2.Appearance.DisabledImage = (Image)resources.GetObject("label2.Appearance.DisabledImage");
            this.label2.Appearance.Font = (Font)resources.GetObject("label2.Appearance.Font");
            this.label2.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("label2.Appearance.GradientMode");
            this.label2.Appearance.HoverImage = (Image)resources.GetObject("label2.Appearance.HoverImage");
            this.label2.Appearance.Image = (Image)resources.GetObject("label2.Appearance.Image");
            this.label2.Appearance.PressedImage = (Image)resources.GetObject("label2.Appearance.PressedImage");
            this.label2.Name = "label2";

            // messageTextBox
            resources.ApplyResources(this.messageTextBox, "messageTextBox");
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.Properties.AcceptsTab = true;
            this.messageTextBox.Properties.AccessibleDescription = resources.GetString("messageTextBox.Properties.AccessibleDescription");
            this.messageTextBox.Properties.AccessibleName = resources.GetString("messageTextBox.Properties.AccessibleName");
            this.messageTextBox.Properties.Appearance.Font = (Font)resources.GetObject("messageTextBox.Properties.Appearance.Font");
            this.messageTextBox.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("messageTextBox.Properties.Appearance.GradientMode");
            this.messageTextBox.Properties.Appearance.Image = (Image)resources.GetObject("messageTextBox.Properties.Appearance.Image");
            this.messageTextBox.Properties.Appearance.Options.UseFont = true;
            this.messageTextBox.Properties.NullValuePrompt = resources.GetString("messageTextBox.Properties.NullValuePrompt");
            this.messageTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("messageTextBox.Properties.NullValuePromptShowForEmptyValue");
            this.messageTextBox.TextChanged += new EventHandler(this.messageTextBox_TextChanged);

            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.Appearance.DisabledImage = (Image)resources.GetObject("label1.Appearance.DisabledImage");
            this.label1.Appearance.Font = (Font)resources.GetObject("label1.Appearance.Font");
            this.label1.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("label1.Appearance.GradientMode");
            this.label1.Appearance.HoverImage = (Image)resources.GetObject("label1.Appearance.HoverImage");
            this.label1.Appearance.Image = (Image)resources.GetObject("label1.Appearance.Image");
            this.label1.Appearance.PressedImage = (Image)resources.GetObject("label1.Appearance.PressedImage");
            this.label1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.label1.Name = "label1";

            // CmdOK
            resources.ApplyResources(this.CmdOK, "CmdOK");
            this.CmdOK.Appearance.Font = (Font)resources.GetObject("CmdOK.Appearance.Font");
            this.CmdOK.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("CmdOK.Appearance.GradientMode");
            this.CmdOK.Appearance.Image = (Image)resources.GetObject("CmdOK.Appearance.Image");
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.DialogResult = DialogResult.OK;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Click += new EventHandler(this.CmdOK_Click);

            // CmdCancel
            resources.ApplyResources(this.CmdCancel, "CmdCancel");
            this.CmdCancel.Appearance.Font = (Font)resources.GetObject("CmdCancel.Appearance.Font");
            this.CmdCancel.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("CmdCancel.Appearance.GradientMode");
            this.CmdCancel.Appearance.Image = (Image)resources.GetObject("CmdCancel.Appearance.Image");
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.DialogResult = DialogResult.Cancel;
            this.CmdCancel.Name = "CmdCancel";

            // panelControl1
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = (Color)resources.GetObject("panelControl1.Appearance.BackColor");
            this.panelControl1.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("panelControl1.Appearance.GradientMode");
            this.panelControl1.Appearance.Image = (Image)resources.GetObject("panelControl1.Appearance.Image");
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.receiverEMailAddressesTextBox);
            this.panelControl1.Controls.Add(this.label4);
            this.panelControl1.Controls.Add(this.senderEMailAddressTextBox);
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.messageTextBox);
            this.panelControl1.Name = "panelControl1";

            // formBottomPanel1
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.MaximumSize = new Size(8192, 46);
            this.formBottomPanel1.MinimumSize = new Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";

            // RecommendForm
            this.AcceptButton = this.CmdOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = (Font)resources.GetObject("RecommendForm.Appearance.Font");
            this.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("RecommendForm.Appearance.GradientMode");
            this.Appearance.Image = (Image)resources.GetObject("RecommendForm.Appearance.Image");
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecommendForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.RecommendForm_FormClosing);
            this.Load += new EventHandler(this.RecommendForm_Load);
            this.Shown += new EventHandler(this.RecommendForm_Shown);
            ((ISupportInitialize)this.receiverEMailAddressesTextBox.Properties).EndInit();
            ((ISupportInitialize)this.senderEMailAddressTextBox.Properties).EndInit();
            ((ISupportInitialize)this.messageTextBox.Properties).EndInit();
            ((ISupportInitialize)this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Erledigt das Benutzerschnittstellen-Update.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips the update in the designer, while the application exits, or when the update
            // controller rejects this request.
            if (this.DesignMode)
            {
                return;
            }

            if (MainHost.Current.IsExiting)
            {
                return;
            }

            if (!this.UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);
            CmdOK.Enabled = (StringHelper.IsValidEMailAddress(receiverEMailAddressesTextBox.Text.Trim().Split(new char[] {',', ';'})) && !string.IsNullOrEmpty(messageTextBox.Text.Trim()));
        }

        /// <summary>
        /// Versendet die Empfehlungs-eMail mit den Eingaben aus den Controls.
        /// </summary>
        protected override void FillControlsToItem()
        {
            {
                base.FillControlsToItem();
                // CmdOK carries DialogResult.OK, which would close the form on click, so the
                // result is reset first and the dialog stays open unless sending succeeds.
                this.DialogResult = DialogResult.None;
                String senderAddress = this.senderEMailAddressTextBox.Text.Trim();
                // An empty or invalid sender is replaced by a fixed fallback address rather than
                // blocking the send.
                if (!StringHelper.IsValidEMailAddress(senderAddress))
                {
                    senderAddress = "info@mailer.example";
                }

                // Semicolons are accepted as separators, and the service receives the entries
                // rejoined with commas.
                String[] receiverAddresses = this.receiverEMailAddressesTextBox.Text.Trim().Split(new char[] {',', ';'});
                String subject = Resources.SR_RecommendForm_FillControlsToItem_NorvoFenDesktopCMS;
                String body = this.messageTextBox.Text.Trim();

                Boolean canceled = false;

                // The first delegate makes the web service call in the background. The second
                // handles completion and sets canceled, which is checked once the using statement
                // ends.
                using (new BackgroundWorkerLongProgressGui(MainHost.Current, (s, args) => WebServiceManager.Current.MiscHelperWS.SendRecommendationEMailMessage(senderAddress, String.Join(",", receiverAddresses), subject, body), (s, args) =>
                {
                    // Real errors are rethrown. A cancel exception or a cancelled run only marks
                    // the send as canceled.
                    if (args.Error != null && !ExceptionHelper.IsCancelOperationException(args.Error))
                    {
                        throw args.Error;
                    }

                    if (args.Error != null || args.Cancelled)
                    {
                        canceled = true;
                    }
                }, Resources.SR_RecommendForm_FillControlsToItem_MessageIsBeingSent, ProgressCancellationMode.Cancelable))
                {
                }

                // On cancel no success message appears and the dialog stays open for another try.
                if (canceled)
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // The dialog closes with OK only after the user confirms this success message.
            MainHost.Current.MessageBoxShow(this, Resources.SR_RecommendForm_FillControlsToItem_YourMessageWasSentSuccessfully, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            this.DialogResult = DialogResult.OK;
        }

        private void RecommendForm_Load(object sender, EventArgs e)
        {
            this.CenterToParent();
            // Restores the sender address saved in RecommendForm_FormClosing, before the controls
            // are filled and the OK state is first computed.
            PersistanceHelper.RestoreState(this.senderEMailAddressTextBox);
            this.InitiallyFillLists();
            this.FillItemToControls();
            this.PerformUpdateUI();
        }

        private void RecommendForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the sender on every close, including Cancel, so the next dialog starts with
            // it.
            PersistanceHelper.SaveState(this.senderEMailAddressTextBox);
        }

        /// <summary>
        /// Each of the three text fields re-runs the update on change, which keeps the OK button's
        /// enabled state current.
        /// </summary>
        private void senderEMailAddressTextBox_TextChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void receiverEMailAddressesTextBox_TextChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void messageTextBox_TextChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // The click handler only starts sending; closing is driven by the DialogResult set in
            // FillControlsToItem.
            this.FillControlsToItem();
        }

        private void RecommendForm_Shown(object sender, EventArgs e)
        {
            // Focus goes to the receivers once the form is visible, since the sender is usually
            // restored already.
            this.receiverEMailAddressesTextBox.Focus();
        }
    }
}
