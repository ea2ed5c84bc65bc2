/*
 * Shows a modal settings dialog for one WebArticle: its item template (view), CSS class and inline
 * CSS, its visibility (visible, hidden, or scheduled with begin and end dates), its object ID and
 * its always-build flag. Initialize must run before the form is shown, because the Load handler
 * reads _article to fill the lists and controls. FillControlsToItem writes the control values back
 * to the article on OK, on restore and on preview. Two nested collapsible sections resize the form
 * by subtracting measured control distances from _initialHeight. InitiallyFillLists shrinks
 * _initialHeight each time it hides a row.
 */
namespace NorvoFen.Main.Articles.Core {
using MoreLinq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Transitions;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Articles.Helper;
using NorvoFen.Main.Articles.Styles.Css;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel.General;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton.Footer;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomDateEdit;
using SolsaRel.Skinning.CustomDropDownButton.Footer;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;

public class ArticleEditFormAdvanced : DevExpressXtraFormBase {
/// <summary>
/// Tag value that marks an expand button as expanded. Any other Tag counts as collapsed.
/// </summary>
private const string _expanded = "expanded";
/// <summary>
/// These flags are static, so the last expand or collapse choice carries over to the next dialog
/// opened in the same process. The Load handler reads them.
/// </summary>
private static bool _initiallyCollapsed1 = true;
private static bool _initiallyCollapsed2 = true;

/// <summary>
/// Height of the fully expanded form. Each hidden row lowers it, and the toggle methods compute
/// their target heights by subtracting from it.
/// </summary>
private int _initialHeight;
private WebArticle _article;

public ArticleEditFormAdvanced() {
  InitializeComponent();
  if (!DesignMode)
    _initialHeight = Height;
}

/// <summary>
/// Derived from the button Tag, which only the showExpanded and showCollapsed helpers change.
/// </summary>
private bool isExpanded1 {
  get => this.buttonExpandCollapse1.Tag as string == _expanded;
}
private bool isExpanded2 {
  get => this.buttonExpandCollapse2.Tag as string == _expanded;
}

/// <summary>
/// Set only when the restore button led to a successful OK.
/// </summary>
public bool WantRestore { get; private set;}

/// <summary>
/// The restore button is shown only when canRestore is non-null and CanRestore is true. A null
/// SaveDate formats as the default date. The sanitized, trimmed name becomes the only suggestion in
/// the object ID list. A null or empty name gives no suggestion. The current text is saved and put
/// back so that rebuilding the list leaves it unchanged.
/// </summary>
public void Initialize(WebArticle article, string nameRaw, WebArticleAutoSaveController.RestoreInformation canRestore) {
  this.buttonRestoreAutoSavedVersion.Visible = canRestore != null && canRestore.CanRestore;
  if (canRestore?.CanRestore == true) {
    var saveDate = canRestore.SaveDate.GetValueOrDefault();
    this.buttonRestoreAutoSavedVersion.ToolTip = $"Version vom {saveDate:g} ({Sys.FormattingHelperLanguageAware.FormatAgo(saveDate, true)}) wiederherstellen";
  }
  _article = article;
  var objectID = string.IsNullOrEmpty(nameRaw) ? string.Empty : Sys.ProducerStringHelper.MakeValidObjectID(nameRaw.Trim(), "_");
  var originalText = this.objectIDComboBox.Text;
  this.objectIDComboBox.Properties.Items.Clear();
  if (!string.IsNullOrEmpty(nameRaw))
    this.objectIDComboBox.Properties.Items.Add(objectID);
  this.objectIDComboBox.Text = originalText;
}
protected override void FillItemToControls() {
  base.FillItemToControls();
  // Depends on InitiallyFillLists having filled viewComboBox first, and the Load handler calls the
  // two in that order.
  selectItemTemplate(_article.ItemTemplateName);
  this.cssClassTextBox.Text = _article.CssClass;
  this.inlineCssTextBox.Text = _article.InlineCss;
  this.publishRadio.Checked = _article.IsActive;
  this.doNotPublishRadio.Checked = !_article.IsActive;
  this.objectIDComboBox.Text = _article.ObjectID;
  this.idLabel.Text = _article.ID.ToString(CultureInfo.InvariantCulture);

  // Either valid date checks the scheduled radio, which shares radio group 1 with the other two
  // radios and so replaces the choice set just above. An invalid date clears its picker, and
  // FillControlsToItem then stores DateTime.MinValue.
  if (Sys.DateTimeHelper.IsDateValid(_article.ActiveBegin)) {
    this.publishScheduled.Checked = true;
    this.activeBeginDateTimePicker.DateTime = _article.ActiveBegin;
  } else {
    this.activeBeginDateTimePicker.EditValue = null;
  }
  if (Sys.DateTimeHelper.IsDateValid(_article.ActiveEnd)) {
    this.publishScheduled.Checked = true;
    this.activeEndDateTimePicker.DateTime = _article.ActiveEnd;
  } else {
    this.activeEndDateTimePicker.EditValue = null;
  }

  this.alwaysBuildCheckBox.Checked = _article.AlwaysBuild;
}
/// <summary>
/// Matches by InternalName, ignoring case. A null or empty value, or a value with no match, clears
/// the selection, so FillControlsToItem writes null.
/// </summary>
private void selectItemTemplate(string value) {
  if (!string.IsNullOrEmpty(value))
    foreach (ItemTemplateName item in this.viewComboBox.Properties.Items)
      if (item.InternalName.EqualsNoCase(value)) {
        this.viewComboBox.SelectedItem = item;
        return ;
      }
  this.viewComboBox.SelectedIndex = -1;
}
protected override void FillControlsToItem() {
  base.FillControlsToItem();
  var itemTemplateName = this.viewComboBox.SelectedItem as ItemTemplateName;
  _article.ItemTemplateName = itemTemplateName?.InternalName;
  // Both the visible radio and the scheduled radio count as active.
  _article.IsActive = this.publishRadio.Checked || this.publishScheduled.Checked;
  _article.ObjectID = this.objectIDComboBox.Text.Trim();
  _article.CssClass = this.cssClassTextBox.Text.Trim();
  _article.InlineCss = this.inlineCssTextBox.Text.Trim();
  // A date is kept only when the scheduled radio is checked and the picker has a value. Otherwise
  // DateTime.MinValue is stored.
  _article.ActiveBegin = this.activeBeginDateTimePicker.EditValue == null || this.publishRadio.Checked || this.doNotPublishRadio.Checked
    ? DateTime.MinValue
    : this.activeBeginDateTimePicker.DateTime;
  _article.ActiveEnd = this.activeEndDateTimePicker.EditValue == null || this.publishRadio.Checked || this.doNotPublishRadio.Checked
    ? DateTime.MinValue
    : this.activeEndDateTimePicker.DateTime;

  _article.AlwaysBuild = this.alwaysBuildCheckBox.Checked;
}
protected override void InitiallyFillLists() {
  base.InitiallyFillLists();

  // Lists the item templates for the article's style.
  var allItemTemplateNames = new ItemTemplateManager(MainHost.Instance.ScopedTemplateContentReadController)
    .GetItemTemplateNames(_article.StyleName, false);
  allItemTemplateNames.ForEach(name => this.viewComboBox.Properties.Items.Add(name));

  // With zero or one template, the view row is hidden. Every panel control moves up by the gap
  // from the view top to the CSS class top, which is 53 - 16 = 37 at the designer positions. The
  // form height and _initialHeight both shrink by that gap.
  if (this.viewComboBox.Properties.Items.Count <= 1) {
    this.labelView.Visible = false;
    this.viewComboBox.Visible = false;
    var delta = this.cssClassTextBox.Top - this.viewComboBox.Top;
    _initialHeight -= delta;
    foreach (Control ctl in this.panelControl1.Controls)
      ctl.Top -= delta;
    Height = Height - delta;
  }
  // Hides both CSS rows and shrinks by the gap between the inline CSS bottom and the view bottom,
  // which is 120 - 46 = 74 at the designer positions. Only controls with a TabIndex above the
  // inline CSS box's TabIndex of 5 move, so this relies on the tab order following the vertical
  // order.
  if (!_article.GetStyle().ShowCssInputFields) {
    this.labelCssClass.Visible = false;
    this.cssClassTextBox.Visible = false;
    this.labelInlineCss.Visible = false;
    this.inlineCssTextBox.Visible = false;
    var delta = this.inlineCssTextBox.Bottom - this.viewComboBox.Bottom;
    _initialHeight -= delta;
    foreach (Control ctl in this.panelControl1.Controls) {
      if (ctl.TabIndex > this.inlineCssTextBox.TabIndex)
        ctl.Top -= delta;
    }
    Height = Height - delta;
  }
  // When both upper rows are hidden, the section-1 toggle and its separator are hidden as well.
  // After the two earlier shifts, the delta is 29 - 9 + 16 - 0 - 6 = 30.
  if (!this.viewComboBox.Visible && !this.labelCssClass.Visible) {
    this.buttonExpandCollapse1.Visible = false;
    this.separator1.Visible = false;
    var delta = this.collapsiblePanel1.Top - this.viewComboBox.Bottom + this.publishRadio.Top - this.separator1.Top - 6;
    _initialHeight -= delta;
    foreach (Control ctl in this.panelControl1.Controls) {
      if (ctl.TabIndex > this.separator1.TabIndex)
        ctl.Top -= delta;
    }
    Height = Height - delta;
    _initiallyCollapsed1 = false;
    toggleExpand1(false);
  }
}

/// <summary>
/// Skipped in the designer, while the application is exiting, or when the controller rejects the
/// update. The date pickers are editable only while the scheduled radio is checked.
/// </summary>
public override void DoUpdateUI(UpdateUIInformation information) {
  if (!DesignMode &&
      !MainHost.Instance.IsExiting &&
      UuiController.ShouldProcess(information)) {
    base.DoUpdateUI(information);

    this.activeBeginDateTimePicker.Enabled =
      this.activeEndDateTimePicker.Enabled = this.publishScheduled.Checked;
  }
}

/// <summary>
/// To collapse, the target height drops by the distance from the last visible upper row to the
/// bottom of section 1. When animated, the section is hidden only after the transition completes,
/// posted asynchronously to the form, so its contents stay visible while the form shrinks. To
/// expand, the section is shown first and the form then grows. If section 2 is collapsed, the full
/// height is reduced by 287 - 165 = 122 at the designer positions.
/// </summary>
private void toggleExpand1(bool allowAnimation) {
  if (isExpanded1) {
    _initiallyCollapsed1 = true;
    var deltaHeight = this.collapsiblePanel1.Bottom -
                      (this.inlineCssTextBox.Visible ? this.inlineCssTextBox.Bottom : this.viewComboBox.Bottom);
    var toHeight = _initialHeight - deltaHeight;
    if (allowAnimation) {
      var transition = TransitionHelper.CreateDefaultTransition();
      transition.add(this, "Height", toHeight);
      transition.TransitionCompletedEvent += (a, b) => { FormHelper.SyncOrAsyncInvoke(this, AsyncMode.Async, new Action(showCollapsed1Elements)); };
      transition.run();
    } else {
      Height = toHeight;
      showCollapsed1Elements();
    }
  } else {
    _initiallyCollapsed1 = false;
    showExpanded1Elements();
    var deltaExpandedHeight = this.collapsiblePanel2.Bottom - this.activeEndDateTimePicker.Bottom;
    var expandedHeight = _initialHeight - (this.isExpanded2 ? 0 : deltaExpandedHeight);
    if (allowAnimation) {
      var transition = TransitionHelper.CreateDefaultTransition();
      transition.add(this, "Height", expandedHeight);
      transition.run();
    } else {
      Height = expandedHeight;
    }
  }
}
/// <summary>
/// Resizes only while section 1 is expanded. Otherwise it just marks section 2 collapsed and hides
/// it, because the form height already leaves out the whole of section 1.
/// </summary>
private void toggleExpand2(bool allowAnimation) {
  if (isExpanded1)
    if (isExpanded2) {
      _initiallyCollapsed2 = true;
      var deltaHeight = this.collapsiblePanel2.Bottom - this.activeEndDateTimePicker.Bottom;
      var toHeight = _initialHeight - deltaHeight;
      if (allowAnimation) {
        var transition = TransitionHelper.CreateDefaultTransition();
        transition.add(this, "Height", toHeight);
        transition.TransitionCompletedEvent += (a, b) => { FormHelper.SyncOrAsyncInvoke(this, AsyncMode.Async, new Action(showCollapsed2Elements)); };
        transition.run();
      } else {
        Height = toHeight;
        showCollapsed2Elements();
      }
    } else {
      _initiallyCollapsed2 = false;
      showExpanded2Elements();
      // Both sections are expanded here, so the target is the full height.
      var toHeight = _initialHeight;
      if (allowAnimation) {
        var transition = TransitionHelper.CreateDefaultTransition();
        transition.add(this, "Height", toHeight);
        transition.run();
      } else {
        Height = toHeight;
      }
    } else {
    _initiallyCollapsed2 = true;
    showCollapsed2Elements();
  }
}

private void showExpanded1Elements() {
  this.buttonExpandCollapse1.Image = ResourcesHolder.MiniMinus;
  this.buttonExpandCollapse1.Tag = _expanded;
  this.collapsiblePanel1.Visible = true;
}
private void showCollapsed1Elements() {
  this.buttonExpandCollapse1.Image = ResourcesHolder.MiniPlus;
  this.buttonExpandCollapse1.Tag = "collapsed";
  this.collapsiblePanel1.Visible = false;
}

private void showExpanded2Elements() {
  this.buttonExpandCollapse2.Image = ResourcesHolder.MiniMinus;
  this.buttonExpandCollapse2.Tag = _expanded;
  this.collapsiblePanel2.Visible = true;
}
private void showCollapsed2Elements() {
  this.buttonExpandCollapse2.Image = ResourcesHolder.MiniPlus;
  this.buttonExpandCollapse2.Tag = "collapsed";
  this.collapsiblePanel2.Visible = false;
}


/// <summary>
/// Lists are filled before the controls so that the template selection can find its item. Each
/// collapse changes the size, so the form is centered again after it. The preview button appears
/// only when the owner edits an existing article and quick preview is enabled. When the restore
/// button is hidden, the preview button moves into its slot.
/// </summary>
private void ArticleEditForm_Load(object sender, EventArgs e) {

  CenterToParent();

  InitiallyFillLists();
  FillItemToControls();
  if (_initiallyCollapsed1) {
    toggleExpand1(false);
    CenterToParent();
  }
  if (_initiallyCollapsed1 || _initiallyCollapsed2) {
    toggleExpand2(false);
    CenterToParent();
  }


  this.myFormFooterSimpleButton1.Visible = 
    this.Owner is ArticleEditFormBase articleEditFormBase && 
    !(articleEditFormBase.IsNew) &&
    QuickPreviewPageRenderer.IsEnabled;

  if (!this.buttonRestoreAutoSavedVersion.Visible) {
    this.myFormFooterSimpleButton1.Left = this.buttonRestoreAutoSavedVersion.Left;
  }

  PerformUpdateUI(null);
}

private void ArticleEditForm_FormClosing(object sender, FormClosingEventArgs e) {
}

/// <summary>
/// On a ValidationException, DialogResult None keeps the dialog open, and the exception is then
/// rethrown.
/// </summary>
private void buttonOK_Click(object sender, EventArgs e) {
  try {
    FillControlsToItem();
    _article.Validate(true);
  } catch (ValidationException) {
    DialogResult = System.Windows.Forms.DialogResult.None;
    throw;
  }
}

#region UI Updating

private void buttonExpandCollapse2_Click(object sender, EventArgs e) {
  toggleExpand2(true);
}

#region Radio
private void publishRadio_CheckedChanged(object sender, EventArgs e) {
  PerformUpdateUI(null);
}
private void doNotPublishRadio_CheckedChanged(object sender, EventArgs e) {
  PerformUpdateUI(null);
}
private void publishScheduled_CheckedChanged(object sender, EventArgs e) {
  PerformUpdateUI(null);
}
#endregion

#endregion

/// <summary>
/// Runs the OK path, so restore is flagged only after the values were written back and validated.
/// </summary>
private void buttonRestoreAutoSavedVersion_Click(object sender, EventArgs e) {
  this.buttonOK.PerformClick();
  if (this.DialogResult == DialogResult.OK)
    this.WantRestore = true;
}

private void buttonExpandCollapse1_Click(object sender, EventArgs e) {
  toggleExpand1(true);
}

/// <summary>
/// F5 or Ctrl+F6 triggers a preview only while the preview button is visible. The key is still
/// passed to the base handler.
/// </summary>
protected override bool ProcessDialogKey(Keys keyData) {
  if (this.myFormFooterSimpleButton1.Visible) {
    if (keyData == (Keys.Control | Keys.F6) ||
        keyData == Keys.F5) {
      doPreview();
    }
  }
  return base.ProcessDialogKey(keyData);
}

/// <summary>
/// Writes the control values into the article without validating them, so the owner's preview shows
/// edits that are not yet confirmed.
/// </summary>
private void doPreview() {
  this.FillControlsToItem();
  if (this.Owner is ArticleEditFormBase articleEditFormBase) 
    articleEditFormBase.DoPreview();
}

private void myFormFooterSimpleButton1_Click(object sender, EventArgs e) {
  doPreview();
}

protected override void Dispose(bool disposing) {
  if (disposing && this.components != null)
    this.components.Dispose();
  base.Dispose(disposing);
}

/// <summary>
/// Sets the designer positions that the height and offset calculations measure. Clicking a
/// separator runs the matching toggle handler, and both expand buttons start with their Tag set to
/// expanded.
/// </summary>
private void InitializeComponent() {
  this.components = new System.ComponentModel.Container();
  ComponentResourceManager resources = new ComponentResourceManager(typeof(ArticleEditFormAdvanced));
  this.viewComboBox = new MyComboBoxEdit();
  this.labelView = new MyLabelControl();
  this.alwaysBuildCheckBox = new MyCheckEdit();
  this.objectIDComboBox = new MyComboBoxEdit();
  this.labelObjectID = new MyLabelControl();
  this.panelControl1 = new MyPanelControl();
  this.collapsiblePanel1 = new MyPureBorderlessPanelControl();
  this.collapsiblePanel2 = new MyPureBorderlessPanelControl();
  this.labelForID = new MyLabelControl();
  this.separator2 = new LineUserControl();
  this.idLabel = new MyLabelControl();
  this.buttonExpandCollapse2 = new MyFormFooterDropDownButton();
  this.publishRadio = new MyCheckEdit();
  this.labelActiveEnd = new MyLabelControl();
  this.labelActiveBegin = new MyLabelControl();
  this.publishScheduled = new MyCheckEdit();
  this.separator1 = new LineUserControl();
  this.activeBeginDateTimePicker = new MyDateEdit();
  this.activeEndDateTimePicker = new MyDateEdit();
  this.doNotPublishRadio = new MyCheckEdit();
  this.inlineCssTextBox = new InlineCssTextEditBase();
  this.cssClassTextBox = new CssClassTextEditBase();
  this.buttonExpandCollapse1 = new MyFormFooterDropDownButton();
  this.labelInlineCss = new MyLabelControl();
  this.labelCssClass = new MyLabelControl();
  this.buttonCancel = new MySimpleButton();
  this.buttonOK = new MySimpleButton();
  this.formBottomPanel1 = new FormBottomPanel();
  this.buttonRestoreAutoSavedVersion = new MyFormFooterSimpleButton();
  this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
  this.myFormFooterSimpleButton1 = new MyFormFooterSimpleButton();
  ((ISupportInitialize)(this.viewComboBox.Properties)).BeginInit();
  ((ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).BeginInit();
  ((ISupportInitialize)(this.objectIDComboBox.Properties)).BeginInit();
  ((ISupportInitialize)(this.panelControl1)).BeginInit();
  this.panelControl1.SuspendLayout();
  ((ISupportInitialize)(this.collapsiblePanel1)).BeginInit();
  this.collapsiblePanel1.SuspendLayout();
  ((ISupportInitialize)(this.collapsiblePanel2)).BeginInit();
  this.collapsiblePanel2.SuspendLayout();
  ((ISupportInitialize)(this.publishRadio.Properties)).BeginInit();
  ((ISupportInitialize)(this.publishScheduled.Properties)).BeginInit();
  ((ISupportInitialize)(this.activeBeginDateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
  ((ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).BeginInit();
  ((ISupportInitialize)(this.activeEndDateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
  ((ISupportInitialize)(this.activeEndDateTimePicker.Properties)).BeginInit();
  ((ISupportInitialize)(this.doNotPublishRadio.Properties)).BeginInit();
  ((ISupportInitialize)(this.inlineCssTextBox)).BeginInit();
  ((ISupportInitialize)(this.inlineCssTextBox.Properties)).BeginInit();
  ((ISupportInitialize)(this.cssClassTextBox)).BeginInit();
  ((ISupportInitialize)(this.cssClassTextBox.Properties)).BeginInit();
  this.formBottomPanel1.SuspendLayout();
  this.SuspendLayout();
  
  // 
  // viewComboBox
  // 
  this.viewComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
  | AnchorStyles.Right)));
  this.viewComboBox.CueText = null;
  this.viewComboBox.DisplayMember = null;
  this.viewComboBox.Location = new Point(94, 16);
  this.viewComboBox.Name = "viewComboBox";
  this.viewComboBox.Properties.AllowFocused = false;
  this.viewComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.viewComboBox.Properties.Appearance.Options.UseFont = true;
  this.viewComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
  this.viewComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
  this.viewComboBox.Properties.AutoHeight = false;
  this.viewComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
  this.viewComboBox.Properties.DropDownRows = 20;
  this.viewComboBox.Properties.NullValuePrompt = null;
  this.viewComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
  this.viewComboBox.Size = new Size(284, 30);
  this.viewComboBox.TabIndex = 1;
  // 
  // labelView
  // 
  this.labelView.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.labelView.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
  this.labelView.IsGrayed = false;
  this.labelView.Location = new Point(16, 21);
  this.labelView.Name = "labelView";
  this.labelView.Size = new Size(48, 19);
  this.labelView.TabIndex = 0;
  this.labelView.Text = "&Ansicht:";
  // 
  // alwaysBuildCheckBox
  // 
  this.alwaysBuildCheckBox.Location = new Point(0, 86);
  this.alwaysBuildCheckBox.Name = "alwaysBuildCheckBox";
  this.alwaysBuildCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.alwaysBuildCheckBox.Properties.Appearance.Options.UseFont = true;
  this.alwaysBuildCheckBox.Properties.AutoWidth = true;
  this.alwaysBuildCheckBox.Properties.Caption = "Seite jedes mal erstellen";
  this.alwaysBuildCheckBox.Size = new Size(168, 19);
  this.alwaysBuildCheckBox.TabIndex = 5;
  // 
  // objectIDComboBox
  // 
  this.objectIDComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
  | AnchorStyles.Right)));
  this.objectIDComboBox.CueText = null;
  this.objectIDComboBox.DisplayMember = null;
  this.objectIDComboBox.Location = new Point(78, 18);
  this.objectIDComboBox.Name = "objectIDComboBox";
  this.objectIDComboBox.Properties.AllowFocused = false;
  this.objectIDComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.objectIDComboBox.Properties.Appearance.Options.UseFont = true;
  this.objectIDComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
  this.objectIDComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
  this.objectIDComboBox.Properties.AutoHeight = false;
  this.objectIDComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
  this.objectIDComboBox.Properties.DropDownRows = 20;
  this.objectIDComboBox.Properties.NullValuePrompt = null;
  this.objectIDComboBox.Size = new Size(284, 30);
  this.objectIDComboBox.TabIndex = 2;
  // 
  // labelObjectID
  // 
  this.labelObjectID.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.labelObjectID.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
  this.labelObjectID.IsGrayed = false;
  this.labelObjectID.Location = new Point(0, 23);
  this.labelObjectID.Name = "labelObjectID";
  this.labelObjectID.Size = new Size(64, 19);
  this.labelObjectID.TabIndex = 1;
  this.labelObjectID.Text = "Objekt-ID:";
  // 
  // panelControl1
  // 
  this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
  this.panelControl1.Appearance.Options.UseBackColor = true;
  this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
  this.panelControl1.Controls.Add(this.collapsiblePanel1);
  this.panelControl1.Controls.Add(this.inlineCssTextBox);
  this.panelControl1.Controls.Add(this.cssClassTextBox);
  this.panelControl1.Controls.Add(this.buttonExpandCollapse1);
  this.panelControl1.Controls.Add(this.viewComboBox);
  this.panelControl1.Controls.Add(this.labelInlineCss);
  this.panelControl1.Controls.Add(this.labelCssClass);
  this.panelControl1.Controls.Add(this.labelView);
  this.panelControl1.Dock = DockStyle.Fill;
  this.panelControl1.Location = new Point(0, 0);
  this.panelControl1.Name = "panelControl1";
  this.panelControl1.Padding = new Padding(16);
  this.panelControl1.Size = new Size(419, 445);
  this.panelControl1.TabIndex = 0;
  // 
  // collapsiblePanel1
  // 
  this.collapsiblePanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
  | AnchorStyles.Right)));
  this.collapsiblePanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
  this.collapsiblePanel1.Controls.Add(this.collapsiblePanel2);
  this.collapsiblePanel1.Controls.Add(this.buttonExpandCollapse2);
  this.collapsiblePanel1.Controls.Add(this.publishRadio);
  this.collapsiblePanel1.Controls.Add(this.labelActiveEnd);
  this.collapsiblePanel1.Controls.Add(this.labelActiveBegin);
  this.collapsiblePanel1.Controls.Add(this.publishScheduled);
  this.collapsiblePanel1.Controls.Add(this.separator1);
  this.collapsiblePanel1.Controls.Add(this.activeBeginDateTimePicker);
  this.collapsiblePanel1.Controls.Add(this.activeEndDateTimePicker);
  this.collapsiblePanel1.Controls.Add(this.doNotPublishRadio);
  this.collapsiblePanel1.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.collapsiblePanel1.Location = new Point(16, 140);
  this.collapsiblePanel1.Name = "collapsiblePanel1";
  this.collapsiblePanel1.Size = new Size(387, 287);
  this.collapsiblePanel1.TabIndex = 8;
  this.collapsiblePanel1.Tag = "g1";
  // 
  // collapsiblePanel2
  // 
  this.collapsiblePanel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
  | AnchorStyles.Right)));
  this.collapsiblePanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
  this.collapsiblePanel2.Controls.Add(this.labelObjectID);
  this.collapsiblePanel2.Controls.Add(this.objectIDComboBox);
  this.collapsiblePanel2.Controls.Add(this.alwaysBuildCheckBox);
  this.collapsiblePanel2.Controls.Add(this.labelForID);
  this.collapsiblePanel2.Controls.Add(this.separator2);
  this.collapsiblePanel2.Controls.Add(this.idLabel);
  this.collapsiblePanel2.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.collapsiblePanel2.Location = new Point(0, 183);
  this.collapsiblePanel2.Name = "collapsiblePanel2";
  this.collapsiblePanel2.Size = new Size(387, 104);
  this.collapsiblePanel2.TabIndex = 9;
  this.collapsiblePanel2.Tag = "g2";
  // 
  // labelForID
  // 
  this.labelForID.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.labelForID.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
  this.labelForID.IsGrayed = false;
  this.labelForID.Location = new Point(0, 58);
  this.labelForID.Name = "labelForID";
  this.labelForID.Size = new Size(62, 19);
  this.labelForID.TabIndex = 3;
  this.labelForID.Text = "Artikel-ID:";
  // 
  // separator2
  // 
  this.separator2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
  | AnchorStyles.Right)));
  this.separator2.Location = new Point(0, 0);
  this.separator2.Margin = new Padding(0);
  this.separator2.Name = "separator2";
  this.separator2.Size = new Size(387, 1);
  this.separator2.TabIndex = 0;
  this.separator2.Click += new EventHandler(this.buttonExpandCollapse2_Click);
  // 
  // idLabel
  // 
  this.idLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.idLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
  this.idLabel.IsGrayed = false;
  this.idLabel.Location = new Point(78, 58);
  this.idLabel.Name = "idLabel";
  this.idLabel.Size = new Size(34, 19);
  this.idLabel.TabIndex = 4;
  this.idLabel.Text = "<ID>";
  // 
  // buttonExpandCollapse2
  // 
  this.buttonExpandCollapse2.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
  this.buttonExpandCollapse2.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.buttonExpandCollapse2.Appearance.Options.UseFont = true;
  this.buttonExpandCollapse2.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
  this.buttonExpandCollapse2.Image = ((System.Drawing.Image)(resources.GetObject("buttonExpandCollapse2.Image")));
  this.buttonExpandCollapse2.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
  this.buttonExpandCollapse2.Location = new Point(369, 141);
  this.buttonExpandCollapse2.Name = "buttonExpandCollapse2";
  this.buttonExpandCollapse2.Size = new Size(18, 18);
  this.buttonExpandCollapse2.TabIndex = 8;
  this.buttonExpandCollapse2.Tag = _expanded;
  this.buttonExpandCollapse2.WantCenterDropDownArrow = true;
  this.buttonExpandCollapse2.Click += new EventHandler(this.buttonExpandCollapse2_Click);
  // 
  // publishRadio
  // 
  this.publishRadio.Location = new Point(0, 16);
  this.publishRadio.Name = "publishRadio";
  this.publishRadio.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.publishRadio.Properties.Appearance.Options.UseFont = true;
  this.publishRadio.Properties.AutoWidth = true;
  this.publishRadio.Properties.Caption = "Artikel ist sichtbar";
  this.publishRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
  this.publishRadio.Properties.RadioGroupIndex = 1;
  this.publishRadio.Size = new Size(132, 19);
  this.publishRadio.TabIndex = 1;
  this.publishRadio.TabStop = false;
  this.publishRadio.CheckedChanged += new EventHandler(this.publishRadio_CheckedChanged);
  // 
  // labelActiveEnd
  // 
  this.labelActiveEnd.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.labelActiveEnd.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
  this.labelActiveEnd.IsGrayed = false;
  this.labelActiveEnd.Location = new Point(37, 140);
  this.labelActiveEnd.Name = "labelActiveEnd";
  this.labelActiveEnd.Size = new Size(73, 19);
  this.labelActiveEnd.TabIndex = 6;
  this.labelActiveEnd.Text = "Sichtbar bis:";
  // 
  // labelActiveBegin
  // 
  this.labelActiveBegin.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.labelActiveBegin.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
  this.labelActiveBegin.IsGrayed = false;
  this.labelActiveBegin.Location = new Point(37, 103);
  this.labelActiveBegin.Name = "labelActiveBegin";
  this.labelActiveBegin.Size = new Size(79, 19);
  this.labelActiveBegin.TabIndex = 4;
  this.labelActiveBegin.Text = "Sichtbar von:";
  // 
  // publishScheduled
  // 
  this.publishScheduled.Location = new Point(0, 72);
  this.publishScheduled.Name = "publishScheduled";
  this.publishScheduled.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.publishScheduled.Properties.Appearance.Options.UseFont = true;
  this.publishScheduled.Properties.AutoWidth = true;
  this.publishScheduled.Properties.Caption = "Zeitgesteuerte Sichtbarkeit:";
  this.publishScheduled.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
  this.publishScheduled.Properties.RadioGroupIndex = 1;
  this.publishScheduled.Size = new Size(189, 19);
  this.publishScheduled.TabIndex = 3;
  this.publishScheduled.TabStop = false;
  this.publishScheduled.CheckedChanged += new EventHandler(this.publishScheduled_CheckedChanged);
  // 
  // separator1
  // 
  this.separator1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
  | AnchorStyles.Right)));
  this.separator1.Location = new Point(0, 0);
  this.separator1.Margin = new Padding(0);
  this.separator1.Name = "separator1";
  this.separator1.Size = new Size(387, 1);
  this.separator1.TabIndex = 0;
  this.separator1.Click += new EventHandler(this.buttonExpandCollapse1_Click);
  // 
  // activeBeginDateTimePicker
  // 
  this.activeBeginDateTimePicker.EditValue = new DateTime(2012, 4, 20, 0, 0, 0, 0);
  this.activeBeginDateTimePicker.Location = new Point(124, 98);
  this.activeBeginDateTimePicker.Name = "activeBeginDateTimePicker";
  this.activeBeginDateTimePicker.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.activeBeginDateTimePicker.Properties.Appearance.Options.UseFont = true;
  this.activeBeginDateTimePicker.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
  this.activeBeginDateTimePicker.Properties.AppearanceDisabled.Options.UseForeColor = true;
  this.activeBeginDateTimePicker.Properties.AutoHeight = false;
  this.activeBeginDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
  this.activeBeginDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
  new DevExpress.XtraEditors.Controls.EditorButton()});
  this.activeBeginDateTimePicker.Size = new Size(152, 30);
  this.activeBeginDateTimePicker.TabIndex = 5;
  // 
  // activeEndDateTimePicker
  // 
  this.activeEndDateTimePicker.EditValue = new DateTime(2012, 4, 20, 0, 0, 0, 0);
  this.activeEndDateTimePicker.Location = new Point(124, 135);
  this.activeEndDateTimePicker.Name = "activeEndDateTimePicker";
  this.activeEndDateTimePicker.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.activeEndDateTimePicker.Properties.Appearance.Options.UseFont = true;
  this.activeEndDateTimePicker.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
  this.activeEndDateTimePicker.Properties.AppearanceDisabled.Options.UseForeColor = true;
  this.activeEndDateTimePicker.Properties.AutoHeight = false;
  this.activeEndDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
  this.activeEndDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
  new DevExpress.XtraEditors.Controls.EditorButton()});
  this.activeEndDateTimePicker.Size = new Size(152, 30);
  this.activeEndDateTimePicker.TabIndex = 7;
  // 
  // doNotPublishRadio
  // 
  this.doNotPublishRadio.Location = new Point(0, 44);
  this.doNotPublishRadio.Name = "doNotPublishRadio";
  this.doNotPublishRadio.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.doNotPublishRadio.Properties.Appearance.Options.UseFont = true;
  this.doNotPublishRadio.Properties.AutoWidth = true;
  this.doNotPublishRadio.Properties.Caption = "Artikel ist unsichtbar";
  this.doNotPublishRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
  this.doNotPublishRadio.Properties.RadioGroupIndex = 1;
  this.doNotPublishRadio.Size = new Size(148, 19);
  this.doNotPublishRadio.TabIndex = 2;
  this.doNotPublishRadio.TabStop = false;
  this.doNotPublishRadio.CheckedChanged += new EventHandler(this.doNotPublishRadio_CheckedChanged);
  // 
  // inlineCssTextBox
  // 
  this.inlineCssTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
  | AnchorStyles.Right)));
  this.inlineCssTextBox.CueText = null;
  this.inlineCssTextBox.Location = new Point(94, 90);
  this.inlineCssTextBox.Name = "inlineCssTextBox";
  this.inlineCssTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.inlineCssTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
  this.inlineCssTextBox.Properties.Appearance.Options.UseFont = true;
  this.inlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
  this.inlineCssTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
  this.inlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
  this.inlineCssTextBox.Properties.AutoHeight = false;
  this.inlineCssTextBox.Properties.NullValuePrompt = null;
  this.inlineCssTextBox.Size = new Size(284, 30);
  this.inlineCssTextBox.TabIndex = 5;
  // 
  // cssClassTextBox
  // 
  this.cssClassTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
  | AnchorStyles.Right)));
  this.cssClassTextBox.CueText = null;
  this.cssClassTextBox.Location = new Point(94, 53);
  this.cssClassTextBox.Name = "cssClassTextBox";
  this.cssClassTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.cssClassTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
  this.cssClassTextBox.Properties.Appearance.Options.UseFont = true;
  this.cssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
  this.cssClassTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
  this.cssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
  this.cssClassTextBox.Properties.AutoHeight = false;
  this.cssClassTextBox.Properties.NullValuePrompt = null;
  this.cssClassTextBox.Size = new Size(284, 30);
  this.cssClassTextBox.TabIndex = 3;
  // 
  // buttonExpandCollapse1
  // 
  this.buttonExpandCollapse1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
  this.buttonExpandCollapse1.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.buttonExpandCollapse1.Appearance.Options.UseFont = true;
  this.buttonExpandCollapse1.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
  this.buttonExpandCollapse1.Image = ((System.Drawing.Image)(resources.GetObject("buttonExpandCollapse1.Image")));
  this.buttonExpandCollapse1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
  this.buttonExpandCollapse1.Location = new Point(385, 96);
  this.buttonExpandCollapse1.Name = "buttonExpandCollapse1";
  this.buttonExpandCollapse1.Size = new Size(18, 18);
  this.buttonExpandCollapse1.TabIndex = 6;
  this.buttonExpandCollapse1.Tag = _expanded;
  this.buttonExpandCollapse1.WantCenterDropDownArrow = true;
  this.buttonExpandCollapse1.Click += new EventHandler(this.buttonExpandCollapse1_Click);
  // 
  // labelInlineCss
  // 
  this.labelInlineCss.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.labelInlineCss.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
  this.labelInlineCss.IsGrayed = false;
  this.labelInlineCss.Location = new Point(16, 95);
  this.labelInlineCss.Name = "labelInlineCss";
  this.labelInlineCss.Size = new Size(65, 19);
  this.labelInlineCss.TabIndex = 4;
  this.labelInlineCss.Text = "&Inline-CSS:";
  // 
  // labelCssClass
  // 
  this.labelCssClass.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.labelCssClass.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
  this.labelCssClass.IsGrayed = false;
  this.labelCssClass.Location = new Point(16, 58);
  this.labelCssClass.Name = "labelCssClass";
  this.labelCssClass.Size = new Size(69, 19);
  this.labelCssClass.TabIndex = 2;
  this.labelCssClass.Text = "CSS-&Klasse:";
  // 
  //buttonCancel
  // 
  this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
  this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
  this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.buttonCancel.Appearance.Options.UseFont = true;
  this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
  this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
  this.buttonCancel.InternalImageOffset = new Point(0, 0);
  this.buttonCancel.Location = new Point(312, 8);
  this.buttonCancel.Name = "buttonCancel";
  this.buttonCancel.Size = new Size(93, 28);
  this.buttonCancel.TabIndex = 1;
  this.buttonCancel.Text = "Abbrechen";
  this.buttonCancel.WantDrawFocusRectangle = true;
  // 
  //buttonOK
  // 
  this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
  this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
  this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.buttonOK.Appearance.Options.UseFont = true;
  this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
  this.buttonOK.InternalCaptionOffset = new Point(0, 0);
  this.buttonOK.InternalImageOffset = new Point(0, 0);
  this.buttonOK.Location = new Point(214, 8);
  this.buttonOK.Name = "buttonOK";
  this.buttonOK.Size = new Size(93, 28);
  this.buttonOK.TabIndex = 0;
  this.buttonOK.Text = "OK";
  this.buttonOK.WantDrawFocusRectangle = true;
  this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
  // 
  // formBottomPanel1
  // 
  this.formBottomPanel1.Controls.Add(this.myFormFooterSimpleButton1);
  this.formBottomPanel1.Controls.Add(this.buttonRestoreAutoSavedVersion);
  this.formBottomPanel1.Controls.Add(this.buttonCancel);
  this.formBottomPanel1.Controls.Add(this.buttonOK);
  this.formBottomPanel1.Dock = DockStyle.Bottom;
  this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.formBottomPanel1.Location = new Point(0, 445);
  this.formBottomPanel1.Name = "formBottomPanel1";
  this.formBottomPanel1.Size = new Size(419, 44);
  this.formBottomPanel1.TabIndex = 1;
  // 
  // buttonRestoreAutoSavedVersion
  // 
  this.buttonRestoreAutoSavedVersion.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
  this.buttonRestoreAutoSavedVersion.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.buttonRestoreAutoSavedVersion.Appearance.Options.UseFont = true;
  this.buttonRestoreAutoSavedVersion.Image = ((System.Drawing.Image)(resources.GetObject("buttonRestoreAutoSavedVersion.Image")));
  this.buttonRestoreAutoSavedVersion.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
  this.buttonRestoreAutoSavedVersion.InternalCaptionOffset = new Point(0, 0);
  this.buttonRestoreAutoSavedVersion.InternalImageOffset = new Point(0, 0);
  this.buttonRestoreAutoSavedVersion.Location = new Point(9, 8);
  this.buttonRestoreAutoSavedVersion.Name = "buttonRestoreAutoSavedVersion";
  this.buttonRestoreAutoSavedVersion.Size = new Size(28, 28);
  this.buttonRestoreAutoSavedVersion.TabIndex = 2;
  this.buttonRestoreAutoSavedVersion.ToolTip = "Vorherige Version";
  this.buttonRestoreAutoSavedVersion.Visible = false;
  this.buttonRestoreAutoSavedVersion.Click += new EventHandler(this.buttonRestoreAutoSavedVersion_Click);
  // 
  // myFormFooterSimpleButton1
  // 
  this.myFormFooterSimpleButton1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
  this.myFormFooterSimpleButton1.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.myFormFooterSimpleButton1.Appearance.Options.UseFont = true;
  this.myFormFooterSimpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("myFormFooterSimpleButton1.Image")));
  this.myFormFooterSimpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
  this.myFormFooterSimpleButton1.InternalCaptionOffset = new Point(0, 0);
  this.myFormFooterSimpleButton1.InternalImageOffset = new Point(0, 0);
  this.myFormFooterSimpleButton1.Location = new Point(42, 8);
  this.myFormFooterSimpleButton1.Name = "myFormFooterSimpleButton1";
  this.myFormFooterSimpleButton1.Size = new Size(28, 28);
  this.myFormFooterSimpleButton1.TabIndex = 9;
  this.myFormFooterSimpleButton1.ToolTip = "Vorschau (F5)";
  this.myFormFooterSimpleButton1.Click += new EventHandler(this.myFormFooterSimpleButton1_Click);
  // 
  // ArticleEditFormAdvanced
  // 
  this.AcceptButton = this.buttonOK;
  this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
  this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
  this.Appearance.Options.UseBackColor = true;
  this.Appearance.Options.UseFont = true;
  this.Appearance.Options.UseForeColor = true;
  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
  this.CancelButton = this.buttonCancel;
  this.ClientSize = new Size(419, 489);
  this.Controls.Add(this.panelControl1);
  this.Controls.Add(this.formBottomPanel1);
  this.Font = new System.Drawing.Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
  this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
  this.MaximizeBox = false;
  this.MinimizeBox = false;
  this.Name = "ArticleEditFormAdvanced";
  this.ShowInTaskbar = false;
  this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
  this.Text = "Einstellungen";
  this.FormClosing += new FormClosingEventHandler(this.ArticleEditForm_FormClosing);
  this.Load += new EventHandler(this.ArticleEditForm_Load);
  ((ISupportInitialize)(this.viewComboBox.Properties)).EndInit();
  ((ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).EndInit();
  ((ISupportInitialize)(this.objectIDComboBox.Properties)).EndInit();
  ((ISupportInitialize)(this.panelControl1)).EndInit();
  this.panelControl1.ResumeLayout(false);
  this.panelControl1.PerformLayout();
  ((ISupportInitialize)(this.collapsiblePanel1)).EndInit();
  this.collapsiblePanel1.ResumeLayout(false);
  this.collapsiblePanel1.PerformLayout();
  ((ISupportInitialize)(this.collapsiblePanel2)).EndInit();
  this.collapsiblePanel2.ResumeLayout(false);
  this.collapsiblePanel2.PerformLayout();
  ((ISupportInitialize)(this.publishRadio.Properties)).EndInit();
  ((ISupportInitialize)(this.publishScheduled.Properties)).EndInit();
  ((ISupportInitialize)(this.activeBeginDateTimePicker.Properties.CalendarTimeProperties)).EndInit();
  ((ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).EndInit();
  ((ISupportInitialize)(this.activeEndDateTimePicker.Properties.CalendarTimeProperties)).EndInit();
  ((ISupportInitialize)(this.activeEndDateTimePicker.Properties)).EndInit();
  ((ISupportInitialize)(this.doNotPublishRadio.Properties)).EndInit();
  ((ISupportInitialize)(this.inlineCssTextBox.Properties)).EndInit();
  ((ISupportInitialize)(this.inlineCssTextBox)).EndInit();
  ((ISupportInitialize)(this.cssClassTextBox.Properties)).EndInit();
  ((ISupportInitialize)(this.cssClassTextBox)).EndInit();
  this.formBottomPanel1.ResumeLayout(false);
  this.ResumeLayout(false);
}

/// <summary>
/// Holds components such as the tooltip controller, and Dispose releases them.
/// </summary>
private System.ComponentModel.IContainer components;
private MySimpleButton buttonCancel;
private MySimpleButton buttonOK;
private MyLabelControl labelInlineCss;
private MyLabelControl labelCssClass;
private MyComboBoxEdit viewComboBox;
private MyLabelControl labelView;
private MyPanelControl panelControl1;
private InlineCssTextEditBase inlineCssTextBox;
private CssClassTextEditBase cssClassTextBox;
private MyCheckEdit alwaysBuildCheckBox;
private MyComboBoxEdit objectIDComboBox;
private MyLabelControl labelObjectID;
private LineUserControl separator2;
private MyPureBorderlessPanelControl collapsiblePanel1;
private MyCheckEdit doNotPublishRadio;
private MyDateEdit activeEndDateTimePicker;
private MyDateEdit activeBeginDateTimePicker;
private MyCheckEdit publishScheduled;
private MyLabelControl labelActiveBegin;
private MyLabelControl labelActiveEnd;
private DevExpress.Utils.ToolTipController toolTipController1;
private MyCheckEdit publishRadio;
private MyFormFooterDropDownButton buttonExpandCollapse1;
private FormBottomPanel formBottomPanel1;
private MyPureBorderlessPanelControl collapsiblePanel2;
private LineUserControl separator1;
private MyLabelControl idLabel;
private MyLabelControl labelForID;
private MyFormFooterDropDownButton buttonExpandCollapse2;
private MyFormFooterSimpleButton buttonRestoreAutoSavedVersion;
private MyFormFooterSimpleButton myFormFooterSimpleButton1;
}
}
