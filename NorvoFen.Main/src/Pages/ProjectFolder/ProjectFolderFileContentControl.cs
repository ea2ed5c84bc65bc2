/*
 * Edits a web project folder's folder name and its bad-URL link settings, and shows a read-only
 * preview of the folder's full virtual path. The owner form passes itself to Initialize and the
 * folder to SetElementToEdit, then calls the fill methods to copy between the folder and the
 * controls, and calls NotifyLoad to compute the first path. The folder-name drop-down is rebuilt
 * once, on its first popup, from the page manager's folder names plus suggestions built from the
 * owner's name field and the parent page chain. Each edit of the folder name recomputes the path,
 * except while the owner reports DuringFillItemToControls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Pages.ProjectFolder;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;

using ZetaLongPaths;

namespace NorvoFen.Main.Pages.ProjectFolder
{
  public class ProjectFolderFileContentControl : DevExpressXtraUserControlBase
  {
    /// <summary>
    /// The folder being edited; it stays null until SetElementToEdit, and every fill method and
    /// path update reads it.
    /// </summary>
    private WebProjectFolder _elementToEdit;
    /// <summary>
    /// Null means the page manager has not been asked yet.
    /// </summary>
    private string[] _cacheForDistinctFolderNames;
    /// <summary>
    /// Built from the parent page chain on the first popup and kept for the life of the control, so
    /// later renames of parent pages do not show up.
    /// </summary>
    private string _cacheForParentFolderNameHierarchy;
    private ProjectFolderEditForm _owner;
    /// <summary>
    /// Cleared by the first popup that gets past the guards in folderNameComboBox_QueryPopUp.
    /// </summary>
    private bool _needFillFolderNameDropDown = true;
    private UrlEnterUserControl badUrlEnterControl;
    private MyTextEdit completePathTextBox;
    private MyComboBoxEdit folderNameComboBox;
    private MyLabelControl labelControl4;
    private MyLabelControl labelControl23;
    private MyLabelControl labelControl14;
    private MyLabelControl labelControl21;
    private IContainer components = null;

    public ProjectFolderFileContentControl()
    {
      InitializeComponent();
      if (DesignModeHelper.IsDesignMode)
        return;
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // Skips the update while the application is exiting or when the update controller declines
      // this notification.
      if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
        return;
      base.DoUpdateUI(information);
    }

    /// <summary>
    /// Must be called before the drop-down opens or the text changes, since those handlers read the
    /// owner.
    /// </summary>
    public void Initialize(ProjectFolderEditForm owner) => _owner = owner;

    public override void InitiallyFillLists()
    {
      base.InitiallyFillLists();
      string[] folderNames = MainHost.Instance.Project.PageManager.GetDistinctEnteredFolderNames();
      // A null or empty result leaves the list as it is; the first popup clears and rebuilds it
      // anyway.
      if (folderNames == null || folderNames.Length <= 0)
        return;
      this.folderNameComboBox.Properties.Items.AddRange(folderNames.Cast<object>().ToArray<object>());
    }

    public override void FillItemToControls()
    {
      base.FillItemToControls();
      // The link control may pick pages or enter external URLs only, and it starts from the
      // folder's stored bad-URL values.
      badUrlEnterControl.Initialize(new UrlEnterInformation()
      {
        HasNoLinkButton = false,
        CanSelectPages = true,
        CanSelectArticles = false,
        CanSelectFileAssets = false,
        CanSelectImageAssets = false,
        CanSelectLinkAssets = false,
        CanEnterExternalUrl = true,
        CanEnterLinkTarget = false,
        Url = this._elementToEdit.BadUrlAddress,
        Target = this._elementToEdit.BadUrlTarget,
        NoFollow = this._elementToEdit.BadUrlNoFollow
      });
      // Assigning Text here can raise the combo's change events; their handlers return early while
      // the owner's DuringFillItemToControls is true.
      this.folderNameComboBox.Text = this._elementToEdit.FolderName;
    }

    public override void FillControlsToItem()
    {
      base.FillControlsToItem();
      UrlEnterResult result = badUrlEnterControl.GetResult();
      // A null URL or target is stored as an empty string, never null.
      this._elementToEdit.BadUrlAddress = (result.Url == null ? "" : result.Url.Trim()) ?? string.Empty;
      this._elementToEdit.BadUrlTarget = result.Target == null ? "" : result.Target.Trim();
      this._elementToEdit.BadUrlNoFollow = result.NoFollow;
      // Surrounding spaces and leading slashes are removed, so " /shop/ " is stored as "shop/".
      this._elementToEdit.FolderName = this.folderNameComboBox.Text.Trim().TrimStart('/');
    }

    /// <summary>
    /// Must be set before FillItemToControls, FillControlsToItem or NotifyLoad runs.
    /// </summary>
    public void SetElementToEdit(WebProjectFolder value) => this._elementToEdit = value;

    /// <summary>
    /// Rebuilds the drop-down items: cached folder names, then the name suggestion, then the parent
    /// path, then the parent path combined with the suggestion.
    /// </summary>
    private void folderNameComboBox_QueryPopUp(object sender, CancelEventArgs e)
    {
      // Popups during filling are ignored so that loading the item does not rebuild the list.
      if (this._owner.DuringFillItemToControls || this.DesignMode || !this._needFillFolderNameDropDown)
        return;
      // The list is rebuilt only on the first popup; later popups keep the items built here.
      this._needFillFolderNameDropDown = false;
      this.folderNameComboBox.Properties.Items.Clear();
      // Folder names are fetched once per control and reused for later popups.
      if (this._cacheForDistinctFolderNames == null)
        this._cacheForDistinctFolderNames = MainHost.Instance.Project.PageManager.GetDistinctEnteredFolderNames();
      if (this._cacheForDistinctFolderNames != null && this._cacheForDistinctFolderNames.Length != 0)
        this.folderNameComboBox.Properties.Items.AddRange(this._cacheForDistinctFolderNames.Cast<object>().ToArray<object>());
      // Suggestion from the name typed in the owner form, made ID-safe and lower-cased; it is
      // rebuilt on every open because the name can change while the form is open.
      string nameSuggestion = ProducerStringHelper.MakeValidObjectID(this._owner.GetNameTextBoxText(), "-").ToLowerInvariant();
      if (!string.IsNullOrEmpty(nameSuggestion))
        this.folderNameComboBox.Properties.Items.Add(nameSuggestion);
      if (this._cacheForParentFolderNameHierarchy == null)
      {
        List<string> stringList = new List<string>();
        // Walks up from the direct parent to the root, so the collected names come out innermost
        // first and are reversed below.
        for (WebPage webPage = this._elementToEdit.ParentPage; !EmptyHelper.IsNullOrEmpty(webPage); webPage = webPage.ParentPage)
        {
          string parentFolderName = ProducerStringHelper.MakeValidObjectID(webPage.Name, "-").ToLowerInvariant();
          if (!string.IsNullOrEmpty(parentFolderName))
            stringList.Add(parentFolderName);
        }
        stringList.Reverse();
        // Parents whose name turns into an empty ID are skipped, so no empty segments appear. With
        // parents "Shop" and "Summer Sale" and a "-" separator this might give
        // "/shop/summer-sale".
        this._cacheForParentFolderNameHierarchy = string.Join("/", stringList.ToArray());
        // The join has no leading slash, so one is added. With no named parents the result is "/",
        // which is not empty and is still offered.
        if (!this._cacheForParentFolderNameHierarchy.StartsWith("/"))
          this._cacheForParentFolderNameHierarchy = "/" + this._cacheForParentFolderNameHierarchy;
      }
      if (string.IsNullOrEmpty(this._cacheForParentFolderNameHierarchy))
        return;
      // The parent path is only offered when it is non-empty, and the combined path only when the
      // name suggestion is too.
      this.folderNameComboBox.Properties.Items.Add(this._cacheForParentFolderNameHierarchy);
      if (string.IsNullOrEmpty(nameSuggestion))
        return;
      // Joins the parent path and the name suggestion as a virtual path, which offers a folder
      // nested under the parent pages.
      this.folderNameComboBox.Properties.Items.Add(ZlpPathHelper.CombineVirtual(this._cacheForParentFolderNameHierarchy, nameSuggestion));
    }

    /// <summary>
    /// Recomputes the path preview from the current combo text, which is trimmed the same way
    /// FillControlsToItem trims it, so the preview matches what would be saved.
    /// </summary>
    private void updatePath()
    {
      // For example, a text of "/docs" becomes "docs" before it is passed to the page manager.
      string folderName = this.folderNameComboBox.Text.Trim().TrimStart('/');
      // The path always ends with exactly one slash, whatever the page manager returns.
      string str = MainHost.Instance.Project.PageManager.GetVirtualPageFolderPath(this._elementToEdit, this._elementToEdit.RootFolderName, folderName).TrimEnd('/') + "/";
      // A returned "/shop/docs//" is shown as "/shop/docs/".
      this.completePathTextBox.Text = str;
    }

    /// <summary>
    /// Runs when an item is picked from the drop-down.
    /// </summary>
    private void folderNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Changes made while the owner fills the controls are skipped; NotifyLoad computes the path
      // once loading is done.
      if (DesignModeHelper.IsDesignMode || this._owner.DuringFillItemToControls)
        return;
      this.updatePath();
    }

    /// <summary>
    /// Wired to EditValueChanged, so typing and programmatic changes also refresh the path.
    /// </summary>
    private void folderNameComboBox_TextUpdate(object sender, EventArgs e)
    {
      if (DesignModeHelper.IsDesignMode || this._owner.DuringFillItemToControls)
        return;
      this.updatePath();
    }

    /// <summary>
    /// Needs the element to be set first, since updatePath reads it.
    /// </summary>
    public void NotifyLoad() => this.updatePath();

    protected override void Dispose(bool disposing)
    {
      // Releases only the container's components; child controls are disposed by the base class.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls and lays them out, makes the path box read-only, and wires the combo's
    /// SelectedIndexChanged, QueryPopUp and EditValueChanged events to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
      this.badUrlEnterControl = new UrlEnterUserControl();
      this.completePathTextBox = new MyTextEdit();
      this.folderNameComboBox = new MyComboBoxEdit();
      this.labelControl4 = new MyLabelControl();
      this.labelControl23 = new MyLabelControl();
      this.labelControl14 = new MyLabelControl();
      this.labelControl21 = new MyLabelControl();
      this.completePathTextBox.BeginInit();
      this.completePathTextBox.Properties.BeginInit();
      this.folderNameComboBox.Properties.BeginInit();
      this.SuspendLayout();
      this.badUrlEnterControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.badUrlEnterControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
      this.badUrlEnterControl.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.badUrlEnterControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.badUrlEnterControl.Appearance.Options.UseBackColor = true;
      this.badUrlEnterControl.Appearance.Options.UseFont = true;
      this.badUrlEnterControl.Appearance.Options.UseForeColor = true;
      this.badUrlEnterControl.AutoScrollPositionX = 0;
      this.badUrlEnterControl.AutoScrollPositionY = 0;
      this.badUrlEnterControl.CueText = "Klick zum URL auswählen";
      this.badUrlEnterControl.IsModified = true;
      this.badUrlEnterControl.Location = new Point(81, 37);
      this.badUrlEnterControl.Name = "badUrlEnterControl";
      this.badUrlEnterControl.Size = new Size(306, 30);
      this.badUrlEnterControl.TabIndex = 14;
      this.completePathTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.completePathTextBox.CueText = (string) null;
      this.completePathTextBox.Location = new Point(81, 205);
      this.completePathTextBox.Name = "completePathTextBox";
      this.completePathTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.completePathTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      this.completePathTextBox.Properties.Appearance.Options.UseFont = true;
      this.completePathTextBox.Properties.Appearance.Options.UseForeColor = true;
      this.completePathTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
      this.completePathTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.completePathTextBox.Properties.AutoHeight = false;
      this.completePathTextBox.Properties.NullValuePrompt = (string) null;
      this.completePathTextBox.Properties.ReadOnly = true;
      this.completePathTextBox.Size = new Size(306, 30);
      this.completePathTextBox.TabIndex = 21;
      this.folderNameComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.folderNameComboBox.CueText = (string) null;
      this.folderNameComboBox.DisplayMember = (string) null;
      this.folderNameComboBox.Location = new Point(81, 0);
      this.folderNameComboBox.Name = "folderNameComboBox";
      this.folderNameComboBox.Properties.AllowFocused = false;
      this.folderNameComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.folderNameComboBox.Properties.Appearance.Options.UseFont = true;
      this.folderNameComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
      this.folderNameComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.folderNameComboBox.Properties.AutoHeight = false;
      this.folderNameComboBox.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton(ButtonPredefines.Combo)
      });
      this.folderNameComboBox.Properties.CaseSensitiveSearch = true;
      this.folderNameComboBox.Properties.DropDownRows = 20;
      this.folderNameComboBox.Properties.NullValuePrompt = (string) null;
      this.folderNameComboBox.Size = new Size(306, 30);
      this.folderNameComboBox.TabIndex = 12;
      this.folderNameComboBox.SelectedIndexChanged += new EventHandler(this.folderNameComboBox_SelectedIndexChanged);
      this.folderNameComboBox.QueryPopUp += new CancelEventHandler(this.folderNameComboBox_QueryPopUp);
      this.folderNameComboBox.EditValueChanged += new EventHandler(this.folderNameComboBox_TextUpdate);
      this.labelControl4.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.labelControl4.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      this.labelControl4.Appearance.Options.UseFont = true;
      this.labelControl4.Appearance.Options.UseForeColor = true;
      this.labelControl4.IsGrayed = false;
      this.labelControl4.Location = new Point(0, 41);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new Size(62, 19);
      this.labelControl4.TabIndex = 13;
      this.labelControl4.Text = "404-Seite:";
      this.labelControl23.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.labelControl23.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.labelControl23.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      this.labelControl23.Appearance.Options.UseFont = true;
      this.labelControl23.Appearance.Options.UseForeColor = true;
      this.labelControl23.IsGrayed = false;
      this.labelControl23.Location = new Point(0, 210);
      this.labelControl23.Name = "labelControl23";
      this.labelControl23.Size = new Size(30, 19);
      this.labelControl23.TabIndex = 20;
      this.labelControl23.Text = "Pfad:";
      this.labelControl14.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.labelControl14.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      this.labelControl14.Appearance.Options.UseFont = true;
      this.labelControl14.Appearance.Options.UseForeColor = true;
      this.labelControl14.IsGrayed = false;
      this.labelControl14.Location = new Point(0, 5);
      this.labelControl14.Name = "labelControl14";
      this.labelControl14.Size = new Size(47, 19);
      this.labelControl14.TabIndex = 11;
      this.labelControl14.Text = "Ordner:";
      this.labelControl21.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.labelControl21.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      this.labelControl21.Appearance.Options.UseFont = true;
      this.labelControl21.Appearance.Options.UseForeColor = true;
      this.labelControl21.Appearance.Options.UseTextOptions = true;
      this.labelControl21.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.labelControl21.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.labelControl21.IsGrayed = true;
      this.labelControl21.Location = new Point(81, 72);
      this.labelControl21.Name = "labelControl21";
      this.labelControl21.Size = new Size(251, 19);
      this.labelControl21.TabIndex = 15;
      this.labelControl21.Text = "Angezeigte Seite für fehlerhafte Adressen";
      this.Appearance.BackColor = Color.Transparent;
      this.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add((Control) this.badUrlEnterControl);
      this.Controls.Add((Control) this.completePathTextBox);
      this.Controls.Add((Control) this.folderNameComboBox);
      this.Controls.Add((Control) this.labelControl4);
      this.Controls.Add((Control) this.labelControl23);
      this.Controls.Add((Control) this.labelControl14);
      this.Controls.Add((Control) this.labelControl21);
      this.Name = nameof (ProjectFolderFileContentControl);
      this.Size = new Size(387, 235);
      this.completePathTextBox.Properties.EndInit();
      this.completePathTextBox.EndInit();
      this.folderNameComboBox.Properties.EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
