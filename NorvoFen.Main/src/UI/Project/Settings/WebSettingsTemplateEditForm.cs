/*
 * Edits one WebSettingsTemplateLink in a modal dialog. Initialize must be called before the form
 * loads, because the Load handler fills the controls from the stored link and then runs the UI
 * update. DoUpdateUI enables OK only when the template folder, resolved against the web folder, is
 * a valid template path. OK copies the controls back into the link; a validation failure keeps the
 * dialog open. A primary template always ends up with an empty output folder and shared assets
 * turned off.
 */
using System;
using System.Windows.Forms;

using ZetaLongPaths;

using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;

using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomForm;

using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Tools;

using NorvoFen.RuntimeBase.App;

using NorvoFen.RuntimeBusinessLogic.Template.Core;

using NorvoFen.RuntimeBusinessLogic.TemplateWebbingConnection;

using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.UI.Project.Settings
{
  public partial class WebSettingsTemplateEditForm : DevExpressXtraFormBase
  {
    /// <summary>
    /// Set by Initialize. The fill methods and the browse handler all dereference it.
    /// </summary>
    private WebSettingsTemplateLink _templateLink;

    public WebSettingsTemplateEditForm()
    {
      InitializeComponent();
    }

    public void Initialize(WebSettingsTemplateLink myTemplateLink)
    {
      _templateLink = myTemplateLink;
    }

    protected override void FillItemToControls()
    {
      base.FillItemToControls();

      // This writes to the link itself before anything is shown, so the change stays even if the
      // user cancels.
      if (_templateLink.IsPrimary)
      {
        _templateLink.RawOutputBaseFolder         = string.Empty;
        _templateLink.UseSharedAssetFiles = false;
      }

      outputFolderTextBox.Text                = _templateLink.RawOutputBaseFolder;
      templateFolderTextBox.Text              = _templateLink.RawTemplateFolder;
      symbolicNameTextBox.Text                = _templateLink.SymbolicName;
      isPrimaryTemplateCheckBox.Checked       = _templateLink.IsPrimary;
      usePrimaryTemplateAssetsCheckBox.Checked = _templateLink.UseSharedAssetFiles;
    }

    protected override void FillControlsToItem()
    {
      base.FillControlsToItem();

      // A name made only of whitespace is rejected here, but a valid name is stored exactly as
      // typed.
      if (string.IsNullOrEmpty(symbolicNameTextBox.Text.Trim()))
      {
        throw new ValidationException(Resources.Str_UIWeb_EnterAUniqueSymbolicNameForTheTemplate);
      }

      if (!ProducerStringHelper.IsValidObjectID(symbolicNameTextBox.Text, ' '))
      {
        throw new ValidationException(Resources.Str_UIWeb_InvalidCharacters);
      }

      _templateLink.RawOutputBaseFolder   = outputFolderTextBox.Text;
      _templateLink.RawTemplateFolder     = templateFolderTextBox.Text;
      _templateLink.SymbolicName          = symbolicNameTextBox.Text;
      _templateLink.IsPrimary             = isPrimaryTemplateCheckBox.Checked;
      _templateLink.UseSharedAssetFiles   = usePrimaryTemplateAssetsCheckBox.Checked;

      // This runs after the checkbox values are copied, so for a primary template it overrides
      // whatever the output folder and asset checkbox held.
      if (_templateLink.IsPrimary)
      {
        _templateLink.RawOutputBaseFolder = string.Empty;
        _templateLink.UseSharedAssetFiles = false;
      }
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (DesignMode || MainHost.Current.IsExiting || (!UuiController.ShouldProcess(information))) return;
      base.DoUpdateUI(information);

      // A chained assignment, so both controls are disabled whenever the primary checkbox is
      // ticked.
      outputFolderTextBox.Enabled = usePrimaryTemplateAssetsCheckBox.Enabled = !isPrimaryTemplateCheckBox.Checked;

      // A relative entry is resolved against the web folder, the same base that the browse handler
      // uses to make the path relative.
      string templateFolderPath = Zeta.EnterpriseLibrary.Common.IO.PathHelper.GetAbsolutePath(templateFolderTextBox.Text.Trim(), MainHost.Current.WebProject.SettingsGeneral.WebFolder.FullName);
      buttonOK.Enabled = TemplateHelper.IsValidTemplatePath(new FileOrDirectoryInfo(templateFolderPath));
    }

    private void WebSettingsTemplateEditForm_Load(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        CenterToParent();
        InitiallyFillLists();
        // The controls are filled before PerformUpdateUI, so the enabled states reflect the loaded
        // values.
        FillItemToControls();
        PerformUpdateUI();
      }
    }
    private void WebSettingsTemplateEditForm_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      try
      {
        FillControlsToItem();
        // The template project is loaded only after validation passes, and only if it is not
        // already loaded.
        if (!(_templateLink.GetTemplateProject().IsLoaded))
        {
          _templateLink.GetTemplateProject().Load();
        }
      }
      catch (ValidationException)
      {
        // Clearing DialogResult cancels the close that the OK button's DialogResult would trigger.
        // The rethrow still lets the error surface.
        DialogResult = DialogResult.None;
        throw;
      }
    }
    private void templateFolderTextBox_TextChanged(object sender, EventArgs e)
    {
      string text = templateFolderTextBox.Text;
      if (!string.IsNullOrEmpty(text))
      {
        // Fields are auto-filled only when they are empty, so the user's own entries are never
        // overwritten.
        if (string.IsNullOrEmpty(symbolicNameTextBox.Text))
        {
          text = PathHelper.ConvertForwardSlashsToBackSlashs(text);
          text = text.Substring(text.LastIndexOf('\\') + 1);
          text = ProducerStringHelper.MakeValidObjectID(text, "_");
          symbolicNameTextBox.Text = text;
        }
        // Re-read the folder text because the block above changed the local copy.
        text = templateFolderTextBox.Text;
        if (string.IsNullOrEmpty(outputFolderTextBox.Text))
        {
          text = PathHelper.ConvertForwardSlashsToBackSlashs(text);
          text = text.Substring(text.LastIndexOf('\\') + 1);
          // The match is case-sensitive. For example, "web/blogtemplate" becomes "blogtemplate",
          // then "blog", before MakeValidObjectID.
          text = text.Replace("template", string.Empty).Trim();
          text = ProducerStringHelper.MakeValidObjectID(text, "_");
          outputFolderTextBox.Text = text;
        }
      }
      PerformUpdateUI();
    }
    private void isPrimaryTemplateCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      PerformUpdateUI();
    }
    private void buttonBrowseTemplateFolder_Click(object sender, EventArgs e)
    {
      using (TemplateProjectOpenForm form = new TemplateProjectOpenForm())
      {
        form.Initialize(MainHost.Current.WebProject.SettingsGeneral.BaseFolder);
        if (form.ShowDialog(this) == DialogResult.OK)
        {
          FileOrDirectoryInfo templateFilePath = form.TemplateFileOrFolderPath;
          if (!TemplateHelper.IsValidTemplatePath(templateFilePath)) throw new Exception();
          
          ZlpDirectoryInfo basefolder = MainHost.Current.WebProject.SettingsGeneral.WebFolder;
          // Setting the text below raises TextChanged, which fills any empty name and output
          // fields.
          _templateLink.RawTemplateFolder = PathHelper.GetRelativePath(basefolder.FullName, templateFilePath.FullName);
          templateFolderTextBox.Text      = _templateLink.RawTemplateFolder;
          PerformUpdateUI();
        }
      }
    }
  }
}
