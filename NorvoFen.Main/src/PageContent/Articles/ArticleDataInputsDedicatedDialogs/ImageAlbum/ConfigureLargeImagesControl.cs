/*
 * Edits three settings of a web article, the caption position, zoom effect and transition, through
 * three drop-down lists, and moves the choices between the lists and the article's Values
 * dictionary. Initialize stores the article, fills each list from value lists of the article's
 * style, then triggers a UI update. DoUpdateUI passes updates to the base class only outside the
 * designer, while the application is not exiting, and when UuiController accepts the update
 * information. FillItemToControls selects entries from the stored values, and FillControlsToItem
 * writes the selections back under the same keys.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum
{
  /// <summary>
  /// Editor for the large-image caption position, zoom effect and transition of an image album
  /// article.
  /// </summary>
  public class ConfigureLargeImagesControl : DevExpressXtraUserControlBase
  {
    #region Construction and Disposal

    public ConfigureLargeImagesControl()
    {
      // The lists stay empty here and are filled only once Initialize supplies an article.
      InitializeComponent();
    }

    #endregion

    #region Overrides

    /// <summary>
    /// Must be called before the control is shown or updated, since the fill methods dereference
    /// _article without a null check.
    /// </summary>
    public void Initialize(RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle article)
    {
      // Stored first because both fill methods and the write-back read this field.
      _article = article;
      InitiallyFillLists();
      // Null is passed as the update information, and UuiController.ShouldProcess decides what
      // happens to it.
      PerformUpdateUI(null);
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // Skips updating in the designer and while the application shuts down, when the host or the
      // article may not be available.
      if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
      {
        if (UuiController.ShouldProcess(information))
        {
          base.DoUpdateUI(information);
        }
      }
    }

    public override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      // The cast throws if the article's style is not a WebArticleStyle; FillItemToControls relies
      // on the same cast.
      WebArticleStyle style = _article.ArticleStyle;

      // Clearing first keeps repeated calls from appending duplicate entries to each list.
      this.descriptionComboBox.Properties.Items.Clear();
      // The list names carry a "_values" suffix, while the article keys in FillItemToControls are
      // the bare names, such as "titleposition".
      foreach (var item in StyleDefaultHelper.GetDefaultList(style, "_titleposition_values"))
      {
        this.descriptionComboBox.Properties.Items.Add(item);
      }

      this.zoomComboBox.Properties.Items.Clear();
      foreach (var item in StyleDefaultHelper.GetDefaultList(style, "_zoom_values"))
      {
        this.zoomComboBox.Properties.Items.Add(item);
      }

      this.transitionComboBox.Properties.Items.Clear();
      foreach (var item in StyleDefaultHelper.GetDefaultList(style, "_transition_values"))
      {
        this.transitionComboBox.Properties.Items.Add(item);
      }
    }

    public override void FillItemToControls()
    {
      base.FillItemToControls();

      WebArticleStyle style = _article.ArticleStyle;

      // The selected values must match pair values in the lists filled by InitiallyFillLists, so
      // that method has to run first; Initialize calls it before PerformUpdateUI for this reason.
      this.descriptionComboBox.SelectByPairValue(_article.Values.GetValueOrDefault("titleposition", style));
      // Each value is looked up with the article's style passed along.
      this.zoomComboBox.SelectByPairValue(_article.Values.GetValueOrDefault("zoom", style));
      this.transitionComboBox.SelectByPairValue(_article.Values.GetValueOrDefault("transition", style));
    }

    public override void FillControlsToItem()
    {
      // Every call overwrites all three keys with the current selections, whether or not the user
      // changed them.
      base.FillControlsToItem();

      // Writes back under the same keys that FillItemToControls reads, so the three key strings
      // must stay identical in both methods.
      _article.Values["titleposition"] = this.descriptionComboBox.ReadSelectedPairValue();
      _article.Values["zoom"] = this.zoomComboBox.ReadSelectedPairValue();
      _article.Values["transition"] = this.transitionComboBox.ReadSelectedPairValue();
    }

    #endregion

    #region Implementation

    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never creates the components container, so this check keeps Dispose
      // from dereferencing null.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Layout

    /// <summary>
    /// Builds three label and combo box rows 37 pixels apart. The combo boxes are anchored to the
    /// right so they widen with the control. Text editing is disabled, so the user can only pick
    /// listed entries.
    /// </summary>
    private void InitializeComponent()
    {
      this.myLabelControl1 = new MyLabelControl();
      this.descriptionComboBox = new MyComboBoxEdit();
      this.myLabelControl2 = new MyLabelControl();
      this.zoomComboBox = new MyComboBoxEdit();
      this.myLabelControl3 = new MyLabelControl();
      this.transitionComboBox = new MyComboBoxEdit();
      ((System.ComponentModel.ISupportInitialize)(this.descriptionComboBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.zoomComboBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.transitionComboBox.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // myLabelControl1
      // 
      this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.myLabelControl1.IsGrayed = false;
      this.myLabelControl1.Location = new System.Drawing.Point(16, 21);
      this.myLabelControl1.Name = "myLabelControl1";
      this.myLabelControl1.Size = new System.Drawing.Size(85, 19);
      this.myLabelControl1.TabIndex = 0;
      this.myLabelControl1.Text = "Beschreibung:";
      // 
      // descriptionComboBox
      // 
      this.descriptionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.descriptionComboBox.CueText = null;
      this.descriptionComboBox.DisplayMember = null;
      this.descriptionComboBox.Location = new System.Drawing.Point(109, 16);
      this.descriptionComboBox.Name = "descriptionComboBox";
      this.descriptionComboBox.Properties.AllowFocused = false;
      this.descriptionComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.descriptionComboBox.Properties.Appearance.Options.UseFont = true;
      this.descriptionComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
      this.descriptionComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.descriptionComboBox.Properties.AutoHeight = false;
      this.descriptionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.descriptionComboBox.Properties.DropDownRows = 20;
      this.descriptionComboBox.Properties.NullValuePrompt = null;
      this.descriptionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.descriptionComboBox.Size = new System.Drawing.Size(240, 30);
      this.descriptionComboBox.TabIndex = 1;
      // 
      // myLabelControl2
      // 
      this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.myLabelControl2.IsGrayed = false;
      this.myLabelControl2.Location = new System.Drawing.Point(16, 58);
      this.myLabelControl2.Name = "myLabelControl2";
      this.myLabelControl2.Size = new System.Drawing.Size(79, 19);
      this.myLabelControl2.TabIndex = 2;
      this.myLabelControl2.Text = "Zoom-Effekt:";
      // 
      // zoomComboBox
      // 
      this.zoomComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.zoomComboBox.CueText = null;
      this.zoomComboBox.DisplayMember = null;
      this.zoomComboBox.Location = new System.Drawing.Point(109, 53);
      this.zoomComboBox.Name = "zoomComboBox";
      this.zoomComboBox.Properties.AllowFocused = false;
      this.zoomComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.zoomComboBox.Properties.Appearance.Options.UseFont = true;
      this.zoomComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
      this.zoomComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.zoomComboBox.Properties.AutoHeight = false;
      this.zoomComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.zoomComboBox.Properties.DropDownRows = 20;
      this.zoomComboBox.Properties.NullValuePrompt = null;
      this.zoomComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.zoomComboBox.Size = new System.Drawing.Size(240, 30);
      this.zoomComboBox.TabIndex = 3;
      // 
      // myLabelControl3
      // 
      this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.myLabelControl3.IsGrayed = false;
      this.myLabelControl3.Location = new System.Drawing.Point(16, 95);
      this.myLabelControl3.Name = "myLabelControl3";
      this.myLabelControl3.Size = new System.Drawing.Size(71, 19);
      this.myLabelControl3.TabIndex = 4;
      this.myLabelControl3.Text = "Übergänge:";
      // 
      // transitionComboBox
      // 
      this.transitionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.transitionComboBox.CueText = null;
      this.transitionComboBox.DisplayMember = null;
      this.transitionComboBox.Location = new System.Drawing.Point(109, 90);
      this.transitionComboBox.Name = "transitionComboBox";
      this.transitionComboBox.Properties.AllowFocused = false;
      this.transitionComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.transitionComboBox.Properties.Appearance.Options.UseFont = true;
      this.transitionComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
      this.transitionComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.transitionComboBox.Properties.AutoHeight = false;
      this.transitionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.transitionComboBox.Properties.DropDownRows = 20;
      this.transitionComboBox.Properties.NullValuePrompt = null;
      this.transitionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.transitionComboBox.Size = new System.Drawing.Size(240, 30);
      this.transitionComboBox.TabIndex = 5;
      // 
      // ConfigureLargeImagesControl
      // 
      this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.transitionComboBox);
      this.Controls.Add(this.myLabelControl3);
      this.Controls.Add(this.zoomComboBox);
      this.Controls.Add(this.myLabelControl2);
      this.Controls.Add(this.descriptionComboBox);
      this.Controls.Add(this.myLabelControl1);
      this.Name = "ConfigureLargeImagesControl";
      this.Padding = new System.Windows.Forms.Padding(16);
      this.Size = new System.Drawing.Size(365, 138);
      ((System.ComponentModel.ISupportInitialize)(this.descriptionComboBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.zoomComboBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.transitionComboBox.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    #region Private Members

    /// <summary>
    /// Set by Initialize and shared by the list, fill and write-back methods.
    /// </summary>
    private RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle _article;
    private MyLabelControl myLabelControl1;
    private MyComboBoxEdit descriptionComboBox;
    private MyLabelControl myLabelControl2;
    private MyComboBoxEdit zoomComboBox;
    private MyLabelControl myLabelControl3;
    private MyComboBoxEdit transitionComboBox;
    private IContainer components = null;

    #endregion

  }
}
