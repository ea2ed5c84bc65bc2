/*
 * Dialog for editing one paragraph column: its CSS class, its inline CSS, and the style-driven
 * fields shown in an embedded surface editor. Initialize must run before the form is shown. It
 * stores the column, picks its style, collapses the layout when parts don't apply, connects the
 * surface editor, creates a preview renderer for the column's page, and fills the controls.
 * FillItemToControls and FillControlsToItem copy values in each direction; OK and preview both
 * write back and call Store. Live field changes go to a live-changing controller keyed by the
 * column ID, which is asked to reset them when the dialog closes without OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Logging;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.Main.PageContent.Articles.Styles.Css;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;

namespace NorvoFen.Main.PageContent.ParagraphColumns
{
  public class ParagraphColumnEditForm : ParagraphAndColumEditFormBase, ISimpleLiveNameValueStorage, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm
  {
    private WebParagraphColumn _paragraphColumn;
    internal const int AddToFix = 8;
    private IContainer components;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    private MySimpleButton buttonCancel;
    private MySimpleButton buttonOK;
    private MyPanelControl panelControl1;
    private ArticleSurfaceEditorUserControl tempControl;
    private InlineCssTextEditBase paragraphColumnInlineCssTextEdit;
    private CssClassTextEditBase paragraphColumnCssClassTextEdit;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl paragraphColumnInlineCssLabel;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl paragraphColumnCssClassLabel;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonQuickPreview;

    /// <summary>
    /// Null until Initialize runs. Each Initialize call disposes the previous renderer and creates
    /// a new one for the column's page; OnDisposing releases it.
    /// </summary>
    public QuickPreviewPageRenderer QuickPreviewPageRenderer { get; private set; }

    /// <summary>
    /// Design mode skips the runtime tweaks. InitialMinimumSize records the designer minimum here,
    /// and Initialize overwrites it when the column has no style.
    /// </summary>
    public ParagraphColumnEditForm()
    {
      this.InitializeComponent();
      if (this.DesignMode)
        return;
      this.tempControl.BackColor = Color.Transparent;
      this.InitialMinimumSize = this.MinimumSize;
    }

    /// <summary>
    /// Needs Initialize to have set _paragraphColumn. The base fills first, then the two CSS
    /// fields, then the surface editor reads its values from the item. The preview button's
    /// visibility follows the static QuickPreviewPageRenderer.IsEnabled flag, not the instance.
    /// </summary>
    protected override void FillItemToControls()
    {
      base.FillItemToControls();
      this.paragraphColumnCssClassTextEdit.Text = this._paragraphColumn.CssClass;
      this.paragraphColumnInlineCssTextEdit.Text = this._paragraphColumn.InlineCss;
      this.tempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, true, this);
      this.buttonQuickPreview.Visible = QuickPreviewPageRenderer.IsEnabled;
    }

    /// <summary>
    /// Both CSS strings are trimmed before being written. Nothing is persisted here; callers call
    /// Store themselves.
    /// </summary>
    protected override void FillControlsToItem()
    {
      base.FillControlsToItem();
      this._paragraphColumn.CssClass = this.paragraphColumnCssClassTextEdit.Text.Trim();
      this._paragraphColumn.InlineCss = this.paragraphColumnInlineCssTextEdit.Text.Trim();
      this.tempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, true, this);
    }

    /// <summary>
    /// Control values are written into the column and stored before the render is queued, so the
    /// preview reflects unsaved edits.
    /// </summary>
    void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
    {
      this.FillControlsToItem();
      this._paragraphColumn.Store(null);
      this.QuickPreviewPageRenderer.EnqueueGenerate(this._paragraphColumn);
    }

    /// <summary>
    /// A new context is built on each change, identifying the column by ID. The control argument is
    /// not passed on; only the field definition and the new value are.
    /// </summary>
    void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive)
    {
      LiveChangingContext context = new LiveChangingContext()
      {
        ContextID = this._paragraphColumn.ID,
        ContextType = LiveChangingContextType.ParagraphColumn
      };
      new ControlValueLiveChangingController().HandleControlValueChanged(context, fieldDefinition, newControlValue, null);
    }

    protected override void OnDisposing(EventArgs args)
    {
      if (this.QuickPreviewPageRenderer != null)
        DisposeExtensions.CheckDispose(this.QuickPreviewPageRenderer);
      this.QuickPreviewPageRenderer = null;
    }

    /// <summary>
    /// Order matters: the style and layout checks resize the controls before the surface editor
    /// connects, and the controls are filled last, after the renderer exists.
    /// </summary>
    public void Initialize(WebParagraphColumn paragraphColumn)
    {
      this._paragraphColumn = paragraphColumn;
      this.Style = ((IDynamicDialogPartProvider) paragraphColumn).ArticleStyle;
      // Without a style the surface editor is hidden and the CSS rows move up by the gap it
      // occupied. With the designer values this gap is 317 - 16 = 301: the class edit moves from
      // 317 to 16, the inline edit from 354 to 53, and the form shrinks by 301 with its height
      // then fixed.
      if (this.Style == null)
      {
        this.tempControl.Visible = false;
        int removedHeight = this.paragraphColumnCssClassTextEdit.Top - this.tempControl.Top;
        this.Height -= removedHeight;
        this.CenterToParent();
        this.MinimumSize = this.Size;
        this.InitialMinimumSize = this.Size;
        this.MaximumSize = new Size(16384, this.Height);
        this.paragraphColumnCssClassTextEdit.Top = this.paragraphColumnCssClassTextEdit.Top - removedHeight;
        this.paragraphColumnInlineCssTextEdit.Top = this.paragraphColumnInlineCssTextEdit.Top - removedHeight;
        this.paragraphColumnCssClassLabel.Top = this.paragraphColumnCssClassLabel.Top - removedHeight;
        this.paragraphColumnInlineCssLabel.Top = this.paragraphColumnInlineCssLabel.Top - removedHeight;
      }
      var layout = paragraphColumn.WebProject.GetLayout(false);
      // A missing layout counts as "no column CSS". The CSS rows are hidden and the surface editor
      // grows into their space. With the designer values, 354 + 30 - (16 + 294) = 74 pixels.
      if (!(layout?.Configuration.CanParagraphColumnCss ?? false))
      {
        int freedHeight = this.paragraphColumnInlineCssTextEdit.Bottom - this.tempControl.Bottom;
        this.paragraphColumnCssClassTextEdit.Visible = false;
        this.paragraphColumnInlineCssTextEdit.Visible = false;
        this.paragraphColumnCssClassLabel.Visible = false;
        this.paragraphColumnInlineCssLabel.Visible = false;
        this.tempControl.Height = this.tempControl.Height + freedHeight;
      }
      // The connection is made only once, even if Initialize is called again on the same form.
      if (!this.tempControl.HasEverConnected)
        this.tempControl.Connect(this, this._paragraphColumn, null);
      // When the surface editor has not sized itself, it is trimmed to the suggested height and
      // the CSS rows follow it. For example, height 294 and suggestion 200 give an excess of 94,
      // so the class edit moves from 317 to 223. A larger suggestion gives a negative excess,
      // which grows the editor and moves the rows down.
      this.tempControl.MinHeightOfHostControlSet += (sender, e) =>
      {
        LogCentral.Current.Info(string.Format("MinHeightOfHostControlSet for column called. Suggested height is '{0}', did ajust is '{1}'.", e.SuggestedValue, e.DidAdjust));
        if (e.DidAdjust)
          return;
        Control control = (Control) sender;
        int excessHeight = control.Height - e.SuggestedValue;
        control.Height -= excessHeight;
        this.paragraphColumnCssClassTextEdit.Top -= excessHeight;
        this.paragraphColumnInlineCssTextEdit.Top -= excessHeight;
        this.paragraphColumnCssClassLabel.Top -= excessHeight;
        this.paragraphColumnInlineCssLabel.Top -= excessHeight;
      };
      // The old renderer is disposed before it is replaced.
      if (this.QuickPreviewPageRenderer != null)
        DisposeExtensions.CheckDispose(this.QuickPreviewPageRenderer);
      this.QuickPreviewPageRenderer = null;
      this.QuickPreviewPageRenderer = new QuickPreviewPageRenderer(paragraphColumn.Page);
      this.InitiallyFillLists();
      this.FillItemToControls();
    }

    /// <summary>
    /// UI state is refreshed once, when the form loads.
    /// </summary>
    private void ParagraphColumnEditForm_Load(object sender, EventArgs e)
    {
      this.PerformUpdateUI(null);
    }

    DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
    {
      get
      {
        return new DynamicDialogPartConfigurationInformation();
      }
    }

    bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl
    {
      get
      {
        return true;
      }
    }

    IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm
    {
      get
      {
        return this;
      }
    }

    Control IDynamicDialogPartOwner.OwningControl
    {
      get
      {
        return this;
      }
    }

    /// <summary>
    /// The getter reports the label column width as edit left minus label left, which is 93 - 16 =
    /// 77 at designer positions. Both rows use the class row's measurement.
    /// </summary>
    int IDynamicDialogPartOwner.WidestLabelWidth
    {
      get
      {
        return this.paragraphColumnCssClassTextEdit.Left - this.paragraphColumnCssClassLabel.Left;
      }
      set
      {
        // A value of zero or less hides both labels. Each edit is moved to its label's left edge
        // and widened by the class row's label column width.
        if (value <= 0)
        {
          this.paragraphColumnCssClassLabel.Visible = false;
          int labelColumnWidth = this.paragraphColumnCssClassTextEdit.Left - this.paragraphColumnCssClassLabel.Left;
          this.paragraphColumnCssClassTextEdit.Left = this.paragraphColumnCssClassLabel.Left;
          this.paragraphColumnCssClassTextEdit.Width = this.paragraphColumnCssClassTextEdit.Width + labelColumnWidth;
          this.paragraphColumnInlineCssLabel.Visible = false;
          this.paragraphColumnInlineCssTextEdit.Left = this.paragraphColumnInlineCssLabel.Left;
          this.paragraphColumnInlineCssTextEdit.Width = this.paragraphColumnInlineCssTextEdit.Width + labelColumnWidth;
        }
        else
        {
          // The shift is added to the current position, not the designer one. For example, with
          // value 120, label width 69 and margins of 3 each: 120 - 69 - 3 - 3 - 8 = 37, so the
          // edits move from 93 to 130 and narrow from 435 to 398.
          int shift = value - this.paragraphColumnCssClassLabel.Width - this.paragraphColumnCssClassTextEdit.Margin.Left - this.paragraphColumnCssClassTextEdit.Margin.Right - 8;
          this.paragraphColumnCssClassTextEdit.Left += shift;
          this.paragraphColumnCssClassTextEdit.Width -= shift;
          this.paragraphColumnInlineCssTextEdit.Left += shift;
          this.paragraphColumnInlineCssTextEdit.Width -= shift;
        }
      }
    }

    bool IDynamicDialogPartOwner.WantSetFocus
    {
      get
      {
        return false;
      }
    }

    WebProject IDynamicDialogPartOwner.WebProject
    {
      get
      {
        return this._paragraphColumn.WebProject;
      }
    }

    WebPage IDynamicDialogPartOwner.Page
    {
      get
      {
        return this._paragraphColumn.Page;
      }
    }

    /// <summary>
    /// No article is edited here; the surface editor works on the column passed to Connect.
    /// </summary>
    WebArticle IDynamicDialogPartOwner.ArticleToEdit
    {
      get
      {
        return null;
      }
    }

    bool IDynamicDialogPartOwner.NoLabels
    {
      get
      {
        return false;
      }
    }

    int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
    {
      get
      {
        return 0;
      }
    }

    ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
    {
      get
      {
        return this;
      }
    }

    Control IDynamicDialogPartOwnerForm.OwnerControl
    {
      get
      {
        return this;
      }
    }

    /// <summary>
    /// Unlike AllowChangeHeightOfHostControl, which returns true, this returns false.
    /// </summary>
    bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight
    {
      get
      {
        return false;
      }
    }

    public bool FontsChanged { get; set; }

    string IDynamicDialogPartOwnerForm.HeadlineText
    {
      get
      {
        return string.Empty;
      }
    }

    ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent
    {
      get
      {
        return null;
      }
    }

    ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// The value is read back from the surface editor's controls by key, and the result of
    /// ReadControlData is returned as is.
    /// </summary>
    string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
    {
      string value;
      this.tempControl.ReadControlData(key, out value, false, false, new AdditionalExchangeOptions());
      return value;
    }

    /// <summary>
    /// The OK button already carries DialogResult.OK from the designer. On a ValidationException
    /// the result is reset to None so the dialog stays open, and the exception is rethrown.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      try
      {
        this.FillControlsToItem();
        this._paragraphColumn.Store(null);
        this.DialogResult = DialogResult.OK;
      }
      catch (ValidationException)
      {
        this.DialogResult = DialogResult.None;
        throw;
      }
    }

    private void ParagraphColumnEditForm_Shown(object sender, EventArgs e)
    {
      this.paragraphColumnCssClassTextEdit.Select();
      this.paragraphColumnCssClassTextEdit.Focus();
    }

    /// <summary>
    /// Ctrl+F6 or F5 triggers a preview, and the key is still passed to the base handling
    /// afterwards.
    /// </summary>
    protected override bool ProcessDialogKey(Keys keyData)
    {
      if (keyData == (Keys.F6 | Keys.Control) || keyData == Keys.F5)
        this.doPreview();
      return base.ProcessDialogKey(keyData);
    }

    private void doPreview()
    {
      ((IDynamicDialogPartOwnerForm) this).NotifyNeedUpdatePreview();
    }

    /// <summary>
    /// Wired to the quick-preview button's Click in InitializeComponent.
    /// </summary>
    private void buttonRestoreAutoSavedVersion_Click(object sender, EventArgs e)
    {
      this.doPreview();
    }

    /// <summary>
    /// Any close other than OK, including Cancel, Esc or the window's close box, asks the
    /// controller to reset this column's live changes. After OK they are left as they are.
    /// </summary>
    private void ParagraphColumnEditForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (this.DialogResult == DialogResult.OK)
        return;
      LiveChangingContext context = new LiveChangingContext()
      {
        ContextID = this._paragraphColumn.ID,
        ContextType = LiveChangingContextType.ParagraphColumn
      };
      new ControlValueLiveChangingController().HandleWantReset(context);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The positions set here (surface editor 16 to 310, class edit at 317, inline edit at 354,
    /// labels at x 16, edits at x 93) feed the arithmetic in Initialize and WidestLabelWidth.
    /// Moving them in the designer changes those shifts.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (ParagraphColumnEditForm));
      this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
      this.buttonQuickPreview = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
      this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
      this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
      this.paragraphColumnInlineCssTextEdit = new NorvoFen.Main.PageContent.Articles.Styles.Css.InlineCssTextEditBase();
      this.paragraphColumnCssClassTextEdit = new NorvoFen.Main.PageContent.Articles.Styles.Css.CssClassTextEditBase();
      this.paragraphColumnInlineCssLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
      this.paragraphColumnCssClassLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
      this.tempControl = new NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl();
      this.formBottomPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) (this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) (this.paragraphColumnInlineCssTextEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize) (this.paragraphColumnInlineCssTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize) (this.paragraphColumnCssClassTextEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize) (this.paragraphColumnCssClassTextEdit.Properties)).BeginInit();
      this.SuspendLayout();
      this.formBottomPanel1.Controls.Add(this.buttonQuickPreview);
      this.formBottomPanel1.Controls.Add(this.buttonCancel);
      this.formBottomPanel1.Controls.Add(this.buttonOK);
      this.formBottomPanel1.Dock = DockStyle.Bottom;
      this.formBottomPanel1.Font = new Font("Segoe UI", 17f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.formBottomPanel1.Location = new Point(0, 407);
      this.formBottomPanel1.Name = "formBottomPanel1";
      this.formBottomPanel1.Size = new Size(544, 44);
      this.formBottomPanel1.TabIndex = 1;
      this.buttonQuickPreview.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
      this.buttonQuickPreview.Appearance.Font = new Font("Segoe UI Semibold", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.buttonQuickPreview.Appearance.Options.UseFont = true;
      this.buttonQuickPreview.Image = (Image) componentResourceManager.GetObject("buttonQuickPreview.Image");
      this.buttonQuickPreview.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.buttonQuickPreview.InternalCaptionOffset = new Point(0, 0);
      this.buttonQuickPreview.InternalImageOffset = new Point(0, 0);
      this.buttonQuickPreview.Location = new Point(12, 8);
      this.buttonQuickPreview.Name = "buttonQuickPreview";
      this.buttonQuickPreview.Size = new Size(28, 28);
      this.buttonQuickPreview.TabIndex = 4;
      this.buttonQuickPreview.ToolTip = "Vorschau (F5)";
      this.buttonQuickPreview.Click += new EventHandler(this.buttonRestoreAutoSavedVersion_Click);
      this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
      this.buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.buttonCancel.Appearance.Options.UseFont = true;
      this.buttonCancel.DialogResult = DialogResult.Cancel;
      this.buttonCancel.ImeMode = ImeMode.NoControl;
      this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
      this.buttonCancel.InternalImageOffset = new Point(0, 0);
      this.buttonCancel.Location = new Point(437, 8);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new Size(93, 28);
      this.buttonCancel.TabIndex = 1;
      this.buttonCancel.Text = "Abbrechen";
      this.buttonCancel.WantDrawFocusRectangle = false;
      this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonOK.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
      this.buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.buttonOK.Appearance.Options.UseFont = true;
      this.buttonOK.DialogResult = DialogResult.OK;
      this.buttonOK.ImeMode = ImeMode.NoControl;
      this.buttonOK.InternalCaptionOffset = new Point(0, 0);
      this.buttonOK.InternalImageOffset = new Point(0, 0);
      this.buttonOK.Location = new Point(339, 8);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new Size(93, 28);
      this.buttonOK.TabIndex = 0;
      this.buttonOK.Text = "OK";
      this.buttonOK.WantDrawFocusRectangle = false;
      this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
      this.panelControl1.Appearance.BackColor = Color.Transparent;
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.paragraphColumnInlineCssTextEdit);
      this.panelControl1.Controls.Add(this.paragraphColumnCssClassTextEdit);
      this.panelControl1.Controls.Add(this.paragraphColumnInlineCssLabel);
      this.panelControl1.Controls.Add(this.paragraphColumnCssClassLabel);
      this.panelControl1.Controls.Add(this.tempControl);
      this.panelControl1.Dock = DockStyle.Fill;
      this.panelControl1.Location = new Point(0, 0);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Padding = new Padding(16, 16, 16, 16);
      this.panelControl1.Size = new Size(544, 407);
      this.panelControl1.TabIndex = 0;
      this.paragraphColumnInlineCssTextEdit.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
      this.paragraphColumnInlineCssTextEdit.CueText = null;
      this.paragraphColumnInlineCssTextEdit.Location = new Point(93, 354);
      this.paragraphColumnInlineCssTextEdit.Name = "paragraphColumnInlineCssTextEdit";
      this.paragraphColumnInlineCssTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.paragraphColumnInlineCssTextEdit.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.paragraphColumnInlineCssTextEdit.Properties.Appearance.Options.UseFont = true;
      this.paragraphColumnInlineCssTextEdit.Properties.Appearance.Options.UseForeColor = true;
      this.paragraphColumnInlineCssTextEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
      this.paragraphColumnInlineCssTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.paragraphColumnInlineCssTextEdit.Properties.AutoHeight = false;
      this.paragraphColumnInlineCssTextEdit.Properties.NullValuePrompt = null;
      this.paragraphColumnInlineCssTextEdit.Size = new Size(435, 30);
      this.paragraphColumnInlineCssTextEdit.TabIndex = 4;
      this.paragraphColumnCssClassTextEdit.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
      this.paragraphColumnCssClassTextEdit.CueText = null;
      this.paragraphColumnCssClassTextEdit.Location = new Point(93, 317);
      this.paragraphColumnCssClassTextEdit.Name = "paragraphColumnCssClassTextEdit";
      this.paragraphColumnCssClassTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.paragraphColumnCssClassTextEdit.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.paragraphColumnCssClassTextEdit.Properties.Appearance.Options.UseFont = true;
      this.paragraphColumnCssClassTextEdit.Properties.Appearance.Options.UseForeColor = true;
      this.paragraphColumnCssClassTextEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
      this.paragraphColumnCssClassTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.paragraphColumnCssClassTextEdit.Properties.AutoHeight = false;
      this.paragraphColumnCssClassTextEdit.Properties.NullValuePrompt = null;
      this.paragraphColumnCssClassTextEdit.Size = new Size(435, 30);
      this.paragraphColumnCssClassTextEdit.TabIndex = 2;
      this.paragraphColumnInlineCssLabel.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.paragraphColumnInlineCssLabel.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.paragraphColumnInlineCssLabel.IsGrayed = false;
      this.paragraphColumnInlineCssLabel.Location = new Point(16, 359);
      this.paragraphColumnInlineCssLabel.Name = "paragraphColumnInlineCssLabel";
      this.paragraphColumnInlineCssLabel.Size = new Size(65, 19);
      this.paragraphColumnInlineCssLabel.TabIndex = 3;
      this.paragraphColumnInlineCssLabel.Text = "&Inline-CSS:";
      this.paragraphColumnCssClassLabel.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.paragraphColumnCssClassLabel.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.paragraphColumnCssClassLabel.IsGrayed = false;
      this.paragraphColumnCssClassLabel.Location = new Point(16, 322);
      this.paragraphColumnCssClassLabel.Name = "paragraphColumnCssClassLabel";
      this.paragraphColumnCssClassLabel.Size = new Size(69, 19);
      this.paragraphColumnCssClassLabel.TabIndex = 1;
      this.paragraphColumnCssClassLabel.Text = "CSS-&Klasse:";
      this.tempControl.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
      this.tempControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
      this.tempControl.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.tempControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.tempControl.Appearance.Options.UseBackColor = true;
      this.tempControl.Appearance.Options.UseFont = true;
      this.tempControl.Appearance.Options.UseForeColor = true;
      this.tempControl.Location = new Point(16, 16);
      this.tempControl.Margin = new Padding(0);
      this.tempControl.Name = "tempControl";
      this.tempControl.Size = new Size(512, 294);
      this.tempControl.TabIndex = 0;
      this.AcceptButton = this.buttonOK;
      this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
      this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new Size(544, 451);
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.formBottomPanel1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new Size(560, 490);
      this.Name = nameof (ParagraphColumnEditForm);
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Spalte";
      this.FormClosing += new FormClosingEventHandler(this.ParagraphColumnEditForm_FormClosing);
      this.Load += new EventHandler(this.ParagraphColumnEditForm_Load);
      this.Shown += new EventHandler(this.ParagraphColumnEditForm_Shown);
      this.formBottomPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) (this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.panelControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) (this.paragraphColumnInlineCssTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize) (this.paragraphColumnInlineCssTextEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize) (this.paragraphColumnCssClassTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize) (this.paragraphColumnCssClassTextEdit)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
