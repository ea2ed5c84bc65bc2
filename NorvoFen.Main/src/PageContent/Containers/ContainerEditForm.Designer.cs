using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Styles.Css;
using NorvoFen.Main.PageContent.ParagraphColumns;
using NorvoFen.Main.PageContent.Symlink;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

#nullable disable
namespace NorvoFen.Main.PageContent.Containers
{
  public class ContainerEditForm : ParagraphAndColumEditFormBase
  {
    private WebContainer _container;
    internal const int AddToFix = 8;

    private FormBottomPanel formBottomPanel1;
    private MySimpleButton buttonCancel;
    private MySimpleButton buttonOK;
    private MyPanelControl panelControl1;
    private InlineCssTextEditBase ContainerInlineCssTextEdit;
    private CssClassTextEditBase ContainerCssClassTextEdit;
    private MyLabelControl ContainerInlineCssLabel;
    private MyLabelControl ContainerCssClassLabel;
    private FormTopHorizontalLine formTopHorizontalLine;
    private SymlinkInfoControl symlinkInfoControl1;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = (IContainer) null;

    /// <summary>
    /// Initializes a new instance of this form.
    /// </summary>
    public ContainerEditForm()
    {
      this.InitializeComponent();
      if (DesignModeHelper.IsDesignMode)
        return;
      this.symlinkInfoControl1.AttachedType = SymlinkInfoControl.ElementType.Container;
    }

    /// <summary>Füllt die Steuerelement aus den Member-Variablen.</summary>
    protected override void FillItemToControls()
    {
      base.FillItemToControls();
      if (DesignModeHelper.IsDesignMode)
        return;
      this.ContainerCssClassTextEdit.Text = this._container.CssClass;
      this.ContainerInlineCssTextEdit.Text = this._container.InlineCss;
    }

    /// <summary>Füllt die Steuerlemente in die Member-Variablen.</summary>
    protected override void FillControlsToItem()
    {
      base.FillControlsToItem();
      if (DesignModeHelper.IsDesignMode)
        return;
      this._container.CssClass = this.ContainerCssClassTextEdit.Text.Trim();
      this._container.InlineCss = this.ContainerInlineCssTextEdit.Text.Trim();
    }

    /// <summary>
    /// Initialisiert den Dialog.
    /// </summary>
    /// <param name="container">Der Container für den Dialog.</param>
    public void Initialize(WebContainer container)
    {
      this.ShowHideSymlinkControl(container);
      this._container = container;
      this.InitiallyFillLists();
      this.FillItemToControls();
    }

    /// <summary>The bar telling that the container is a symlink (or shown by symlinks) stays only then.</summary>
    private void ShowHideSymlinkControl(WebContainer container)
    {
      this.symlinkInfoControl1.Initialize(container.IsSymlink || container.IsTarget);
    }

    private void ContainerEditForm_Load(object sender, EventArgs e)
    {
      if (DesignModeHelper.IsDesignMode)
        return;
      this.PerformUpdateUI((object) null);
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      try
      {
        this.FillControlsToItem();
        this._container.Store((StoreInformation) null);
        this.DialogResult = DialogResult.OK;
      }
      catch (ValidationException)
      {
        this.DialogResult = DialogResult.None;
        throw;
      }
    }

    private void ContainerEditForm_Shown(object sender, EventArgs e)
    {
      if (DesignModeHelper.IsDesignMode)
        return;
      this.ContainerCssClassTextEdit.Select();
      this.ContainerCssClassTextEdit.Focus();
    }

