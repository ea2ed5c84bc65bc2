/*
 * Options page that shows whether logging and profiling are on, offers log-file actions, and
 * applies the ticks on save. InitiallyFillLists reads both states from LogFileManager into the
 * check boxes and snapshots them. FillControlsToItem writes the logging tick to a loaded project,
 * then switches each changed setting in LogFileManager and flags a restart on the owner.
 * Initialize and InitiallyFillLists must both run before FillControlsToItem. A drop-down button
 * opens a popup menu whose three items call LogFileManager directly, and two info icons get
 * warning tooltips from a controller this control creates and disposes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Logging;
using NorvoFen.Main.PageContent.Articles.Styles.EditStyleField;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Tools.Options;
#nullable disable

/// <summary>
/// Options page for logging and profiling. Shows the current state, and on save applies it to the
/// open project and flags a restart if either setting changed.
/// </summary>
public class OptionsLogContentControl : DevExpressXtraUserControlBase
{
    /// <summary>
    /// Set by Initialize. FillControlsToItem uses it only to raise NeedAskRestart.
    /// </summary>
    private OptionsForm _owner;
    /// <summary>
    /// Not part of components, so Dispose frees it separately. The null-conditional there covers
    /// design mode, where it is never created.
    /// </summary>
    private readonly MyToolTipController _toolTipController;

    /// <summary>
    /// Both snapshots default to false until InitiallyFillLists runs, so a save before that counts
    /// any checked box as a change. For example, logging loaded as on and left on gives true ==
    /// true, so no restart is asked for.
    /// </summary>
    private bool _initialActivateLoggingCheckBoxChecked;
    private bool _initialActivateProfilingCheckBoxChecked;
    private MySimpleSvgPictureControl myInfoSmallPictureBox2;
    private MySimpleSvgPictureControl myInfoSmallPictureBox1;
    private MyDropDownButton optionsDropDownButton;
    private MyCheckEdit useProfilingCheckEdit;
    private MyCheckEdit useApplicationLoggingCheckBox;
    private MyPopupMenu actionsPopupMenu;
    private BarButtonItem buttonSendFiles;
    private BarButtonItem buttonOpenFolder;
    private BarButtonItem buttonDeleteFiles;
    private MyBarManager barManager;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;

    public OptionsLogContentControl()
    {
        InitializeComponent();

        // The tooltip controller is created only at runtime, so setToolTip must not be called in
        // design mode, where _toolTipController stays null.
        if (!DesignModeHelper.IsDesignMode)
        {
            _toolTipController = ArticleStyleFieldEditForm.CreateToolTipController();

            setToolTip(myInfoSmallPictureBox1, "<b><color=red>Achtung!</color></b> NorvoFen arbeitet dadurch langsamer");
            setToolTip(myInfoSmallPictureBox2, "<b><color=red>Achtung!</color></b> Es werden dadurch sehr viele Daten auf die Festplatte geschrieben");
        }
    }

    /// <summary>
    /// The tooltip and its single item both allow HTML, so the b and color tags in the text render
    /// as formatting instead of showing literally.
    /// </summary>
    private void setToolTip(MySimpleSvgPictureControl control, string infos)
    {
        var superToolTip = new SuperToolTip { AllowHtmlText = DefaultBoolean.True };
        superToolTip.Items.Add(new ToolTipItem { AllowHtmlText = DefaultBoolean.True, Text = infos });

        _toolTipController.SetSuperTip(control, superToolTip);
    }

    public void Initialize(OptionsForm owner)
    {
        _owner = owner;
    }

    #region Updating UI
    public override void DoUpdateUI(UpdateUIInformation information)
    {
        // Skips UI updates in the designer, during application exit, and when the controller
        // filters the request out.
        if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
        {
            base.DoUpdateUI(information);
        }
    }
    #endregion

    public override void InitiallyFillLists()
    {
        base.InitiallyFillLists();

        // The state comes from LogFileManager, not from the project. The project's
        // WantWriteLogFile is only ever written on this page.
        useApplicationLoggingCheckBox.Checked = LogFileManager.IsLoggingActivated;
        useProfilingCheckEdit.Checked = LogFileManager.IsProfilingActivated;

        // Snapshot of the state at load time. FillControlsToItem compares against it, so a restart
        // is requested only when the user actually changed a box, not on every save.
        _initialActivateLoggingCheckBoxChecked = useApplicationLoggingCheckBox.Checked;
        _initialActivateProfilingCheckBoxChecked = useProfilingCheckEdit.Checked;
    }

    public override void FillControlsToItem()
    {
        base.FillControlsToItem();

        WebProject project = MainHost.Instance.Project;
        // With no loaded project the choice is not stored there, but the LogFileManager switch and
        // restart flag below still apply.
        if (project != null && project.IsLoaded)
        {
            // Runs on every save with a loaded project, changed or not. This differs from the
            // LogFileManager switches below, which run only on a change.
            project.SettingsGeneral.WantWriteLogFile = useApplicationLoggingCheckBox.Checked;
            project.SettingsGeneral.Store();
        }

        // Example: logging loaded as off (false) and ticked now (true) differ, so SetLoggingActive
        // runs and a restart is flagged. Ticking and unticking again before saving leaves false ==
        // false, and nothing happens.
        if (_initialActivateLoggingCheckBoxChecked != useApplicationLoggingCheckBox.Checked)
        {
            if (useApplicationLoggingCheckBox.Checked)
            {
                LogFileManager.SetLoggingActive();
            }
            else
            {
                LogFileManager.SetLoggingInactive();
            }

            // The change takes effect only after a restart, so the owner is told to ask for one.
            // Initialize must have been called before saving or this throws.
            _owner.NeedAskRestart = true;
        }

        // Profiling is kept only through LogFileManager and is never written to the project
        // settings.
        if (_initialActivateProfilingCheckBoxChecked != useProfilingCheckEdit.Checked)
        {
            if (useProfilingCheckEdit.Checked)
            {
                LogFileManager.SetProfilingActive();

                // Always true inside this branch, since a changed value that is now checked was
                // unchecked at load. The module check therefore runs on every switch from off to
                // on.
                if (!_initialActivateProfilingCheckBoxChecked)
                {
                    ProfilingManager.CheckDownloadProfilingModule(this);
                }
            }
            else
            {
                LogFileManager.SetProfilingInactive();
            }

            _owner.NeedAskRestart = true;
        }
    }

    private void buttonSendFiles_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Passes null as the argument; what that selects is up to LogFileManager.
        LogFileManager.SendLogFilesToElteVan(null);
    }

    private void buttonOpenFolder_ItemClick(object sender, ItemClickEventArgs e)
    {
        LogFileManager.OpenLogFilesFolders();
    }

    private void buttonDeleteFiles_ItemClick(object sender, ItemClickEventArgs e)
    {
        LogFileManager.DeleteLogFiles();
    }

    /// <summary>
    /// Both check boxes refresh the UI through PerformUpdateUI so dependent state stays in sync
    /// with the ticks. Nothing is saved until FillControlsToItem.
    /// </summary>
    private void useApplicationLoggingCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }

    private void useProfilingCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }

    /// <summary>
    /// Disposes the designer container first, then the separately owned tooltip controller, then
    /// the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        if (disposing)
        {
            _toolTipController?.Dispose();
        }
        base.Dispose(disposing);
    }

    private IContainer components = null;

    #region Windows Form Designer generated code
    /// <summary>
    /// The popup menu needs barManager as its Manager to show its three items. The true flag on
    /// buttonOpenFolder's link starts a new group in the menu. MaxItemId 20 stays above the item
    /// Ids 17 to 19, so items added later get unused Ids.
    /// </summary>
    private void InitializeComponent()
    {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsLogContentControl));
            myInfoSmallPictureBox2 = new MySimpleSvgPictureControl();
            myInfoSmallPictureBox1 = new MySimpleSvgPictureControl();
            optionsDropDownButton = new MyDropDownButton();
            actionsPopupMenu = new MyPopupMenu(components);
            buttonSendFiles = new BarButtonItem();
            buttonOpenFolder = new BarButtonItem();
            buttonDeleteFiles = new BarButtonItem();
            barManager = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            useProfilingCheckEdit = new MyCheckEdit();
            useApplicationLoggingCheckBox = new MyCheckEdit();
            ((ISupportInitialize)(actionsPopupMenu)).BeginInit();
            ((ISupportInitialize)(barManager)).BeginInit();
            ((ISupportInitialize)(useProfilingCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(useApplicationLoggingCheckBox.Properties)).BeginInit();
            SuspendLayout();
            // 
            // myInfoSmallPictureBox2
            // 
            myInfoSmallPictureBox2.Cursor = Cursors.Default;
            myInfoSmallPictureBox2.DrawImageSize = new Size(0, 0);
            myInfoSmallPictureBox2.ImageBackColor = Color.FromArgb(250, 250, 250);
            myInfoSmallPictureBox2.ImageForeColor = Color.FromArgb(106, 106, 106);
            myInfoSmallPictureBox2.Location = new Point(146, 28);
            myInfoSmallPictureBox2.Name = "myInfoSmallPictureBox2";
            myInfoSmallPictureBox2.Size = new Size(16, 16);
            myInfoSmallPictureBox2.SvgImage = (SvgImage)resources.GetObject("myInfoSmallPictureBox2.SvgImage");
            myInfoSmallPictureBox2.TabIndex = 102;
            myInfoSmallPictureBox2.Text = "mySimpleSvgPictureControl1";
            // 
            // myInfoSmallPictureBox1
            // 
            myInfoSmallPictureBox1.Cursor = Cursors.Default;
            myInfoSmallPictureBox1.DrawImageSize = new Size(0, 0);
            myInfoSmallPictureBox1.ImageBackColor = Color.FromArgb(250, 250, 250);
            myInfoSmallPictureBox1.ImageForeColor = Color.FromArgb(106, 106, 106);
            myInfoSmallPictureBox1.Location = new Point(191, 2);
            myInfoSmallPictureBox1.Name = "myInfoSmallPictureBox1";
            myInfoSmallPictureBox1.Size = new Size(16, 16);
            myInfoSmallPictureBox1.SvgImage = (SvgImage)resources.GetObject("myInfoSmallPictureBox1.SvgImage");
            myInfoSmallPictureBox1.TabIndex = 101;
            myInfoSmallPictureBox1.Text = "mySimpleSvgPictureControl1";
            // 
            // optionsDropDownButton
            // 
            optionsDropDownButton.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            optionsDropDownButton.Appearance.Options.UseFont = true;
            optionsDropDownButton.DropDownArrowStyle = DropDownArrowStyle.Show;
            optionsDropDownButton.DropDownControl = actionsPopupMenu;
            optionsDropDownButton.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            optionsDropDownButton.ImageOptions.Location = ImageLocation.MiddleCenter;
            optionsDropDownButton.ImageOptions.SvgImage = (SvgImage)resources.GetObject("optionsDropDownButton.ImageOptions.SvgImage");
            optionsDropDownButton.Location = new Point(0, 62);
            optionsDropDownButton.Name = "optionsDropDownButton";
            optionsDropDownButton.ShowFocusRectangle = DefaultBoolean.False;
            optionsDropDownButton.Size = new Size(86, 26);
            optionsDropDownButton.TabIndex = 100;
            optionsDropDownButton.Text = "AKTION";
            // 
            // actionsPopupMenu
            // 
            actionsPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(buttonSendFiles), new LinkPersistInfo(buttonOpenFolder, true), new LinkPersistInfo(buttonDeleteFiles) });
            actionsPopupMenu.Manager = barManager;
            actionsPopupMenu.Name = "actionsPopupMenu";
            // 
            // buttonSendFiles
            // 
            buttonSendFiles.Caption = "Dateien senden";
            buttonSendFiles.Id = 17;
            buttonSendFiles.Name = "buttonSendFiles";
            buttonSendFiles.ItemClick += buttonSendFiles_ItemClick;
            // 
            // buttonOpenFolder
            // 
            buttonOpenFolder.Caption = "Ordner öffnen";
            buttonOpenFolder.Id = 18;
            buttonOpenFolder.Name = "buttonOpenFolder";
            buttonOpenFolder.ItemClick += buttonOpenFolder_ItemClick;
            // 
            // buttonDeleteFiles
            // 
            buttonDeleteFiles.Caption = "Dateien löschen";
            buttonDeleteFiles.Id = 19;
            buttonDeleteFiles.Name = "buttonDeleteFiles";
            buttonDeleteFiles.ItemClick += buttonDeleteFiles_ItemClick;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { buttonSendFiles, buttonOpenFolder, buttonDeleteFiles });
            barManager.MaxItemId = 20;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new Size(236, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 109);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new Size(236, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new Size(0, 109);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(236, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new Size(0, 109);
            // 
            // useProfilingCheckEdit
            // 
            useProfilingCheckEdit.Location = new Point(0, 26);
            useProfilingCheckEdit.Name = "useProfilingCheckEdit";
            useProfilingCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            useProfilingCheckEdit.Properties.Appearance.Options.UseFont = true;
            useProfilingCheckEdit.Properties.AutoWidth = true;
            useProfilingCheckEdit.Properties.Caption = "P&rofiling aktivieren";
            useProfilingCheckEdit.Size = new Size(136, 19);
            useProfilingCheckEdit.TabIndex = 99;
            useProfilingCheckEdit.CheckedChanged += useProfilingCheckEdit_CheckedChanged;
            // 
            // useApplicationLoggingCheckBox
            // 
            useApplicationLoggingCheckBox.ImeMode = ImeMode.NoControl;
            useApplicationLoggingCheckBox.Location = new Point(0, 0);
            useApplicationLoggingCheckBox.Name = "useApplicationLoggingCheckBox";
            useApplicationLoggingCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            useApplicationLoggingCheckBox.Properties.Appearance.Options.UseFont = true;
            useApplicationLoggingCheckBox.Properties.AutoWidth = true;
            useApplicationLoggingCheckBox.Properties.Caption = "&Protokollierung aktivieren";
            useApplicationLoggingCheckBox.Size = new Size(180, 19);
            useApplicationLoggingCheckBox.TabIndex = 98;
            useApplicationLoggingCheckBox.CheckedChanged += useApplicationLoggingCheckBox_CheckedChanged;
            // 
            // OptionsLogContentControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(myInfoSmallPictureBox2);
            Controls.Add(myInfoSmallPictureBox1);
            Controls.Add(optionsDropDownButton);
            Controls.Add(useProfilingCheckEdit);
            Controls.Add(useApplicationLoggingCheckBox);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "OptionsLogContentControl";
            Size = new Size(236, 109);
            ((ISupportInitialize)(actionsPopupMenu)).EndInit();
            ((ISupportInitialize)(barManager)).EndInit();
            ((ISupportInitialize)(useProfilingCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(useApplicationLoggingCheckBox.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
    }  
    #endregion
}
