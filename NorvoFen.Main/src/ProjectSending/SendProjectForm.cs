/*
 * Shows a fixed dialog that sends the current project together with the sender's e-mail address
 * and non-blank remarks, and lets the sender pick another receiver or leave assets out through a
 * drop-down. The receiver choice and the asset flag are read on demand from the control that
 * InitiallyFillLists places in the popup container, so the UI state and the send request always
 * agree. Every edit, key press and popup event routes through PerformUpdateUI, which re-evaluates
 * when the send button is enabled. Sending runs ProjectSendingController.Send on a progress worker
 * with cancel support, then either confirms and closes or shows the error with a details view. The
 * sender address is persisted across sessions when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.Tools.Text;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.InDialog;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.ProjectSending;

public class SendProjectForm: DevExpressXtraFormBase
   
{
   /// <summary>
   /// Optional context set by Initialize and forwarded unchanged in ProjectSendInformation; both
   /// stay null if Initialize is never called.
   /// </summary>
   private Exception _exception;
   private WebProjectUpgradePerformResult _upgradePerformResult;
   private bool _allowReceiverChange;
   /// <summary>
   /// Vertical gap between the receiver button's bottom and the remarks box's bottom, captured from
   /// the designer layout. With the designer values it is 200 - 167 = 33.
   /// </summary>
   private readonly int _initialDelta;
   /// <summary>
   /// Designer caption of the receiver button, restored by updateReceiverLabel whenever no receiver
   /// address is entered.
   /// </summary>
   private readonly string _initialCaption;
   private MySimpleButton buttonOK;
   private MySimpleButton buttonCancel;
   private MyPanelControl panelControl1;
   private FormBottomPanel formBottomPanel1;
   private MyMemoEdit additionalRemarksTextBox;
   private MyTextEdit emailAddressTextBox;
   private MyBarManager barManager;
   private BarDockControl barDockControlTop;
   private BarDockControl barDockControlBottom;
   private BarDockControl barDockControlLeft;
   private BarDockControl barDockControlRight;
   private BarButtonItem buttonDelete2;
   private BarSubItem buttonView;
   private BarButtonItem buttonProperties;
   private BarCheckItem buttonShowDetails;
   private MyPopupControlContainer previewImagesDropDownContainer;
   private MyInDialogDropDownButton buttonChangeReceiver;
   private FormTopHorizontalLine formTopHorizontalLine;
   private IContainer components = null;
   
   public SendProjectForm()
   {
      // The caption and the gap below are measured right after the designer layout, before
      // anything resizes the remarks box, because showHideControls relies on them.
      InitializeComponent();
      
      if (!DesignModeHelper.IsDesignMode)
      {
         _allowReceiverChange = true;
         _initialCaption = buttonChangeReceiver.Text;
         _initialDelta = buttonChangeReceiver.Bottom - additionalRemarksTextBox.Bottom;
         // Hides the receiver button by default; callers must set AllowReceiverChange to true to
         // offer it.
         AllowReceiverChange = false;
      }
   }

   /// <summary>
   /// Setting this resizes the remarks box immediately, so it can be changed before or after the
   /// form is shown.
   /// </summary>
   public bool AllowReceiverChange
   {
      get => _allowReceiverChange;
      set
      {
         _allowReceiverChange = value;
         showHideControls();
      }
   }
   
   public bool IsFromManualAction { get; set; }

   /// <summary>
   /// Uses the receiver button's bottom edge as a fixed reference, which keeps its bounds even
   /// while hidden. With the designer layout, the hidden case gives a height of 200 - 53 = 147, so
   /// the remarks fill the button's space. The shown case gives 200 - 33 - 53 = 114, the original
   /// height.
   /// </summary>
   private void showHideControls()
   {
      if (_allowReceiverChange)
      {
         additionalRemarksTextBox.Height = buttonChangeReceiver.Bottom - _initialDelta - additionalRemarksTextBox.Top;
         buttonChangeReceiver.Visible = true;
      }
      else
      {
         additionalRemarksTextBox.Height = buttonChangeReceiver.Bottom - additionalRemarksTextBox.Top;
         buttonChangeReceiver.Visible = false;
      }
   }

   /// <summary>
   /// Becomes true only after Send returned and the confirmation was shown; stays false on
   /// cancel-close, failure or a normal close.
   /// </summary>
   public bool Success { get; private set; }

   public override void DoUpdateUI(UpdateUIInformation information)
   {
      if (UuiController.ShouldProcess(information))
      {
         base.DoUpdateUI(information);
         // Send is allowed only with a valid trimmed sender address, a receiver that is empty or
         // valid, and remarks containing more than whitespace.
         buttonOK.Enabled = emailAddressTextBox.Text.Trim().IsValidEMailAddress() &&
                            (string.IsNullOrEmpty(receiverEMail) || receiverEMail.IsValidEMailAddress()) &&
                            !string.IsNullOrWhiteSpace(additionalRemarksTextBox.Text);
      }
   }

   /// <summary>
   /// Null until InitiallyFillLists has added the receiver control, which is the only child the
   /// container ever gets here.
   /// </summary>
   private string receiverEMail => previewImagesDropDownContainer.Controls.Count <= 0
                                      ? null
                                      : ((SendProjectChangeReceiverControl) previewImagesDropDownContainer.Controls[0]).EMailAddress;
   
   /// <summary>
   /// Defaults to true when the receiver control is not present yet.
   /// </summary>
   private bool includeAssets => previewImagesDropDownContainer.Controls.Count <= 0 || ((SendProjectChangeReceiverControl) previewImagesDropDownContainer.Controls[0]).IncludeAssets;
   
   protected override void InitiallyFillLists()
   {
      base.InitiallyFillLists();
      
      // The popup takes the control's own size before it is docked to fill, so the drop-down opens
      // at that size.
      SendProjectChangeReceiverControl changeReceiverControl = new SendProjectChangeReceiverControl {Dock = DockStyle.Fill};
      previewImagesDropDownContainer.Size = changeReceiverControl.Size;
      previewImagesDropDownContainer.Controls.Add(changeReceiverControl);
   }

   private void SendProjectForm_Load(object sender, EventArgs e)
   {
      CenterToParent();
      InitiallyFillLists();

      // Restores the address stored under the same key that FormClosing writes; PerformUpdateUI
      // then sets the initial send-button state.
      emailAddressTextBox.Text = PersistanceHelper.RestoreValue("ReportIssueForm.emailAddressTextBox.Text") as string;
      PerformUpdateUI(null);
   }

   private void SendProjectForm_FormClosing(object sender, FormClosingEventArgs e)
   {
      // Runs on every close, whether sent or cancelled, so the last typed address is always kept.
      PersistanceHelper.SaveValue("ReportIssueForm.emailAddressTextBox.Text", emailAddressTextBox.Text.Trim());
   }

   /// <summary>
   /// Must be called before the user presses send for the values to reach ProjectSendInformation.
   /// </summary>
   public void Initialize(Exception exception, WebProjectUpgradePerformResult upgradePerformResult)
   {
      _exception = exception;
      _upgradePerformResult = upgradePerformResult;
   }

   private void buttonOK_Click(object sender, EventArgs e)
   {
      try
      {
         using (new WaitCursor(this))
         {
                             // All control values are read here on the UI thread, so the worker
                             // lambda touches only the prepared info object.
                             var senderMail = emailAddressTextBox.Text.Trim();
                             var remarks = additionalRemarksTextBox.Text.Trim();

                             bool success = false;
                             var info = new ProjectSendInformation
                                        {
                                           SenderEMail = senderMail,
                                           ReceiverEMail = receiverEMail,
                                           AdditionalRemarks = remarks,
                                           IsFromManualAction = IsFromManualAction,
                                           Exception = _exception,
                                           UpgradePerformResult = _upgradePerformResult,
                                           IncludeAssets = includeAssets
                                        };

                             var bw = new BackgroundWorkerLongProgressGuiParameters
                                      {
                                         Worker = (sender1, _) =>
                                                  {
                                                     // The callbacks let the controller post status text,
                                                     // toggle the cancel button and poll for a pending
                                                     // cancellation, all through this worker.
                                                     BackgroundWorkerLongProgress bw = (BackgroundWorkerLongProgress)sender1;

                                                     info.GuiNotifyLog = new ProjectSendingGuiNotifyInteractions
                                                                         {
                                                                            GuiNotifyLog = text => bw.ReportProgress(0, text),
                                                                            EnableCancelButton = enable =>
                                                                                                 {
                                                                                                    if (enable)
                                                                                                       bw.EnableCancelButton();
                                                                                                    else
                                                                                                       bw.DisableCancelButton();
                                                                                                 },
                                                                            CheckCancel = () => bw.CancellationPending
                                                                         };
                                                     ProjectSendingController.Send(info);
                                                     // Reached only if Send returns without throwing, so
                                                     // success marks a completed send.
                                                     success = true;
                                                  }
                                      };

                             bw.ProgressChanged = (sender1,
                                                           e1) =>
                                                  {
                                                     string text = e1.UserState as string;
                                                     // Null or empty status texts are ignored, so the
                                                     // previous progress text stays visible.
                                                     if (!string.IsNullOrEmpty(text))
                                                     {
                                                        var longBw = (BackgroundWorkerLongProgress)sender1;
                                                        longBw.SetProgressText(text);
                                                     }
                                                  };
                             bw.Text = "Bereite Senden vor…";
                             bw.CancellationMode = ProgressCancellationMode.CancelWithConfirmation;
                             bw.OwnerForm = this;
                             // The empty block is deliberate: the code after it reads success, so
                             // it relies on the worker having finished by the time the progress
                             // GUI is disposed.
                             using (new BackgroundWorkerLongProgressGui(bw))
                             {
                             }

                             if (success)
                             {
                                MainHost.Instance.MessageBoxShow(this,
                                                                 NorvoFen.Main.Properties.Resources.SendProjectForm_Success,
                                                                 RuntimeBaseConfiguration.ApplicationTitle,
                                                                 MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Asterisk);
                                Success = true;
                             }
                             // The form closes whether or not success was reached; only an
                             // exception leaves it open.
                             Close();
         }
      }
      catch (Exception ex)
      {
         // The form stays open after an error, so the user can retry without retyping.
         ExplicitelyHandleCatchedException(ex);
      }
   }

   /// <summary>
   /// Logs the exception as a warning and shows its message after CheckUnwindAutomatially. A
   /// Details drop-down action opens the full trace text in a modal TextBoxForm owned by this form.
   /// </summary>
   private void ExplicitelyHandleCatchedException(Exception exception)
   {
      LogCentral.Current.Warn(exception);
      
      var app = MainHost.Instance;

      var m = new MyMessageBoxInformation();
      m.Owner = this;
      m.Text = exception.CheckUnwindAutomatially().Message;
      m.Caption = RuntimeBaseConfiguration.ApplicationTitle;
      m.Buttons = MessageBoxButtons.OK;
      m.Icon = MessageBoxIcon.Error;
      m.DropDownActions = [new MyMessageBoxInformation.DropDownAction {Name = "Details", Click = a =>
                                                                                                {
                                                                                                   using (var f = new TextBoxForm(Logger.MakeTraceMessage(exception),
                                                                                                                                  Properties.Resources.SR_ErrorMessage, 80, null))
                                                                                                   {
                                                                                                      f.Initialize(true);
                                                                                                      f.ShowDialog(this);
                                                                                                   }
                                                                                                }}];
         
      app.MessageBoxShow(m);
   }

   private void emailAddressTextBox_EditValueChanged(object sender, EventArgs e)
   {
      PerformUpdateUI(null);
   }
   
   private void additionalRemarksTextBox_KeyDown(object sender, KeyEventArgs e)
   {
      // Refreshes the enabled state first, so the Ctrl+Enter check below sees the current rule.
      PerformUpdateUI(null);
      
      if (e.KeyCode == Keys.Return)
      {
         // Plain Enter stays in the memo as a line break; only Ctrl+Enter sends, and only when
         // sending is allowed.
         if (e.Control && buttonOK.Enabled)
         {
            buttonOK.PerformClick();
         }
      }
   }

   /// <summary>
   /// Chooses the caption from three cases: an empty receiver shows the designer caption, a valid
   /// one shows the address, and anything else shows the invalid-receiver text. It then
   /// re-evaluates the send button, since the receiver takes part in that rule.
   /// </summary>
   private void updateReceiverLabel()
   {
      var r = receiverEMail;
      if (string.IsNullOrEmpty(r))
      {
         buttonChangeReceiver.Text = _initialCaption;
      }
      else if (r.IsValidEMailAddress())
      {
         buttonChangeReceiver.Text = "Empfänger: " + r;
      }
      else
      {
         buttonChangeReceiver.Text = "Ungültiger Empfänger";
      }
      PerformUpdateUI(null);
   }

   /// <summary>
   /// Both opening and closing the popup refresh the caption, so edits made inside the drop-down
   /// show once it closes.
   /// </summary>
   private void previewImagesDropDownContainer_CloseUp(object sender, EventArgs e)
   {
      updateReceiverLabel();
   }

   private void previewImagesDropDownContainer_Popup(object sender, EventArgs e)
   {
      updateReceiverLabel();
   }

   private void additionalRemarksTextBox_EditValueChanged(object sender, EventArgs e)
   {
      PerformUpdateUI(null);
   }

   protected override void Dispose(bool disposing)
   {
      if (disposing && components != null)
      {
         components.Dispose();
      }
      base.Dispose(disposing);
   }

   /// <summary>
   /// The popup container is created hidden and is shown only as the drop-down of the receiver
   /// button, with the bar manager serving as its manager.
   /// </summary>
   private void InitializeComponent()
   {
      components = new System.ComponentModel.Container();
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(SendProjectForm));
      buttonOK = new MySimpleButton();
      buttonCancel = new MySimpleButton();
      panelControl1 = new MyPanelControl();
      previewImagesDropDownContainer = new MyPopupControlContainer();
      barManager = new MyBarManager(components);
      barDockControlTop = new BarDockControl();
      barDockControlBottom = new BarDockControl();
      barDockControlLeft = new BarDockControl();
      barDockControlRight = new BarDockControl();
      buttonDelete2 = new BarButtonItem();
      buttonView = new BarSubItem();
      buttonProperties = new BarButtonItem();
      buttonShowDetails = new BarCheckItem();
      buttonChangeReceiver = new MyInDialogDropDownButton();
      additionalRemarksTextBox = new MyMemoEdit();
      emailAddressTextBox = new MyTextEdit();
      formBottomPanel1 = new FormBottomPanel();
      formTopHorizontalLine = new FormTopHorizontalLine();
      ((ISupportInitialize)panelControl1).BeginInit();
      panelControl1.SuspendLayout();
      ((ISupportInitialize)previewImagesDropDownContainer).BeginInit();
      ((ISupportInitialize)barManager).BeginInit();
      ((ISupportInitialize)additionalRemarksTextBox.Properties).BeginInit();
      ((ISupportInitialize)emailAddressTextBox).BeginInit();
      ((ISupportInitialize)emailAddressTextBox.Properties).BeginInit();
      formBottomPanel1.SuspendLayout();
      SuspendLayout();
      // 
      // buttonOK
      // 
      buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
      buttonOK.Appearance.Options.UseFont = true;
      buttonOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
      buttonOK.InternalCaptionOffset = new Point(0, 0);
      buttonOK.InternalImageOffset = new Point(0, 0);
      buttonOK.Location = new Point(111, 9);
      buttonOK.Name = "buttonOK";
      buttonOK.Size = new Size(93, 26);
      buttonOK.TabIndex = 0;
      buttonOK.Text = "SENDEN";
      buttonOK.WantDrawFocusRectangle = true;
      buttonOK.Click += buttonOK_Click;
      // 
      // buttonCancel
      // 
      buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
      buttonCancel.Appearance.Options.UseFont = true;
      buttonCancel.DialogResult = DialogResult.Cancel;
      buttonCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
      buttonCancel.InternalCaptionOffset = new Point(0, 0);
      buttonCancel.InternalImageOffset = new Point(0, 0);
      buttonCancel.Location = new Point(210, 9);
      buttonCancel.Name = "buttonCancel";
      buttonCancel.Size = new Size(93, 26);
      buttonCancel.TabIndex = 1;
      buttonCancel.Text = "ABBRECHEN";
      buttonCancel.WantDrawFocusRectangle = true;
      // 
      // panelControl1
      // 
      panelControl1.Appearance.BackColor = Color.Transparent;
      panelControl1.Appearance.Options.UseBackColor = true;
      panelControl1.BorderStyle = BorderStyles.NoBorder;
      panelControl1.Controls.Add(previewImagesDropDownContainer);
      panelControl1.Controls.Add(buttonChangeReceiver);
      panelControl1.Controls.Add(additionalRemarksTextBox);
      panelControl1.Controls.Add(emailAddressTextBox);
      panelControl1.Dock = DockStyle.Fill;
      panelControl1.Location = new Point(0, 1);
      panelControl1.Name = "panelControl1";
      panelControl1.Padding = new System.Windows.Forms.Padding(16);
      panelControl1.Size = new Size(324, 218);
      panelControl1.TabIndex = 0;
      // 
      // previewImagesDropDownContainer
      // 
      previewImagesDropDownContainer.BorderStyle = BorderStyles.NoBorder;
      previewImagesDropDownContainer.Location = new Point(284, 177);
      previewImagesDropDownContainer.Manager = barManager;
      previewImagesDropDownContainer.Name = "previewImagesDropDownContainer";
      previewImagesDropDownContainer.Size = new Size(21, 21);
      previewImagesDropDownContainer.TabIndex = 3;
      previewImagesDropDownContainer.Visible = false;
      previewImagesDropDownContainer.CloseUp += previewImagesDropDownContainer_CloseUp;
      previewImagesDropDownContainer.Popup += previewImagesDropDownContainer_Popup;
      // 
      // barManager
      // 
      barManager.DockControls.Add(barDockControlTop);
      barManager.DockControls.Add(barDockControlBottom);
      barManager.DockControls.Add(barDockControlLeft);
      barManager.DockControls.Add(barDockControlRight);
      barManager.Form = this;
      barManager.Items.AddRange(new BarItem[] {buttonDelete2, buttonView, buttonProperties, buttonShowDetails});
      barManager.MaxItemId = 13;
      // 
      // barDockControlTop
      // 
      barDockControlTop.CausesValidation = false;
      barDockControlTop.Dock = DockStyle.Top;
      barDockControlTop.Location = new Point(0, 0);
      barDockControlTop.Manager = barManager;
      barDockControlTop.Size = new Size(324, 0);
      // 
      // barDockControlBottom
      // 
      barDockControlBottom.CausesValidation = false;
      barDockControlBottom.Dock = DockStyle.Bottom;
      barDockControlBottom.Location = new Point(0, 263);
      barDockControlBottom.Manager = barManager;
      barDockControlBottom.Size = new Size(324, 0);
      // 
      // barDockControlLeft
      // 
      barDockControlLeft.CausesValidation = false;
      barDockControlLeft.Dock = DockStyle.Left;
      barDockControlLeft.Location = new Point(0, 0);
      barDockControlLeft.Manager = barManager;
      barDockControlLeft.Size = new Size(0, 263);
      // 
      // barDockControlRight
      // 
      barDockControlRight.CausesValidation = false;
      barDockControlRight.Dock = DockStyle.Right;
      barDockControlRight.Location = new Point(324, 0);
      barDockControlRight.Manager = barManager;
      barDockControlRight.Size = new Size(0, 263);
      // 
      // buttonDelete2
      // 
      buttonDelete2.Caption = "Löschen";
      buttonDelete2.Id = 1;
      buttonDelete2.Name = "buttonDelete2";
      // 
      // buttonView
      // 
      buttonView.Caption = "Ansicht";
      buttonView.Id = 4;
      buttonView.Name = "buttonView";
      // 
      // buttonProperties
      // 
      buttonProperties.Caption = "Eigenschaften";
      buttonProperties.Id = 11;
      buttonProperties.Name = "buttonProperties";
      // 
      // buttonShowDetails
      // 
      buttonShowDetails.Caption = "Details";
      buttonShowDetails.Id = 12;
      buttonShowDetails.Name = "buttonShowDetails";
      // 
      // buttonChangeReceiver
      // 
      buttonChangeReceiver.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      buttonChangeReceiver.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
      buttonChangeReceiver.Appearance.Options.UseFont = true;
      buttonChangeReceiver.Appearance.Options.UseTextOptions = true;
      buttonChangeReceiver.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
      buttonChangeReceiver.Appearance.TextOptions.WordWrap = WordWrap.True;
      buttonChangeReceiver.DropDownArrowStyle = DropDownArrowStyle.Show;
      buttonChangeReceiver.DropDownControl = previewImagesDropDownContainer;
      buttonChangeReceiver.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
      buttonChangeReceiver.ImageOptions.Location = ImageLocation.MiddleRight;
      buttonChangeReceiver.ImageOptions.SvgImage = (SvgImage)resources.GetObject("buttonChangeReceiver.ImageOptions.SvgImage");
      buttonChangeReceiver.InternalCaptionOffset = new Point(0, 0);
      buttonChangeReceiver.InternalImageOffset = new Point(0, 0);
      buttonChangeReceiver.Location = new Point(16, 174);
      buttonChangeReceiver.Name = "buttonChangeReceiver";
      buttonChangeReceiver.ShowFocusRectangle = DefaultBoolean.False;
      buttonChangeReceiver.Size = new Size(292, 26);
      buttonChangeReceiver.TabIndex = 2;
      buttonChangeReceiver.TabStop = false;
      buttonChangeReceiver.Text = "Empfänger: NorvoFen-Support";
      buttonChangeReceiver.WantCenterDropDownArrow = true;
      buttonChangeReceiver.WantDrawFocusRectangle = false;
      // 
      // additionalRemarksTextBox
      // 
      additionalRemarksTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      additionalRemarksTextBox.CueText = "Bemerkungen";
      additionalRemarksTextBox.Location = new Point(16, 53);
      additionalRemarksTextBox.Name = "additionalRemarksTextBox";
      additionalRemarksTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      additionalRemarksTextBox.Properties.Appearance.Options.UseFont = true;
      additionalRemarksTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
      additionalRemarksTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
      additionalRemarksTextBox.Properties.NullValuePrompt = null;
      additionalRemarksTextBox.Size = new Size(292, 114);
      additionalRemarksTextBox.TabIndex = 1;
      additionalRemarksTextBox.EditValueChanged += additionalRemarksTextBox_EditValueChanged;
      additionalRemarksTextBox.KeyDown += additionalRemarksTextBox_KeyDown;
      // 
      // emailAddressTextBox
      // 
      emailAddressTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      emailAddressTextBox.CueText = "Ihre E-Mail";
      emailAddressTextBox.Location = new Point(16, 16);
      emailAddressTextBox.Name = "emailAddressTextBox";
      emailAddressTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      emailAddressTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      emailAddressTextBox.Properties.Appearance.Options.UseFont = true;
      emailAddressTextBox.Properties.Appearance.Options.UseForeColor = true;
      emailAddressTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
      emailAddressTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
      emailAddressTextBox.Properties.AutoHeight = false;
      emailAddressTextBox.Properties.NullValuePrompt = null;
      emailAddressTextBox.Size = new Size(292, 30);
      emailAddressTextBox.TabIndex = 0;
      emailAddressTextBox.EditValueChanged += emailAddressTextBox_EditValueChanged;
      // 
      // formBottomPanel1
      // 
      formBottomPanel1.Controls.Add(buttonCancel);
      formBottomPanel1.Controls.Add(buttonOK);
      formBottomPanel1.Dock = DockStyle.Bottom;
      formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
      formBottomPanel1.Location = new Point(0, 219);
      formBottomPanel1.Name = "formBottomPanel1";
      formBottomPanel1.Size = new Size(324, 44);
      formBottomPanel1.TabIndex = 1;
      // 
      // formTopHorizontalLine
      // 
      formTopHorizontalLine.Dock = DockStyle.Top;
      formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
      formTopHorizontalLine.Location = new Point(0, 0);
      formTopHorizontalLine.Name = "formTopHorizontalLine";
      formTopHorizontalLine.Size = new Size(324, 1);
      formTopHorizontalLine.TabIndex = 6;
      // 
      // SendProjectForm
      // 
      AcceptButton = buttonOK;
      Appearance.BackColor = Color.FromArgb(250, 250, 250);
      Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      Appearance.Options.UseBackColor = true;
      Appearance.Options.UseFont = true;
      Appearance.Options.UseForeColor = true;
      AutoScaleMode = AutoScaleMode.None;
      CancelButton = buttonCancel;
      ClientSize = new Size(324, 263);
      Controls.Add(panelControl1);
      Controls.Add(formBottomPanel1);
      Controls.Add(formTopHorizontalLine);
      Controls.Add(barDockControlLeft);
      Controls.Add(barDockControlRight);
      Controls.Add(barDockControlBottom);
      Controls.Add(barDockControlTop);
      Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "SendProjectForm";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Projekt senden";
      FormClosing += SendProjectForm_FormClosing;
      Load += SendProjectForm_Load;
      ((ISupportInitialize)panelControl1).EndInit();
      panelControl1.ResumeLayout(false);
      ((ISupportInitialize)previewImagesDropDownContainer).EndInit();
      ((ISupportInitialize)barManager).EndInit();
      ((ISupportInitialize)additionalRemarksTextBox.Properties).EndInit();
      ((ISupportInitialize)emailAddressTextBox.Properties).EndInit();
      ((ISupportInitialize)emailAddressTextBox).EndInit();
      formBottomPanel1.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
   }
}