    private void ContainerEditForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (DesignModeHelper.IsDesignMode || this.DialogResult == DialogResult.OK)
        return;
      new ControlValueLiveChangingController().HandleWantReset(new LiveChangingContext()
      {
        ContextID = this._container.ID,
        ContextType = LiveChangingContextType.Container
      });
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.formBottomPanel1 = new FormBottomPanel();
      this.buttonCancel = new MySimpleButton();
      this.buttonOK = new MySimpleButton();
      this.panelControl1 = new MyPanelControl();
      this.ContainerInlineCssTextEdit = new InlineCssTextEditBase();
      this.ContainerCssClassTextEdit = new CssClassTextEditBase();
      this.ContainerInlineCssLabel = new MyLabelControl();
      this.ContainerCssClassLabel = new MyLabelControl();
      this.formTopHorizontalLine = new FormTopHorizontalLine();
      this.symlinkInfoControl1 = new SymlinkInfoControl();
      this.formBottomPanel1.SuspendLayout();
      this.panelControl1.BeginInit();
      this.panelControl1.SuspendLayout();
      this.ContainerInlineCssTextEdit.BeginInit();
      ((ISupportInitialize) this.ContainerInlineCssTextEdit.Properties).BeginInit();
      this.ContainerCssClassTextEdit.BeginInit();
      this.ContainerCssClassTextEdit.Properties.BeginInit();
      this.SuspendLayout();
      this.formBottomPanel1.Controls.Add((Control) this.buttonCancel);
      this.formBottomPanel1.Controls.Add((Control) this.buttonOK);
      this.formBottomPanel1.Dock = DockStyle.Bottom;
      this.formBottomPanel1.Font = new Font("Segoe UI", 17f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.formBottomPanel1.Location = new Point(0, 134);
      this.formBottomPanel1.Name = "formBottomPanel1";
      this.formBottomPanel1.Size = new Size(590, 44);
      this.formBottomPanel1.TabIndex = 1;
      this.buttonCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
      this.buttonCancel.Appearance.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
      this.buttonCancel.Appearance.Options.UseFont = true;
      this.buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
      this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
      this.buttonCancel.DialogResult = DialogResult.Cancel;
      this.buttonCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.False;
      this.buttonCancel.ImeMode = ImeMode.NoControl;
      this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
      this.buttonCancel.InternalImageOffset = new Point(0, 0);
      this.buttonCancel.Location = new Point(476, 9);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new Size(93, 26);
      this.buttonCancel.TabIndex = 1;
      this.buttonCancel.Text = "ABBRECHEN";
      this.buttonCancel.WantDrawFocusRectangle = true;
      this.buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
      this.buttonOK.Appearance.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
      this.buttonOK.Appearance.Options.UseFont = true;
      this.buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
      this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
      this.buttonOK.DialogResult = DialogResult.OK;
      this.buttonOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.False;
      this.buttonOK.ImeMode = ImeMode.NoControl;
      this.buttonOK.InternalCaptionOffset = new Point(0, 0);
      this.buttonOK.InternalImageOffset = new Point(0, 0);
      this.buttonOK.Location = new Point(377, 9);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new Size(93, 26);
      this.buttonOK.TabIndex = 0;
      this.buttonOK.Text = "OK";
      this.buttonOK.WantDrawFocusRectangle = true;
      this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
      this.panelControl1.Appearance.BackColor = Color.Transparent;
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = BorderStyles.NoBorder;
      this.panelControl1.Controls.Add((Control) this.ContainerInlineCssTextEdit);
      this.panelControl1.Controls.Add((Control) this.ContainerCssClassTextEdit);
      this.panelControl1.Controls.Add((Control) this.ContainerInlineCssLabel);
      this.panelControl1.Controls.Add((Control) this.ContainerCssClassLabel);
      this.panelControl1.Dock = DockStyle.Fill;
      this.panelControl1.Location = new Point(0, 33);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Padding = new Padding(16);
      this.panelControl1.Size = new Size(590, 101);
      this.panelControl1.TabIndex = 0;
      this.ContainerInlineCssTextEdit.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
      this.ContainerInlineCssTextEdit.CueText = (string) null;
      this.ContainerInlineCssTextEdit.Location = new Point(93, 53);
      this.ContainerInlineCssTextEdit.Name = "ContainerInlineCssTextEdit";
      this.ContainerInlineCssTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.ContainerInlineCssTextEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      this.ContainerInlineCssTextEdit.Properties.Appearance.Options.UseFont = true;
      this.ContainerInlineCssTextEdit.Properties.Appearance.Options.UseForeColor = true;
      this.ContainerInlineCssTextEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
      this.ContainerInlineCssTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.ContainerInlineCssTextEdit.Properties.AutoHeight = false;
      this.ContainerInlineCssTextEdit.Properties.NullValuePrompt = (string) null;
      this.ContainerInlineCssTextEdit.Size = new Size(481, 30);
      this.ContainerInlineCssTextEdit.TabIndex = 3;
      this.ContainerCssClassTextEdit.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
      this.ContainerCssClassTextEdit.CueText = (string) null;
      this.ContainerCssClassTextEdit.Location = new Point(93, 16);
      this.ContainerCssClassTextEdit.Name = "ContainerCssClassTextEdit";
      this.ContainerCssClassTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.ContainerCssClassTextEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      this.ContainerCssClassTextEdit.Properties.Appearance.Options.UseFont = true;
      this.ContainerCssClassTextEdit.Properties.Appearance.Options.UseForeColor = true;
      this.ContainerCssClassTextEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
      this.ContainerCssClassTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.ContainerCssClassTextEdit.Properties.AutoHeight = false;
      this.ContainerCssClassTextEdit.Properties.NullValuePrompt = (string) null;
      this.ContainerCssClassTextEdit.Size = new Size(481, 30);
      this.ContainerCssClassTextEdit.TabIndex = 1;
      this.ContainerInlineCssLabel.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.ContainerInlineCssLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      this.ContainerInlineCssLabel.Appearance.Options.UseFont = true;
      this.ContainerInlineCssLabel.Appearance.Options.UseForeColor = true;
      this.ContainerInlineCssLabel.IsGrayed = false;
      this.ContainerInlineCssLabel.Location = new Point(16, 58);
      this.ContainerInlineCssLabel.Name = "ContainerInlineCssLabel";
      this.ContainerInlineCssLabel.Size = new Size(65, 19);
      this.ContainerInlineCssLabel.TabIndex = 2;
      this.ContainerInlineCssLabel.Text = "&Inline-CSS:";
      this.ContainerCssClassLabel.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.ContainerCssClassLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      this.ContainerCssClassLabel.Appearance.Options.UseFont = true;
      this.ContainerCssClassLabel.Appearance.Options.UseForeColor = true;
      this.ContainerCssClassLabel.IsGrayed = false;
      this.ContainerCssClassLabel.Location = new Point(16, 21);
      this.ContainerCssClassLabel.Name = "ContainerCssClassLabel";
      this.ContainerCssClassLabel.Size = new Size(69, 19);
      this.ContainerCssClassLabel.TabIndex = 0;
      this.ContainerCssClassLabel.Text = "CSS-&Klasse:";
      this.formTopHorizontalLine.Dock = DockStyle.Top;
      this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.formTopHorizontalLine.Location = new Point(0, 0);
      this.formTopHorizontalLine.Name = "formTopHorizontalLine";
      this.formTopHorizontalLine.Size = new Size(590, 1);
      this.formTopHorizontalLine.TabIndex = 3;
      this.symlinkInfoControl1.BackColor = Color.White;
      this.symlinkInfoControl1.Cursor = Cursors.Default;
      this.symlinkInfoControl1.Dock = DockStyle.Top;
      this.symlinkInfoControl1.Location = new Point(0, 1);
      this.symlinkInfoControl1.Name = "symlinkInfoControl1";
      this.symlinkInfoControl1.Size = new Size(590, 32);
      this.symlinkInfoControl1.TabIndex = 2;
      this.symlinkInfoControl1.TabStop = false;
      this.AcceptButton = (IButtonControl) this.buttonOK;
      this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
      this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = AutoScaleMode.None;
      this.CancelButton = (IButtonControl) this.buttonCancel;
      this.ClientSize = new Size(590, 178);
      this.Controls.Add((Control) this.panelControl1);
      this.Controls.Add((Control) this.symlinkInfoControl1);
      this.Controls.Add((Control) this.formBottomPanel1);
      this.Controls.Add((Control) this.formTopHorizontalLine);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ContainerEditForm";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Container";
      this.FormClosing += new FormClosingEventHandler(this.ContainerEditForm_FormClosing);
      this.Load += new EventHandler(this.ContainerEditForm_Load);
      this.Shown += new EventHandler(this.ContainerEditForm_Shown);
      this.formBottomPanel1.ResumeLayout(false);
      this.panelControl1.EndInit();
      this.panelControl1.ResumeLayout(false);
      this.panelControl1.PerformLayout();
      ((ISupportInitialize) this.ContainerInlineCssTextEdit.Properties).EndInit();
      this.ContainerInlineCssTextEdit.EndInit();
      this.ContainerCssClassTextEdit.Properties.EndInit();
      this.ContainerCssClassTextEdit.EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
