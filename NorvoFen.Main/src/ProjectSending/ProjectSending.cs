/*
 * Supports sending a project from the GUI. A controller first checks the internet connection, then
 * wraps the project folder path in an upgrade result and shows a send dialog modally. Plain data
 * classes carry the send details and the GUI callbacks, and an extension turns the GUI's cancel
 * poll into a Cancelable. A statistics helper derives throughput and remaining time from the start
 * time, the percentage sent and the file size, then formats the remaining time. A user control
 * lets the user choose the support receiver or another address, and whether to include assets;
 * each change refreshes the enabled state of the address box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Common.IO;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.ProjectSending
{
  /// <summary>
  /// Holds the GUI callbacks for one send: writing log text, switching the cancel button on or off,
  /// and polling for cancellation. Any of them may be null, and GetCancelable treats a null
  /// CheckCancel as never cancelled.
  /// </summary>
  public sealed class ProjectSendingGuiNotifyInteractions
  {
    public Action<string> GuiNotifyLog { get; set; }
    public Action<bool> EnableCancelButton { get; set; }
    public Func<bool> CheckCancel { get; set; }
  }

  public static class ProjectSendingGuiNotifyInteractionsExtensions
  {
    /// <summary>
    /// CheckCancel is polled on each check. A null info or a null delegate means the send is never
    /// cancelled.
    /// </summary>
    public static Cancelable GetCancelable(this ProjectSendingGuiNotifyInteractions info) =>
      new Cancelable(_ =>
        info?.CheckCancel?.Invoke() == true
          ? CancelMode.HardCancel
          : CancelMode.NonCancel);
  }

  /// <summary>
  /// Groups the sender and receiver addresses, remarks, the upgrade result, a possible exception
  /// and the GUI callbacks for one send.
  /// </summary>
  public sealed class ProjectSendInformation
  {
    public string SenderEMail { get; set; }
    public string ReceiverEMail { get; set; }
    public string AdditionalRemarks { get; set; }
    public bool IsFromManualAction { get; set; }
    public Exception Exception { get; set; }
    public WebProjectUpgradePerformResult UpgradePerformResult { get; set; }
    public ProjectSendingGuiNotifyInteractions GuiNotifyLog { get; set; }
    public bool IncludeAssets { get; set; }
  }

  /// <summary>
  /// Filled by CalculateProgressStatistics. Remaining is zero whenever no positive rate could be
  /// derived.
  /// </summary>
  public sealed class SendingProgressStatistics
  {
    public double MBPerSecond { get; set; }
    public TimeSpan Remaining { get; set; }
  }

  /// <summary>
  /// Throughput is in MB/s, with 1 MB = 1024 * 1024 bytes.
  /// </summary>
  public static class SendingProgressStatisticsHelper
  {
    /// <summary>
    /// Basiert auf MB/s
    /// </summary>
    public static SendingProgressStatistics CalculateProgressStatistics(DateTime start,
      int progressPercentage, long fileSizeBytes)
    {
      var result = new SendingProgressStatistics();
      // Example: started 10 s ago, 50 %, 20 MB file. That gives 10 MB sent, 1 MB/s, 10 MB left,
      // and 10 s remaining.
      double fileSendSizePercentage = progressPercentage / 100d;
      // Progress arrives as a whole percentage, so the bytes counted as sent move in steps of 1 %
      // of the file; for a 20 MB file that is 0.2 MB per step.
      double fileSendBytes = fileSizeBytes * fileSendSizePercentage;
      // The start should also come from the local DateTime.Now, because DateTime subtraction does
      // not convert between UTC and local time.
      TimeSpan time = DateTime.Now - start;
      double timeSeconds = time.TotalSeconds;
      // Zero or negative elapsed time yields rate 0 instead of dividing by zero.
      double bytesPerSecond = timeSeconds <= 0 ? 0 : fileSendBytes / timeSeconds;
      result.MBPerSecond = bytesPerSecond / 1024 / 1024;

      double restPercentage = 1 - fileSendSizePercentage;
      double remainingBytes = fileSizeBytes * restPercentage;
      // A zero rate gives TimeSpan.Zero instead of an infinite time. At 100 % nothing remains,
      // which also gives zero.
      result.Remaining = (result.MBPerSecond <= 0) ? TimeSpan.Zero : TimeSpan.FromSeconds(remainingBytes/bytesPerSecond);
      return result;
    }

    public static bool IsEmpty(this SendingProgressStatistics stats)
    {
      // Callers can use this to hide statistics that have no rate or no time left.
      return (stats.MBPerSecond <= 0) ||
             (stats.Remaining <= TimeSpan.Zero);
    }

    /// <summary>
    /// Since TotalHours is used, hours can pass 24; for example, 30 h 2 min becomes "30:02
    /// Stunden".
    /// </summary>
    public static string RemainingFormatted(this SendingProgressStatistics stats)
    {
      var time = stats.Remaining;
      // From one hour up this shows hours:minutes, e.g. 1 h 5 min becomes "01:05 Stunden". Below
      // that it shows total minutes:seconds, e.g. 90 s becomes "01:30 Minuten".
      return (time.TotalHours >= 1)
        ? $"{(int)time.TotalHours:00}:{time.Minutes:00}" + " Stunden"
        : $"{(int)time.TotalMinutes:00}:{time.Seconds:00}" + " Minuten";
    }
  }

  /// <summary>
  /// Both receiver check edits share RadioGroupIndex 1, so exactly one of them is checked. Support
  /// is checked by default.
  /// </summary>
  public class SendProjectChangeReceiverControl : DevExpressXtraUserControlBase
  {
    private System.ComponentModel.IContainer components = null;
    private MyCheckEdit sendToNorvoFenSupportControl;
    private MyCheckEdit sendToEMailControl;
    private MyTextEdit emailAddressTextBox;
    private MyCheckEdit includeAssetsCheckBox;
    private MyToolTipController toolTipController;
    private MySimpleSvgPictureControl mySimpleSvgPictureControl2;

    public SendProjectChangeReceiverControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// No format check is made here, so callers must handle an empty string for the other receiver.
    /// </summary>
    public string EMailAddress
    {
      get
      {
        // Null means the support receiver. Otherwise this is the trimmed text, which may be empty.
        return sendToNorvoFenSupportControl.Checked
          ? null
          : emailAddressTextBox.Text.Trim();
      }
    }

    public bool IncludeAssets => includeAssetsCheckBox.Checked;

    /// <summary>
    /// Each event handler below calls PerformUpdateUI, so the address box's enabled state follows
    /// the receiver choice.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // Skipped in the designer and while the application is exiting.
      if(DesignModeHelper.IsDesignMode == false)
      {
        if(!MainHost.Instance.IsExiting)
        {
          if(UuiController.ShouldProcess(information))
          {
            base.DoUpdateUI(information);
            // The address box is editable only when the other receiver is chosen.
            emailAddressTextBox.Enabled = sendToEMailControl.Checked;
          }
        }
      }
    }

    private void sendToNorvoFenSupportControl_CheckedChanged(object sender, EventArgs e)
    {
      PerformUpdateUI();
    }

    private void sendToEMailControl_CheckedChanged(object sender, EventArgs e)
    {
      PerformUpdateUI();
      // Focus moves only when the option was just checked, not when it was unchecked.
      if(sendToEMailControl.Checked)
      {
        emailAddressTextBox.Focus();
      }
    }

    /// <summary>
    /// Also refreshes on every text edit, not only on receiver changes.
    /// </summary>
    private void emailAddressTextBox_EditValueChanged(object sender, EventArgs e)
    {
      PerformUpdateUI();
    }

    /// <summary>
    /// Refreshes once on load, so the address box's initial enabled state matches the default
    /// support choice.
    /// </summary>
    private void SendProjectChangeReceiverControl_Load(object sender, EventArgs e)
    {
      PerformUpdateUI();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Include assets starts checked. The other-receiver option has TabStop off, so keyboard
    /// tabbing skips it; the info icon next to the assets option carries a tooltip title.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendProjectChangeReceiverControl));
      this.sendToNorvoFenSupportControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.sendToEMailControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.emailAddressTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
      this.includeAssetsCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.toolTipController = new NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip.MyToolTipController();
      this.mySimpleSvgPictureControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
      ((System.ComponentModel.ISupportInitialize)(this.sendToNorvoFenSupportControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sendToEMailControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.includeAssetsCheckBox.Properties)).BeginInit();
      this.SuspendLayout();
      //
      // sendToNorvoFenSupportControl
      //
      this.sendToNorvoFenSupportControl.EditValue = true;
      this.sendToNorvoFenSupportControl.Location = new System.Drawing.Point(16, 16);
      this.sendToNorvoFenSupportControl.Name = "sendToNorvoFenSupportControl";
      this.sendToNorvoFenSupportControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.sendToNorvoFenSupportControl.Properties.Appearance.Options.UseFont = true;
      this.sendToNorvoFenSupportControl.Properties.AutoWidth = true;
      this.sendToNorvoFenSupportControl.Properties.Caption = "NorvoFen-Support";
      this.sendToNorvoFenSupportControl.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
      this.sendToNorvoFenSupportControl.Properties.RadioGroupIndex = 1;
      this.sendToNorvoFenSupportControl.Size = new System.Drawing.Size(166, 19);
      this.sendToNorvoFenSupportControl.TabIndex = 0;
      this.sendToNorvoFenSupportControl.CheckedChanged += new System.EventHandler(this.sendToNorvoFenSupportControl_CheckedChanged);
      //
      // sendToEMailControl
      //
      this.sendToEMailControl.Location = new System.Drawing.Point(16, 42);
      this.sendToEMailControl.Name = "sendToEMailControl";
      this.sendToEMailControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.sendToEMailControl.Properties.Appearance.Options.UseFont = true;
      this.sendToEMailControl.Properties.AutoWidth = true;
      this.sendToEMailControl.Properties.Caption = "Anderer Empfänger:";
      this.sendToEMailControl.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
      this.sendToEMailControl.Properties.RadioGroupIndex = 1;
      this.sendToEMailControl.Size = new System.Drawing.Size(145, 19);
      this.sendToEMailControl.TabIndex = 1;
      this.sendToEMailControl.TabStop = false;
      this.sendToEMailControl.CheckedChanged += new System.EventHandler(this.sendToEMailControl_CheckedChanged);
      //
      // emailAddressTextBox
      //
      this.emailAddressTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.emailAddressTextBox.CueText = "E-Mail";
      this.emailAddressTextBox.Location = new System.Drawing.Point(41, 68);
      this.emailAddressTextBox.Name = "emailAddressTextBox";
      this.emailAddressTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.emailAddressTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
      this.emailAddressTextBox.Properties.Appearance.Options.UseFont = true;
      this.emailAddressTextBox.Properties.Appearance.Options.UseForeColor = true;
      this.emailAddressTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
      this.emailAddressTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.emailAddressTextBox.Properties.AutoHeight = false;
      this.emailAddressTextBox.Properties.NullValuePrompt = null;
      this.emailAddressTextBox.Size = new System.Drawing.Size(235, 30);
      this.emailAddressTextBox.TabIndex = 2;
      this.emailAddressTextBox.EditValueChanged += new System.EventHandler(this.emailAddressTextBox_EditValueChanged);
      //
      // includeAssetsCheckBox
      //
      this.includeAssetsCheckBox.EditValue = true;
      this.includeAssetsCheckBox.Location = new System.Drawing.Point(16, 114);
      this.includeAssetsCheckBox.Name = "includeAssetsCheckBox";
      this.includeAssetsCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.includeAssetsCheckBox.Properties.Appearance.Options.UseFont = true;
      this.includeAssetsCheckBox.Properties.AutoWidth = true;
      this.includeAssetsCheckBox.Properties.Caption = "Bilder und Dateien auch senden";
      this.includeAssetsCheckBox.Size = new System.Drawing.Size(217, 19);
      this.includeAssetsCheckBox.TabIndex = 3;
      //
      // mySimpleSvgPictureControl2
      //
      this.mySimpleSvgPictureControl2.DrawImageSize = new System.Drawing.Size(0, 0);
      this.mySimpleSvgPictureControl2.ImageBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.mySimpleSvgPictureControl2.ImageForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
      this.mySimpleSvgPictureControl2.Location = new System.Drawing.Point(243, 116);
      this.mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
      this.mySimpleSvgPictureControl2.Size = new System.Drawing.Size(16, 16);
      this.mySimpleSvgPictureControl2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl2.SvgImage")));
      this.mySimpleSvgPictureControl2.TabIndex = 94;
      this.mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
      this.toolTipController.SetTitle(this.mySimpleSvgPictureControl2, "Deaktivieren Sie diese Option bei vielen Bildern und/oder einer langsamen Interne" +
        "tanbindung");
      this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.mySimpleSvgPictureControl2);
      this.Controls.Add(this.includeAssetsCheckBox);
      this.Controls.Add(this.sendToNorvoFenSupportControl);
      this.Controls.Add(this.sendToEMailControl);
      this.Controls.Add(this.emailAddressTextBox);
      this.Name = "SendProjectChangeReceiverControl";
      this.Padding = new System.Windows.Forms.Padding(16);
      this.Size = new System.Drawing.Size(292, 151);
      this.Load += new System.EventHandler(this.SendProjectChangeReceiverControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.sendToNorvoFenSupportControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sendToEMailControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.includeAssetsCheckBox.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }

  /// <summary>
  /// Opens the send dialog for a project after a connectivity check.
  /// </summary>
  internal sealed class ProjectSendingActionController
  {
    /// <summary>
    /// Only the full path of the project's base folder is passed on.
    /// </summary>
    public void SendProject(WebProject webProject, bool allowReceiverChange, bool isFromManualAction)
    {
      SendProject(webProject.BaseFolderPath.FullName, allowReceiverChange, isFromManualAction);
    }

    private void SendProject(string projectPath, bool allowReceiverChange, bool isFromManualAction)
    {
      // Checked before the form is built, so the dialog never opens without a connection; the
      // helper throws instead.
      CheckInternetConnected();
      // The using declaration disposes the form once the modal dialog has returned.
      using var sendProjectForm = new SendProjectForm()
      {
        AllowReceiverChange = allowReceiverChange,
        IsFromManualAction = isFromManualAction
      };
      // The first argument to Initialize is passed as null.
      sendProjectForm.Initialize(null, getUpgradeResult(projectPath));
      // Blocks until the dialog closes; the form the host returns as active becomes its owner.
      sendProjectForm.ShowDialog(MainHost.GetIntelligentActiveForm());
    }

    public static void CheckInternetConnected()
    {
      // Passes the message to use when the connectivity check fails.
      InternetConnectionCheckerHelper.CheckOrThrowRalvenorWebServerNotAvailable(
        "Für das Senden Ihres Projekts müssen Sie mit dem Internet verbunden sein.",
        true);
    }

    private WebProjectUpgradePerformResult getUpgradeResult(string projectPath)
    {
      // The current and the original base path are both the same project folder.
      return new WebProjectUpgradePerformResult()
      {
        ProjectBasePath = projectPath,
        OriginalSourceProjectBasePath = projectPath,
      };
    }
  }
}
