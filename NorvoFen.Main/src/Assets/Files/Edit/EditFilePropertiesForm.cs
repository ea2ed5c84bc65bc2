/*
 * Edits a web file asset in a dialog with four content controls (name, output, file and advanced
 * settings), each on its own tab page, and passes every lifecycle step to all four in the same
 * order. On load it fills the lookup lists, copies FileAsset into the controls, hooks tab
 * initialization and binds the side list to the tab control. OK copies the controls back into
 * FileAsset and generates an object ID when none exists. A refresh request from any content
 * control refreshes the whole form, which then refreshes all four controls.
 */
using System;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGroup;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;

namespace NorvoFen.Main.Assets.Files.Edit {
  public partial class EditFilePropertiesForm : DevExpressXtraFormBase {
    /// <summary>
    /// True only while Load fills lists and copies the asset into the controls, so code that reacts
    /// to control changes can tell programmatic filling from user edits.
    /// </summary>
    internal bool _isDuringFill { get; set; }

    public EditFilePropertiesForm() {
      InitializeComponent();


      // The designer skips this block, so it never wires events or initializes the content
      // controls with a live form.
      if (!DesignModeHelper.IsDesignMode) {
        nameContent.NeedUpdateUI += (a, b) => PerformUpdateUI(null);
        fileContent.NeedUpdateUI += (a, b) => PerformUpdateUI(null);
        outputContent.NeedUpdateUI += (a, b) => PerformUpdateUI(null);
        advancedContent.NeedUpdateUI += (a, b) => PerformUpdateUI(null);


        nameContent.Initialize(this);
        fileContent.Initialize(this);
        outputContent.Initialize(this);
        advancedContent.Initialize(this);

        this.filePropertiesTabPageSelectorControl.EffectiveListBox.WantPutTabPageToNavigationListView += EditFilePropertiesFormNew_WantPutTabPageToNavigationListView;


      }
    }

    /// <summary>
    /// Must be set before OK is pressed, because FillControlsToItem reads ObjectID from it without
    /// a null check.
    /// </summary>
    public WebFileAsset FileAsset { get; set; }

    public override void DoUpdateUI(UpdateUIInformation information) {
      if (!DesignModeHelper.IsDesignMode) {
        // Does nothing while the host is exiting or when UuiController declines this update
        // request.
        if (!MainHost.Instance.IsExiting && UuiController.ShouldProcess(information)) {
          base.DoUpdateUI(information);

          nameContent.PerformUpdateUI(null);
          fileContent.PerformUpdateUI(null);
          outputContent.PerformUpdateUI(null);
          advancedContent.PerformUpdateUI(null);
        }
      }
    }

    protected override void InitiallyFillLists() {
      base.InitiallyFillLists();

      nameContent.InitiallyFillLists();
      fileContent.InitiallyFillLists();
      outputContent.InitiallyFillLists();
      advancedContent.InitiallyFillLists();
    }

    protected override void FillControlsToItem() {
      base.FillControlsToItem();

      nameContent.FillControlsToItem();
      fileContent.FillControlsToItem();
      outputContent.FillControlsToItem();
      advancedContent.FillControlsToItem();

      // Runs after the content controls have written their values, so the ID generator receives
      // the edited asset; an existing ID is kept.
      if (string.IsNullOrEmpty(FileAsset.ObjectID)) {
        FileAsset.ObjectID = MainHost.Instance.Project.AssetManager.GenerateAssetObjectID(FileAsset);
      }
    }

    protected override void FillItemToControls() {
      base.FillItemToControls();

      nameContent.FillItemToControls();
      fileContent.FillItemToControls();
      outputContent.FillItemToControls();
      advancedContent.FillItemToControls();
    }

    private void FilePropertiesForm_Load(object sender, EventArgs e) {
      CenterToParent();

      _isDuringFill = true;
      InitiallyFillLists();
      FillItemToControls();
      _isDuringFill = false;

      // Tab-page initialization events only fire after this call, which is what lets the status
      // tab load lazily.
      ConnectTabControlInitializingEvents(tabControl);

      this.filePropertiesTabPageSelectorControl.EffectiveListBox.BindToTabControl(tabControl);

      PerformUpdateUI(null);
    }

    private void FilePropertiesForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
    }

    private void buttonOK_Click(object sender, EventArgs e) {
      FillControlsToItem();
    }

    /// <summary>
    /// Only the status tab needs work on first display; the file content loads there under a wait
    /// cursor, and the refresh afterwards shows the loaded state.
    /// </summary>
    private void EditFilePropertiesFormNew_InitializeTabPage(object sender, DevExpressXtraFormBase.InitializeTabPageEventArgs e) {
      if (e.TabPage == this.statusInformationTabPage) {
        using (new WaitCursor(this)) {
          fileContent.NotifyInitializeTabPage();

          PerformUpdateUI(null);
        }
      }
    }

    private void EditFilePropertiesFormNew_WantPutTabPageToNavigationListView(object sender, WantPutTabPageToNavigationListViewEventArgs e) {
    }

    private void EditFilePropertiesFormNew_Shown(object sender, EventArgs e) {
      nameContent.NotifyShown();
    }

    public void NotifyOutputFileNameChanged() {
    }
  }
}
