/*
 * Lets the user choose where a project backup goes: a local folder, up to seven cloud locations,
 * and publishing to the own web server. FillItemToControls loads the current project's
 * ProjectBackupSettings into the controls. SetDefaults replaces them with stored defaults, and
 * FillInfos copies the control state back into a ProjectBackupSettings object. CanOK and
 * WantShowDefaultsButton read the same controls to decide whether the dialog may be confirmed and
 * whether the state differs from the defaults. The full folder path is kept in the path control's
 * Tag, and each change handler calls PerformUpdateUI so DoUpdateUI can re-enable or disable the
 * folder picker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Cloud;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.MiscTools;
using EltaTor.Tools.Storage;
using static ZetaLongPaths.ZlpExtensions;
using static ZetaLongPaths.ZlpIOHelper;
using static EltaTor.Common.ConvertHelper;

namespace NorvoFen.Main.Backup.Configure
{
  public class BackupConfigurationLocationContentControl
    : DevExpressXtraUserControlBase
  {
    /// <summary>
    /// Set to true in FillItemToControls when the publishing server uses DropSys. Nothing in this
    /// class sets it back to false, so it holds for the control's lifetime.
    /// </summary>
    private bool _forbidFtpPublish;
    private BackupConfigurationForm _owner;
    /// <summary>
    /// One entry per cloud checkbox, in designer order storeCloud1 to storeCloud7, so slot i is
    /// both the checkbox and the layout row for cloud location i. Every method that iterates it
    /// expects it to have been built outside design mode.
    /// </summary>
    private readonly CloudCheckBoxInfo[] _cloudCheckBoxes;
    /// <summary>
    /// Passed as the maximum length to GetShortenedPath wherever the folder path is displayed.
    /// </summary>
    private const int ShortenedLength = 45;
    private const bool ShortenedAlt = true;

    public BackupConfigurationLocationContentControl()
    {
      InitializeComponent();
      if (!DesignModeHelper.IsDesignMode)
      {
        // The array is built only outside the designer. In design mode it stays null.
        _cloudCheckBoxes = new[]
        {
          new CloudCheckBoxInfo{CheckBox = storeCloud1CheckEdit},
          new CloudCheckBoxInfo{CheckBox = storeCloud2CheckEdit},
          new CloudCheckBoxInfo{CheckBox = storeCloud3CheckEdit},
          new CloudCheckBoxInfo{CheckBox = storeCloud4CheckEdit},
          new CloudCheckBoxInfo{CheckBox = storeCloud5CheckEdit},
          new CloudCheckBoxInfo{CheckBox = storeCloud6CheckEdit},
          new CloudCheckBoxInfo{CheckBox = storeCloud7CheckEdit},
        };
        _cloudCheckBoxes.ForEach(cb =>
        {
          // Each cloud checkbox refreshes the UI when it changes, so the folder control and the
          // panel state follow the selection.
          cb.CheckBox.CheckedChanged += (a, b) => PerformUpdateUI(null);
        });
      }
    }

    /// <summary>
    /// Stores the form passed to FolderSelector when the folder button is clicked. Until this is
    /// called, _owner is null.
    /// </summary>
    public void Initialize(BackupConfigurationForm owner)
    {
      _owner = owner;
    }

    /// <summary>
    /// The base update runs only when UuiController.ShouldProcess accepts the information, and the
    /// folder-picker state is set after it.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // No UI updates happen while the application is shutting down.
      if (!DesignModeHelper.IsDesignMode && !AppHost.MainHost.Instance.IsExiting)
      {
        if (UuiController.ShouldProcess(information))
        {
          base.DoUpdateUI(information);
          // The folder picker is usable only while backing up to a local folder is selected.
          BackupDestinationFolderPathControl.Enabled = storeNormalLocationCheckEdit.Checked;
        }
      }
    }

    /// <summary>
    /// The base fill runs first, then the local folder, the publish option and the cloud slots are
    /// filled, and the publish box is moved last. The cloud loop indexes the seven-slot array, so
    /// GetLocations must return at most seven locations.
    /// </summary>
    public override void FillItemToControls()
    {
      base.FillItemToControls();

      var project = AppHost.MainHost.Instance.Project;
      var bs = new ProjectBackupSettings(project, AppHost.MainHost.Instance);

      // WantRegularDestination is the local-folder option, which CanOK and DoUpdateUI also read
      // from this checkbox.
      storeNormalLocationCheckEdit.Checked = bs.WantRegularDestination;
      // With no stored destination, the application's own backup folder is used.
      var path = bs.DestinationFolderPath == null ? AppHost.MainHost.Instance.FolderStorageManager.BackupFolder.FullName : bs.DestinationFolderPath.FullName;

      // Shortened to ShortenedLength (45) characters. The tooltip still shows the full path.
      BackupDestinationFolderPathControl.Text = ProducerStringHelper.GetShortenedPath(path, ShortenedLength, ShortenedAlt);
      // Tag holds the full path while Text may be shortened for display. FillInfos, CanOK and the
      // folder selector read Tag, never Text.
      BackupDestinationFolderPathControl.Tag = path;
      BackupDestinationFolderPathControl.ToolTip = path;

      // The stored value is applied first. The DropSys block below may then override it.
      publishToFtpCheckBox.Checked = bs.PublishToFtp;
      var publishingServer = project.SettingsPublishing.PublishingServer;
      // With a DropSys server, publishing to the own server is forced off and hidden.
      // _forbidFtpPublish keeps SetDefaults and FillInfos from turning it back on.
      if (publishingServer != null && publishingServer.WebPublishingProtocol == WebPublishingProtocolType.DropSys)
      {
        // spezialfall
        _forbidFtpPublish = true;
        publishToFtpCheckBox.Checked = false;  // DropSys drückt uns da eine Speicherlogik auf, die
                                               // wir folglich nicht initiativ anfassen sollen.
        publishToFtpCheckBox.Visible = false;
      }

      // An alias of the same seven-entry array, not a filtered copy.
      var visibleChboxes = _cloudCheckBoxes;
      var cloudLocations = CloudLocationController.GetLocations(true);
      for (var i = 0; i < cloudLocations.Length; i++)
      {
        // Checkboxes are filled in the same order as the locations, so box i always belongs to
        // location i.
        var checkbox = visibleChboxes[i];
        var location = cloudLocations[i];
        // The info object's own Visible flag is separate from the checkbox's Visible. FillInfos,
        // CanOK and the layout code below read the info flag.
        checkbox.Visible = true;
        checkbox.CheckBox.Visible = true; // this must be here, as some logic does not set it, because we use that for
                                          // showing and hiding groups of checkboxes
        checkbox.CheckBox.Text = $"Speichern in {location.Name}";
        // The unique name in Tag is what FillInfos writes back. SetDefaults and
        // WantShowDefaultsButton also build their persisted-default keys from it.
        checkbox.CheckBox.Tag = location.UniqueName;
        // Names are compared case-insensitively. A null list leaves every box unchecked.
        checkbox.CheckBox.Checked = bs.CloudLocationUniqueNames != null && bs.CloudLocationUniqueNames.Any(l => l.EqualsNoCase(location.UniqueName));
      }

      // rest der Boxen deaktivieren:
      for (var i = cloudLocations.Length; i < visibleChboxes.Length; i++)
      {
        // Unused boxes are unchecked as well as hidden, so a stale check state cannot reach
        // FillInfos or CanOK.
        visibleChboxes[i].CheckBox.Checked = false;
        visibleChboxes[i].CheckBox.Visible = false;  // this must not happen in the loop above, as we use that for
                                                     // showing and hiding groups of checkboxes, and e.g. visibility has
                                                     // to be true on refill. consider the case of the user starting
                                                     // the app with a fresh project and then enables a cloud provider
        visibleChboxes[i].Visible = false;
      }

      // publishingen Checkbox nach unten verschieben - complete hack:
      var lastCloudCheckbox = visibleChboxes.FirstOrDefault(c => !c.Visible);
      // Null only when all seven cloud boxes are visible. The publish box then keeps its designer
      // position.
      if (lastCloudCheckbox != null)
      {
        // Any visible entry means at least one cloud location was filled into the first slots.
        if (visibleChboxes.Any(c => c.Visible))
        {
          // Designer layout: publish top 249, cloud7 212, cloud6 189, so
          // distanceBetweenPublishAndLast = 37 and the row spacing is 23. changeMade = 14 is the
          // extra gap between the last cloud row and the publish box.
          var distanceBetweenPublishAndLast = publishToFtpCheckBox.Top - storeCloud7CheckEdit.Top;
          var distancesBetweenCloudLocations = storeCloud7CheckEdit.Top - storeCloud6CheckEdit.Top;
          var changeMade = distanceBetweenPublishAndLast - distancesBetweenCloudLocations;
          // The publish box moves to the first hidden cloud slot plus that extra gap. If cloud4
          // (top 143) is the first hidden one, the publish box lands at 157, just below cloud3.
          publishToFtpCheckBox.Top = lastCloudCheckbox.CheckBox.Top + changeMade;
        }
        else
        {
          // No cloud location is shown, so the publish box takes the first cloud slot (top 74)
          // without the extra gap.
          publishToFtpCheckBox.Top = lastCloudCheckbox.CheckBox.Top;
        }
      }
    }

    /// <summary>
    /// Reads Tag on each cloud box to build its key, so the Tags must already hold location names
    /// from FillItemToControls. Hidden slots are not skipped.
    /// </summary>
    public void SetDefaults()
    {
      storeNormalLocationCheckEdit.Checked = true;
      foreach (var cc in _cloudCheckBoxes)
        cc.CheckBox.Checked = PersistanceHelper.RestoreValue($"DefaultBackupToCloudStorage-{cc.CheckBox.Tag}")
          .ToBoolean();
      // Uses the same application backup folder that FillItemToControls falls back to when no
      // destination is stored. Like there, Text gets the shortened path and Tag the full one.
      var path = AppHost.MainHost.Instance.FolderStorageManager.BackupFolder.FullName;
      BackupDestinationFolderPathControl.Text = ProducerStringHelper.GetShortenedPath(path, ShortenedLength, ShortenedAlt);
      BackupDestinationFolderPathControl.Tag = path;
      BackupDestinationFolderPathControl.ToolTip = path;
      // Even if the stored default is on, publishing stays off under the DropSys restriction.
      publishToFtpCheckBox.Checked = !_forbidFtpPublish
        && PersistanceHelper.RestoreValue("DefaultBackupToOwnFtpStorage").ToBoolean(true);
    }

    /// <summary>
    /// Returns true when any option differs from the stored defaults, so a defaults button is worth
    /// offering.
    /// </summary>
    public bool WantShowDefaultsButton()
    {
      var ignoreNormal = !storeNormalLocationCheckEdit.Checked;  // if... then they can have different settings
      var areLocationsCorrect =
        _cloudCheckBoxes.All(cb => cb.CheckBox.Checked == PersistanceHelper.RestoreValue($"DefaultBackupToCloudStorage-{cb.CheckBox.Tag}").ToBoolean());
      // The comparison uses the full path in Tag, not the shortened Text.
      var folderDiffers = BackupDestinationFolderPathControl.Tag as string != AppHost.MainHost.Instance.FolderStorageManager.BackupFolder.FullName;

      var ftpThingDefault = publishToFtpCheckBox.Checked == PersistanceHelper.RestoreValue("DefaultBackupToOwnFtpStorage").ToBoolean(true);
      var ignoreFtpThing = _forbidFtpPublish;

      // Example: local folder checked, all cloud boxes match their stored defaults, Tag equals the
      // backup folder, and the publish box differs from its default while _forbidFtpPublish is
      // true. Then isDefault is true and the method returns false. With the local folder
      // unchecked, it always returns true.
      var isDefault = !ignoreNormal && areLocationsCorrect && !folderDiffers && (ignoreFtpThing || ftpThingDefault);
      return !isDefault;
    }

    /// <summary>
    /// Overwrites all four settings on the given object from the current control state. The cloud
    /// names follow slot order.
    /// </summary>
    public void FillInfos(ProjectBackupSettings bs)
    {
      bs.WantRegularDestination = storeNormalLocationCheckEdit.Checked;
      // The DropSys restriction applies here too, whatever the checkbox state.
      bs.PublishToFtp = publishToFtpCheckBox.Checked && !_forbidFtpPublish;
      // ReSharper disable once PossibleNullReferenceException
      bs.DestinationFolderPath = new ZlpDirectoryInfo(BackupDestinationFolderPathControl.Tag as string);
      // Only visible boxes count, so hidden slots never add a location.
      bs.CloudLocationUniqueNames = _cloudCheckBoxes
        .Where(c => c.Visible && c.CheckBox.Checked)
        .Select(c => c.CheckBox.Tag)
        .Cast<string>()
        .ToArray();
    }

    private void BackupDestinationFolderPathControl_EditValueChanged(object sender, EventArgs e)
    {
      PerformUpdateUI();
    }

    /// <summary>
    /// Wired by the designer to all seven cloud checkboxes, not only storeCloud1.
    /// </summary>
    private void storeCloud1CheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      PerformUpdateUI();
    }

    private void publishToFtpCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      PerformUpdateUI();
    }

    private void storeNormalLocationCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      PerformUpdateUI();
    }

    /// <summary>
    /// Text, Tag and ToolTip are replaced only when the dialog returns OK. Cancelling leaves the
    /// previous path in place.
    /// </summary>
    private void BackupDestinationFolderPathControl_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // The dialog opens at the currently selected full path.
      var folderSelector = new FolderSelector(_owner, BackupDestinationFolderPathControl.Tag as string);
      if (folderSelector.ShowDialog() == DialogResult.OK)
      {
        var newPath = folderSelector.FolderPath.FullName;
        // Passes false as the last argument, where FillItemToControls and SetDefaults pass
        // ShortenedAlt.
        BackupDestinationFolderPathControl.Text = ProducerStringHelper.GetShortenedPath(newPath, ShortenedLength, false);
        BackupDestinationFolderPathControl.Tag = newPath;
        BackupDestinationFolderPathControl.ToolTip = newPath;
        PerformUpdateUI();
      }
    }

    /// <summary>
    /// Handles the "Weitere Infos" link anchored at the bottom right of the control.
    /// </summary>
    private void myHyperLinkEdit2_OpenLink(object sender, OpenLinkEventArgs e)
    {
      // Marked handled so the link's default open action does not run. The help command runs
      // instead.
      e.Handled = true;
      // Runs the online command named LocalCloudBackupConfiguration with a null argument.
      AppHost.MainHost.Instance.ExecuteOnlineCommand("LocalCloudBackupConfiguration", null);
    }

    /// <summary>
    /// OK is refused when the local folder is chosen but does not exist. It is also refused when
    /// the local folder is off and no visible cloud location is checked. Publishing to the own
    /// server alone does not count as a destination.
    /// </summary>
    public bool CanOK()
      => !((storeNormalLocationCheckEdit.Checked && !DirectoryExists(BackupDestinationFolderPathControl.Tag as string))
                         || (!storeNormalLocationCheckEdit.Checked && _cloudCheckBoxes.Where(cb => cb.Visible).All(c => !c.CheckBox.Checked)));

    /// <summary>
    /// Disposes the designer component container if one was created, then lets the base class
    /// dispose the child controls.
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
    /// The cloud boxes are placed 23 pixels apart from top 74 to 212, with the publish box at 249.
    /// FillItemToControls derives its publish-box offset from these Top values, so moving them
    /// changes where that box lands. All editors start with EditValue true until filled.
    /// </summary>
    private void InitializeComponent()
    {
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupConfigurationLocationContentControl));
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
      this.myHyperLinkEdit2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
      this.storeNormalLocationCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.publishToFtpCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.BackupDestinationFolderPathControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud1CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud2CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud3CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud4CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud5CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud6CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud7CheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit2.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeNormalLocationCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.publishToFtpCheckBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl.Properties)).BeginInit();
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
      this.storeCloud1CheckEdit.CheckedChanged += new System.EventHandler(this.storeCloud1CheckEdit_CheckedChanged);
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
      this.storeCloud2CheckEdit.CheckedChanged += new System.EventHandler(this.storeCloud1CheckEdit_CheckedChanged);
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
      this.storeCloud3CheckEdit.CheckedChanged += new System.EventHandler(this.storeCloud1CheckEdit_CheckedChanged);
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
      this.storeCloud4CheckEdit.CheckedChanged += new System.EventHandler(this.storeCloud1CheckEdit_CheckedChanged);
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
      this.storeCloud5CheckEdit.CheckedChanged += new System.EventHandler(this.storeCloud1CheckEdit_CheckedChanged);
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
      this.storeCloud6CheckEdit.CheckedChanged += new System.EventHandler(this.storeCloud1CheckEdit_CheckedChanged);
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
      this.storeCloud7CheckEdit.CheckedChanged += new System.EventHandler(this.storeCloud1CheckEdit_CheckedChanged);
      // 
      // myHyperLinkEdit2
      // 
      this.myHyperLinkEdit2.AllowAutoWidth = true;
      this.myHyperLinkEdit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.myHyperLinkEdit2.CausesValidation = false;
      this.myHyperLinkEdit2.EditValue = "Weitere Infos";
      this.myHyperLinkEdit2.HoverColor = System.Drawing.Color.Empty;
      this.myHyperLinkEdit2.Location = new System.Drawing.Point(302, 326);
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
      this.myHyperLinkEdit2.Size = new System.Drawing.Size(89, 24);
      this.myHyperLinkEdit2.TabIndex = 21;
      this.myHyperLinkEdit2.TabStop = false;
      this.myHyperLinkEdit2.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.myHyperLinkEdit2_OpenLink);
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
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
      this.BackupDestinationFolderPathControl.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.BackupDestinationFolderPathControl.Properties.NullValuePrompt = null;
      this.BackupDestinationFolderPathControl.Properties.ReadOnly = true;
      this.BackupDestinationFolderPathControl.Size = new System.Drawing.Size(391, 30);
      this.BackupDestinationFolderPathControl.TabIndex = 12;
      this.BackupDestinationFolderPathControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BackupDestinationFolderPathControl_ButtonClick);
      this.BackupDestinationFolderPathControl.EditValueChanged += new System.EventHandler(this.BackupDestinationFolderPathControl_EditValueChanged);
      // 
      // BackupConfigurationLocationContentControl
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
      this.Controls.Add(this.myHyperLinkEdit2);
      this.Controls.Add(this.storeNormalLocationCheckEdit);
      this.Controls.Add(this.publishToFtpCheckBox);
      this.Controls.Add(this.BackupDestinationFolderPathControl);
      this.Name = "BackupConfigurationLocationContentControl";
      this.Size = new System.Drawing.Size(391, 350);
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud1CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud2CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud3CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud4CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud5CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud6CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeCloud7CheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit2.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.storeNormalLocationCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.publishToFtpCheckBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private MyButtonEdit BackupDestinationFolderPathControl;
    private MyCheckEdit publishToFtpCheckBox;
    private MyCheckEdit storeNormalLocationCheckEdit;
    private MyHyperLinkEdit myHyperLinkEdit2;
    /// <summary>
    /// The seven cloud editors are collected into _cloudCheckBoxes in the constructor in numeric
    /// order. Their names fix which slot each one fills.
    /// </summary>
    private MyCheckEdit storeCloud7CheckEdit;
    private MyCheckEdit storeCloud6CheckEdit;
    private MyCheckEdit storeCloud5CheckEdit;
    private MyCheckEdit storeCloud4CheckEdit;
    private MyCheckEdit storeCloud3CheckEdit;
    private MyCheckEdit storeCloud2CheckEdit;
    private MyCheckEdit storeCloud1CheckEdit;
    /// <summary>
    /// Stays null unless the designer adds non-visual components, which is why Dispose checks it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
  }
}
