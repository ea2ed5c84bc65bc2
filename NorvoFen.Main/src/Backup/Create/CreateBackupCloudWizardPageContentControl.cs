/*
 * Lets the user pick where a backup goes: a local folder, up to seven cloud locations and the
 * user's web server. FillItemToControls binds the fixed cloud check boxes to the locations
 * returned by CloudLocationController, hides the spare ones, and restores the user's last choices
 * from per-user persisted values, falling back to the project's backup settings.
 * FillControlsToItem writes the same keys back. The full folder path lives in the path control's
 * Tag, while its Text shows a shortened form. CanNext and WantShowDefaultsButton answer the
 * wizard's questions, and FillInfos copies the final choices into the worker information.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MoreLinq.Extensions;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Cloud;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeGui.MiscTools;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.Backup.Create
{
  public class CreateBackupCloudWizardPageContentControl : DevExpressXtraUserControlBase
  {
    /// <summary>
    /// Maximum display length passed to GetShortenedPath wherever the folder path is shown in the
    /// path control's Text.
    /// </summary>
    private const int ShortenedLength = 50;
    private const bool ShortenedAlt = true;

    public CreateBackupCloudWizardPageContentControl()
    {
      InitializeComponent();

      // In design mode the cloud array is never built, so _cloudCheckBoxes stays null there.
      if (DesignModeHelper.IsDesignMode)
        return;

      // The array order matches the designer's top-to-bottom order (tops 74, 97, … 212, 23 px
      // apart), and index i is bound to cloud location i in FillItemToControls.
      _cloudCheckBoxes = new[]
        {
            new CloudCheckBoxInfo { CheckBox = storeCloud1CheckEdit },
            new CloudCheckBoxInfo { CheckBox = storeCloud2CheckEdit },
            new CloudCheckBoxInfo { CheckBox = storeCloud3CheckEdit },
            new CloudCheckBoxInfo { CheckBox = storeCloud4CheckEdit },
            new CloudCheckBoxInfo { CheckBox = storeCloud5CheckEdit },
            new CloudCheckBoxInfo { CheckBox = storeCloud6CheckEdit },
            new CloudCheckBoxInfo { CheckBox = storeCloud7CheckEdit }
        };
      // Toggling any cloud box requests a UI refresh, as the other inputs do through their
      // designer-wired handlers.
      _cloudCheckBoxes.ForEach(cb => cb.CheckBox.CheckedChanged += (sender, args) => PerformUpdateUI());
    }

    public override void FillItemToControls()
    {
      base.FillItemToControls();
      var project = MainHost.Instance.Project;
      var user = project.SettingsGeneral.CurrentUser;
      var pbs = new ProjectBackupSettings(project, MainHost.Instance);

      var checkBoxes = _cloudCheckBoxes;
      var cloudLocations = CloudLocationController.GetLocations(true);
      // Each location needs a slot in the seven-element array, so more than seven locations would
      // index past its end.
      for (var i = 0; i < cloudLocations.Length; ++i)
      {
        var ccb = checkBoxes[i];
        var location = cloudLocations[i];
        ccb.Visible = true;
        ccb.CheckBox.Visible = true;
        ccb.CheckBox.Text = "Speichern in " + location.Name;
        ccb.CheckBox.Tag = location.UniqueName;
        // A case-insensitive name match against the project's saved cloud names. The
        // persisted-value loop further down sets this again, using the same test as its default.
        ccb.CheckBox.Checked = pbs.CloudLocationUniqueNames != null &&
                               pbs.CloudLocationUniqueNames.Any(l => l.EqualsNoCase(location.UniqueName));
      }

      // Spare slots are unchecked and hidden. The Visible flag is cleared too, and CanNext and
      // FillInfos filter on it, so these slots never count.
      for (var i = cloudLocations.Length; i < checkBoxes.Length; ++i)
      {
        checkBoxes[i].CheckBox.Checked = false;
        checkBoxes[i].CheckBox.Visible = false;
        checkBoxes[i].Visible = false;
      }

      // This is the first hidden slot, which sits directly below the last shown box.
      var lastVisibleCloudCheckbox = checkBoxes.FirstOrDefault(c => c.Visible == false);
      if (lastVisibleCloudCheckbox != null)
      {
        if (checkBoxes.Any(c => c.Visible))
        {
          // With the designer positions, the web server box is 37 px below cloud7 and the boxes
          // are 23 px apart, so the surplus is 14. With three locations, the first hidden slot is
          // cloud4 at 143, and the web server box moves to 157, keeping the 37 px gap below
          // cloud3.
          var distP7P6 = publishToFtpCheckBox.Top - storeCloud7CheckEdit.Top;
          var distP6P5 = storeCloud7CheckEdit.Top - storeCloud6CheckEdit.Top;
          var distSurplus = distP7P6 - distP6P5;

          publishToFtpCheckBox.Top = lastVisibleCloudCheckbox.CheckBox.Top + distSurplus;
        }
        else
        {
          // With no locations at all, the web server box takes cloud1's slot at 74.
          publishToFtpCheckBox.Top = lastVisibleCloudCheckbox.CheckBox.Top;
        }
      }

      // The key says Text, but FillControlsToItem stores the full path from Tag under it. The
      // default is the project's backup destination folder.
      string destinationPath = ConvertHelper.ToString(PersistanceHelper.RestoreValue(user,
        nameof(BackupDestinationFolderPathControl) + "." + nameof(BackupDestinationFolderPathControl.Text),
        pbs.DestinationFolderPath.FullName));
      // Text holds only the shortened path for display. Tag keeps the full path, which is read by
      // FillInfos, CanNext, WantShowDefaultsButton and the folder selector.
      BackupDestinationFolderPathControl.Text =
        ProducerStringHelper.GetShortenedPath(destinationPath, ShortenedLength, true);
      BackupDestinationFolderPathControl.Tag = destinationPath;
      BackupDestinationFolderPathControl.ToolTip = destinationPath;
      storeNormalLocationCheckEdit.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user,
        nameof(storeNormalLocationCheckEdit) + "." + nameof(storeNormalLocationCheckEdit.Checked),
        pbs.WantRegularDestination));
      publishToFtpCheckBox.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user,
        nameof(publishToFtpCheckBox) + "." + nameof(publishToFtpCheckBox.Checked), pbs.PublishToFtp));
      foreach (var checkBox in checkBoxes)
      {
        // The key is per slot, for example "storeCloud3CheckEdit.Checked", not per location, so a
        // saved value applies to whichever location now occupies that slot. This may also re-check
        // hidden boxes, which the Visible filters later ignore.
        checkBox.CheckBox.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user,
          checkBox.CheckBox.Name + "." + nameof(checkBox.CheckBox.Checked),
          pbs.CloudLocationUniqueNames != null && checkBox.CheckBox.Tag != null &&
          pbs.CloudLocationUniqueNames.Any(n => n.EqualsNoCase(checkBox.CheckBox.Tag as string))));
      }
    }

    public override void FillControlsToItem()
    {
      base.FillControlsToItem();
      var user = MainHost.Instance.Project.SettingsGeneral.CurrentUser;

      // These are the keys FillItemToControls reads. Flush at the end persists all of them
      // together.
      PersistanceHelper.SaveValue(user, nameof(storeNormalLocationCheckEdit) + "." + nameof(storeNormalLocationCheckEdit.Checked),
        storeNormalLocationCheckEdit.Checked);
      PersistanceHelper.SaveValue(user,
        nameof(BackupDestinationFolderPathControl) + "." + nameof(BackupDestinationFolderPathControl.Text),
        BackupDestinationFolderPathControl.Tag as string);
      PersistanceHelper.SaveValue(user, nameof(publishToFtpCheckBox) + "." + nameof(publishToFtpCheckBox.Checked), publishToFtpCheckBox.Checked);
      foreach (var ccb in _cloudCheckBoxes)
        PersistanceHelper.SaveValue(user, ccb.CheckBox.Name + "." + nameof(ccb.CheckBox.Checked), ccb.CheckBox.Checked);
      user.Flush();
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
        return;
      base.DoUpdateUI(information);
      // The path can only be changed while the local folder option is checked.
      BackupDestinationFolderPathControl.Enabled = storeNormalLocationCheckEdit.Checked;
      if (!canPublishOnline)
      {
        // Unchecking before hiding ensures FillInfos reports no web server publishing when the
        // project cannot publish this way.
        publishToFtpCheckBox.Checked = false;
        publishToFtpCheckBox.Visible = false;
      }
    }

    #region Properties

    /// <summary>
    /// Computed once on first use and cached in _canPublishOnline, so later changes to the
    /// publishing server are not picked up. Publishing is allowed when no server is set or its
    /// protocol is anything other than DopsiDeltaSync.
    /// </summary>
    private bool canPublishOnline
    {
      get
      {
        if (_canPublishOnline.HasValue == false)
        {
          WebProject project = MainHost.Instance.Project;
          WebPublishingServer ps = project.SettingsPublishing.PublishingServer;
          _canPublishOnline = ps == null || ps.WebPublishingProtocol != WebPublishingProtocolType.DopsiDeltaSync;
        }
        // ReSharper disable PossibleInvalidOperationException
        return _canPublishOnline.Value;
        // ReSharper restore PossibleInvalidOperationException
      }
    }

    #endregion

    /// <summary>
    /// Resets the page to the folder storage manager's backup folder with the local option on and
    /// every cloud box off. The web server box is left unchanged.
    /// </summary>
    public void SetDefaults()
    {
      string destinationPath = ((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.BackupFolder.FullName;
      BackupDestinationFolderPathControl.Text = ProducerStringHelper.GetShortenedPath(destinationPath, ShortenedLength, true);
      BackupDestinationFolderPathControl.Tag = destinationPath;
      BackupDestinationFolderPathControl.ToolTip = destinationPath;

      storeNormalLocationCheckEdit.Checked = true;
      _cloudCheckBoxes.ForEach(cb => cb.CheckBox.Checked = false);
    }

    private void myHyperLinkEdit2_OpenLink(object sender, OpenLinkEventArgs e)
    {
      MainHost.Instance.ExecuteOnlineCommand("LocalCloudBackupCreate", null);
      // Marking the event handled stops the hyperlink editor from opening its own value as a link.
      e.Handled = true;
    }

    private void storeNormalLocationCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      PerformUpdateUI();
    }

    private void BackupDestinationFolderPathControl_EditValueChanged(object sender, EventArgs e)
    {
      PerformUpdateUI();
    }

    private void BackupDestinationFolderPathControl_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // The selector starts at the current full path. On any result other than OK, the path stays
      // unchanged.
      var selector = new FolderSelector(FindForm(), BackupDestinationFolderPathControl.Tag as string);
      if (selector.ShowDialog() == DialogResult.OK)
      {
        string folderPath = selector.FolderPath.FullName;
        BackupDestinationFolderPathControl.Text = ProducerStringHelper.GetShortenedPath(folderPath, ShortenedLength, true);
        BackupDestinationFolderPathControl.Tag = folderPath;
        BackupDestinationFolderPathControl.ToolTip = folderPath;
        PerformUpdateUI();
      }
    }

    [ContractVerification(false)]
    internal void FillInfos(CreateBackupSkinnedWizardForm.BackupWorkerInformation ei)
    {
      ei.WantPublishToWebServer = publishToFtpCheckBox.Checked;
      ei.WantRegularLocation = storeNormalLocationCheckEdit.Checked;
      // A null Tag becomes an empty path rather than throwing.
      ei.DestinationFolderPath = new ZlpDirectoryInfo((BackupDestinationFolderPathControl.Tag as string)?.Trim() ?? string.Empty);
      ei.CloudLocationUniqueNames =
        _cloudCheckBoxes.Where(c => c.Visible && c.CheckBox.Checked).Select(c => c.CheckBox.Tag).Cast<string>().ToArray();
    }

    private void publishToFtpCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      PerformUpdateUI();
    }

    public bool CanNext()
    {
      // Refreshing first applies DoUpdateUI's changes before the check boxes are read.
      PerformUpdateUI();
      // Navigation is valid in two cases: the local option is on and its folder exists, or the
      // local option is off and at least one shown cloud box is checked. With the local option on
      // but a missing folder, cloud choices do not help, and the web server option alone never
      // counts.
      bool got = (storeNormalLocationCheckEdit.Checked &&
                  ZlpIOHelper.DirectoryExists(BackupDestinationFolderPathControl.Tag as string)) ||
                 (!storeNormalLocationCheckEdit.Checked &&
                  _cloudCheckBoxes.Where(cb => cb.Visible).Any(cb => cb.CheckBox.Checked));

      return got;
    }

    public bool WantShowDefaultsButton()
    {
      // The defaults button is offered when the local option is off or the path differs, ignoring
      // case, from the default backup folder.
      bool want = storeNormalLocationCheckEdit.Checked == false ||
                  (BackupDestinationFolderPathControl.Tag as string).EqualsNoCase(
                    ((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.BackupFolder.FullName) == false;
      return want;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Designer layout. The cloud boxes start checked with a "&lt;Cloud&gt;" caption until
    /// FillItemToControls relabels them.
    /// </summary>
    private void InitializeComponent()
    {
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateBackupCloudWizardPageContentControl));
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
      this.storeCloud1CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.storeCloud2CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.storeCloud3CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.storeCloud4CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.storeCloud5CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.storeCloud6CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.storeCloud7CheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.storeNormalLocationCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.publishToFtpCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.BackupDestinationFolderPathControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit();
      this.myHyperLinkEdit2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud1CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud2CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud3CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud4CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud5CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud6CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud7CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeNormalLocationCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.publishToFtpCheckBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit2.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // storeCloud1CheckEdit
      // 
      this.storeCloud1CheckEdit.EditValue = true;
      this.storeCloud1CheckEdit.Location = new System.Drawing.Point(0, 74);
      this.storeCloud1CheckEdit.Name = "storeCloud1CheckEdit";
      this.storeCloud1CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.storeCloud1CheckEdit.Properties.Appearance.Options.UseFont = true;
      this.storeCloud1CheckEdit.Properties.AutoWidth = true;
      this.storeCloud1CheckEdit.Properties.Caption = "<Cloud>";
      this.storeCloud1CheckEdit.Size = new System.Drawing.Size(79, 19);
      this.storeCloud1CheckEdit.TabIndex = 13;
      // 
      // storeCloud2CheckEdit
      // 
      this.storeCloud2CheckEdit.EditValue = true;
      this.storeCloud2CheckEdit.Location = new System.Drawing.Point(0, 97);
      this.storeCloud2CheckEdit.Name = "storeCloud2CheckEdit";
      this.storeCloud2CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.storeCloud2CheckEdit.Properties.Appearance.Options.UseFont = true;
      this.storeCloud2CheckEdit.Properties.AutoWidth = true;
      this.storeCloud2CheckEdit.Properties.Caption = "<Cloud>";
      this.storeCloud2CheckEdit.Size = new System.Drawing.Size(79, 19);
      this.storeCloud2CheckEdit.TabIndex = 14;
      // 
      // storeCloud3CheckEdit
      // 
      this.storeCloud3CheckEdit.EditValue = true;
      this.storeCloud3CheckEdit.Location = new System.Drawing.Point(0, 120);
      this.storeCloud3CheckEdit.Name = "storeCloud3CheckEdit";
      this.storeCloud3CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.storeCloud3CheckEdit.Properties.Appearance.Options.UseFont = true;
      this.storeCloud3CheckEdit.Properties.AutoWidth = true;
      this.storeCloud3CheckEdit.Properties.Caption = "<Cloud>";
      this.storeCloud3CheckEdit.Size = new System.Drawing.Size(79, 19);
      this.storeCloud3CheckEdit.TabIndex = 15;
      // 
      // storeCloud4CheckEdit
      // 
      this.storeCloud4CheckEdit.EditValue = true;
      this.storeCloud4CheckEdit.Location = new System.Drawing.Point(0, 143);
      this.storeCloud4CheckEdit.Name = "storeCloud4CheckEdit";
      this.storeCloud4CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.storeCloud4CheckEdit.Properties.Appearance.Options.UseFont = true;
      this.storeCloud4CheckEdit.Properties.AutoWidth = true;
      this.storeCloud4CheckEdit.Properties.Caption = "<Cloud>";
      this.storeCloud4CheckEdit.Size = new System.Drawing.Size(79, 19);
      this.storeCloud4CheckEdit.TabIndex = 16;
      // 
      // storeCloud5CheckEdit
      // 
      this.storeCloud5CheckEdit.EditValue = true;
      this.storeCloud5CheckEdit.Location = new System.Drawing.Point(0, 166);
      this.storeCloud5CheckEdit.Name = "storeCloud5CheckEdit";
      this.storeCloud5CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.storeCloud5CheckEdit.Properties.Appearance.Options.UseFont = true;
      this.storeCloud5CheckEdit.Properties.AutoWidth = true;
      this.storeCloud5CheckEdit.Properties.Caption = "<Cloud>";
      this.storeCloud5CheckEdit.Size = new System.Drawing.Size(79, 19);
      this.storeCloud5CheckEdit.TabIndex = 17;
      // 
      // storeCloud6CheckEdit
      // 
      this.storeCloud6CheckEdit.EditValue = true;
      this.storeCloud6CheckEdit.Location = new System.Drawing.Point(0, 189);
      this.storeCloud6CheckEdit.Name = "storeCloud6CheckEdit";
      this.storeCloud6CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.storeCloud6CheckEdit.Properties.Appearance.Options.UseFont = true;
      this.storeCloud6CheckEdit.Properties.AutoWidth = true;
      this.storeCloud6CheckEdit.Properties.Caption = "<Cloud>";
      this.storeCloud6CheckEdit.Size = new System.Drawing.Size(79, 19);
      this.storeCloud6CheckEdit.TabIndex = 18;
      // 
      // storeCloud7CheckEdit
      // 
      this.storeCloud7CheckEdit.EditValue = true;
      this.storeCloud7CheckEdit.Location = new System.Drawing.Point(0, 212);
      this.storeCloud7CheckEdit.Name = "storeCloud7CheckEdit";
      this.storeCloud7CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.storeCloud7CheckEdit.Properties.Appearance.Options.UseFont = true;
      this.storeCloud7CheckEdit.Properties.AutoWidth = true;
      this.storeCloud7CheckEdit.Properties.Caption = "<Cloud>";
      this.storeCloud7CheckEdit.Size = new System.Drawing.Size(79, 19);
      this.storeCloud7CheckEdit.TabIndex = 19;
      // 
      // storeNormalLocationCheckEdit
      // 
      this.storeNormalLocationCheckEdit.EditValue = true;
      this.storeNormalLocationCheckEdit.Location = new System.Drawing.Point(0, 0);
      this.storeNormalLocationCheckEdit.Name = "storeNormalLocationCheckEdit";
      this.storeNormalLocationCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.storeNormalLocationCheckEdit.Properties.Appearance.Options.UseFont = true;
      this.storeNormalLocationCheckEdit.Properties.AutoWidth = true;
      this.storeNormalLocationCheckEdit.Properties.Caption = "Speichern in Ordner:";
      this.storeNormalLocationCheckEdit.Size = new System.Drawing.Size(148, 19);
      this.storeNormalLocationCheckEdit.TabIndex = 11;
      this.storeNormalLocationCheckEdit.CheckedChanged += new System.EventHandler(this.storeNormalLocationCheckEdit_CheckedChanged);
      // 
      // publishToFtpCheckBox
      // 
      this.publishToFtpCheckBox.EditValue = true;
      this.publishToFtpCheckBox.Location = new System.Drawing.Point(0, 249);
      this.publishToFtpCheckBox.Name = "publishToFtpCheckBox";
      this.publishToFtpCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.publishToFtpCheckBox.Properties.Appearance.Options.UseFont = true;
      this.publishToFtpCheckBox.Properties.AutoWidth = true;
      this.publishToFtpCheckBox.Properties.Caption = "Auf meinen Webserver speichern";
      this.publishToFtpCheckBox.Size = new System.Drawing.Size(224, 19);
      this.publishToFtpCheckBox.TabIndex = 20;
      this.publishToFtpCheckBox.CheckedChanged += new System.EventHandler(this.publishToFtpCheckBox_CheckedChanged);
      // 
      // BackupDestinationFolderPathControl
      // 
      this.BackupDestinationFolderPathControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.BackupDestinationFolderPathControl.CueText = null;
      this.BackupDestinationFolderPathControl.Location = new System.Drawing.Point(0, 25);
      this.BackupDestinationFolderPathControl.Name = "BackupDestinationFolderPathControl";
      this.BackupDestinationFolderPathControl.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.BackupDestinationFolderPathControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.BackupDestinationFolderPathControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.BackupDestinationFolderPathControl.Properties.Appearance.Options.UseFont = true;
      this.BackupDestinationFolderPathControl.Properties.Appearance.Options.UseForeColor = true;
      this.BackupDestinationFolderPathControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
      this.BackupDestinationFolderPathControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.BackupDestinationFolderPathControl.Properties.AutoHeight = false;
      editorButtonImageOptions1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions1.SvgImage")));
      serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      serializableAppearanceObject1.Options.UseForeColor = true;
      serializableAppearanceObject1.Options.UseTextOptions = true;
      serializableAppearanceObject2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      serializableAppearanceObject2.Options.UseForeColor = true;
      serializableAppearanceObject2.Options.UseTextOptions = true;
      serializableAppearanceObject3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      serializableAppearanceObject3.Options.UseForeColor = true;
      serializableAppearanceObject3.Options.UseTextOptions = true;
      serializableAppearanceObject4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      serializableAppearanceObject4.Options.UseForeColor = true;
      serializableAppearanceObject4.Options.UseTextOptions = true;
      this.BackupDestinationFolderPathControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Durchsuchen", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
      this.BackupDestinationFolderPathControl.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.BackupDestinationFolderPathControl.Properties.NullValuePrompt = null;
      this.BackupDestinationFolderPathControl.Properties.ReadOnly = true;
      this.BackupDestinationFolderPathControl.Size = new System.Drawing.Size(341, 30);
      this.BackupDestinationFolderPathControl.TabIndex = 12;
      this.BackupDestinationFolderPathControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BackupDestinationFolderPathControl_ButtonClick);
      this.BackupDestinationFolderPathControl.EditValueChanged += new System.EventHandler(this.BackupDestinationFolderPathControl_EditValueChanged);
      // 
      // myHyperLinkEdit2
      // 
      this.myHyperLinkEdit2.AllowAutoWidth = true;
      this.myHyperLinkEdit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.myHyperLinkEdit2.CausesValidation = false;
      this.myHyperLinkEdit2.EditValue = "Weitere Infos";
      this.myHyperLinkEdit2.HoverColor = System.Drawing.Color.Empty;
      this.myHyperLinkEdit2.Location = new System.Drawing.Point(228, 273);
      this.myHyperLinkEdit2.Name = "myHyperLinkEdit2";
      this.myHyperLinkEdit2.Properties.AllowFocused = false;
      this.myHyperLinkEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.myHyperLinkEdit2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.myHyperLinkEdit2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
      this.myHyperLinkEdit2.Properties.Appearance.Options.UseBackColor = true;
      this.myHyperLinkEdit2.Properties.Appearance.Options.UseFont = true;
      this.myHyperLinkEdit2.Properties.Appearance.Options.UseForeColor = true;
      this.myHyperLinkEdit2.Properties.Appearance.Options.UseTextOptions = true;
      this.myHyperLinkEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.myHyperLinkEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.myHyperLinkEdit2.Properties.ReadOnly = true;
      this.myHyperLinkEdit2.Size = new System.Drawing.Size(113, 24);
      this.myHyperLinkEdit2.TabIndex = 21;
      this.myHyperLinkEdit2.TabStop = false;
      this.myHyperLinkEdit2.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.myHyperLinkEdit2_OpenLink);
      // 
      // CreateBackupCloudWizardPageContentControl
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.storeCloud1CheckEdit);
      this.Controls.Add(this.storeCloud2CheckEdit);
      this.Controls.Add(this.storeCloud3CheckEdit);
      this.Controls.Add(this.storeCloud4CheckEdit);
      this.Controls.Add(this.storeCloud5CheckEdit);
      this.Controls.Add(this.storeCloud6CheckEdit);
      this.Controls.Add(this.storeCloud7CheckEdit);
      this.Controls.Add(this.storeNormalLocationCheckEdit);
      this.Controls.Add(this.publishToFtpCheckBox);
      this.Controls.Add(this.BackupDestinationFolderPathControl);
      this.Controls.Add(this.myHyperLinkEdit2);
      this.Name = "CreateBackupCloudWizardPage";
      this.Size = new System.Drawing.Size(341, 297);
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud1CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud2CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud3CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud4CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud5CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud6CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud7CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeNormalLocationCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.publishToFtpCheckBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit2.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    /// <summary>
    /// Pairs a cloud check box with its own Visible flag. Unlike Control.Visible, this flag does
    /// not depend on whether the page itself is currently shown.
    /// </summary>
    private sealed class CloudCheckBoxInfo
    {
      public MyCheckEdit CheckBox { get; set; }
      public bool Visible { get; set; }
    }

    private bool? _canPublishOnline;
    /// <summary>
    /// Built in the constructor outside design mode, and never replaced.
    /// </summary>
    private readonly CloudCheckBoxInfo[] _cloudCheckBoxes;

    private MyCheckEdit storeCloud1CheckEdit;
    private MyCheckEdit storeCloud2CheckEdit;
    private MyCheckEdit storeCloud3CheckEdit;
    private MyCheckEdit storeCloud4CheckEdit;
    private MyCheckEdit storeCloud5CheckEdit;
    private MyCheckEdit storeCloud6CheckEdit;
    private MyCheckEdit storeCloud7CheckEdit;
    private MyCheckEdit storeNormalLocationCheckEdit;
    private MyCheckEdit publishToFtpCheckBox;
    private MyButtonEdit BackupDestinationFolderPathControl;
    private MyHyperLinkEdit myHyperLinkEdit2;
    private System.ComponentModel.IContainer components = null;
  }
}
