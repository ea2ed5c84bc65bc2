/*
 * Binds an album article's thumbnail settings to a small editor panel: caption position, thumbnail
 * width, height, spacing and images per page. Initialize stores the article, loads the
 * caption-position choices from the article style and records the starting thumbnail size.
 * FillItemToControls and FillControlsToItem then copy values between the article and the editors,
 * with style defaults standing in for missing keys. WasThumbnailSizeChanged compares the editors
 * against the recorded size.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using EltaTor.Common;
using EltaTor.Common.Collections;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPictureBox;
using SolsaRel.Skinning.CustomSpinEdit;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum
{
  public class ConfigurePreviewControl : SolsaRel.Skinning.CustomUserControl.DevExpressXtraUserControlBase
  {
    private const string KeyThumbTitlePosition = "thumbtitleposition";
    /// <summary>
    /// Names a style-default list of string pairs that fills the caption-position dropdown, not a
    /// stored article value.
    /// </summary>
    private const string KeyThumbTitlePositionValues = "_thumbtitleposition_values";
    private const string KeyThumbHeight = "height";
    private const string KeyThumbWidth = "width";
    private const string KeyThumbMargin = "margin";
    private const string KeyImagesPerPage = "imagesPerPage";

    private WebArticle _article = null;
    /// <summary>
    /// Size.Empty until Initialize runs.
    /// </summary>
    private Size _initialThumbnailSize = Size.Empty; // To react on thumbnail-size changes. :-)

    public ConfigurePreviewControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Must run before the other overrides, since they all dereference _article.
    /// </summary>
    public void Initialize(WebArticle article)
    {
      _article = article;
      InitiallyFillLists();
      var style = (WebArticleStyle)_article.ArticleStyle;
      // Read from the article rather than the editors, so the baseline is fixed even before
      // FillItemToControls runs; e.g. stored width 200 and height 150 give 200x150.
      _initialThumbnailSize = new Size(
        _article.Values.GetValueOrDefault(KeyThumbWidth, style).ToInt32(),
        _article.Values.GetValueOrDefault(KeyThumbHeight, style).ToInt32());
    }

    public override void InitiallyFillLists()
    {
      base.InitiallyFillLists();
      var style = (WebArticleStyle)_article.ArticleStyle;

      // Clearing first keeps a repeated call from adding every pair twice.
      descriptionComboBox.Properties.Items.Clear();
      foreach (MyTuple<string, string> item in StyleDefaultHelper.GetDefaultList(style, KeyThumbTitlePositionValues))
      {
        descriptionComboBox.Properties.Items.Add(item);
      }
    }

    public bool WasThumbnailSizeChanged
    {
      get
      {
        // The editors hold whole-number decimals, so the int casts lose nothing; e.g. width raised
        // from 200 to 220 makes the sizes differ and the property true.
        var currentThumbnailSize = new Size((int)thumbWidthSpinEdit.Value, (int)thumbHeightSpinEdit.Value);
        return (currentThumbnailSize != _initialThumbnailSize);
      }
    }

    public override void FillItemToControls()
    {
      base.FillItemToControls();
      var style = (WebArticleStyle)_article.ArticleStyle;

      // Matches against the pairs loaded by InitiallyFillLists, so that list must be filled first.
      descriptionComboBox.SelectByPairValue(_article.Values.GetValueOrDefault(KeyThumbTitlePosition, style));
      thumbHeightSpinEdit.Value = _article.Values.GetValueOrDefault(KeyThumbHeight, style).ToInt32();
      thumbWidthSpinEdit.Value = _article.Values.GetValueOrDefault(KeyThumbWidth, style).ToInt32();
      thumbDistanceSpinEdit.Value = _article.Values.GetValueOrDefault(KeyThumbMargin, style).ToInt32();
      imagesPerPageSpinEdit.Value = _article.Values.GetValueOrDefault(KeyImagesPerPage, style).ToInt32();
    }

    public override void FillControlsToItem()
    {
      base.FillControlsToItem();

      // Spin values are written as decimals and read back through ToInt32 on the next fill.
      _article.Values[KeyThumbTitlePosition] = descriptionComboBox.ReadSelectedPairValue();
      _article.Values[KeyThumbHeight] = thumbHeightSpinEdit.Value;
      _article.Values[KeyThumbWidth] = thumbWidthSpinEdit.Value;
      _article.Values[KeyThumbMargin] = thumbDistanceSpinEdit.Value;
      _article.Values[KeyImagesPerPage] = imagesPerPageSpinEdit.Value;
    }

    private IContainer components = null;
    private MySpinEdit thumbHeightSpinEdit;
    private MySpinEdit thumbWidthSpinEdit;
    private MyLabelControl myLabelControl4;
    private MyLabelControl myLabelControl2;
    private MyLabelControl myLabelControl1;
    private MyLabelControl myLabelControl3;
    private MyLabelControl myLabelControl5;
    private MyLabelControl myLabelControl6;
    private MySpinEdit thumbDistanceSpinEdit;
    private MyComboBoxEdit descriptionComboBox;
    private MyLabelControl myLabelControl7;
    private MyLabelControl myLabelControl8;
    /// <summary>
    /// The info icon beside it carries the tooltip explaining the value 0.
    /// </summary>
    private MySpinEdit imagesPerPageSpinEdit;
    private MyInfoSmallPictureBox norvoFenFooterLinkPictureBox;

    protected override void Dispose(bool disposing)
    {
      // Only the managed designer components are released here; the base call handles the rest.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof(ConfigurePreviewControl));
      this.thumbHeightSpinEdit = new MySpinEdit();
      this.thumbWidthSpinEdit = new MySpinEdit();
      this.myLabelControl4 = new MyLabelControl();
      this.myLabelControl2 = new MyLabelControl();
      this.myLabelControl1 = new MyLabelControl();
      this.myLabelControl3 = new MyLabelControl();
      this.myLabelControl5 = new MyLabelControl();
      this.myLabelControl6 = new MyLabelControl();
      this.thumbDistanceSpinEdit = new MySpinEdit();
      this.descriptionComboBox = new MyComboBoxEdit();
      this.myLabelControl7 = new MyLabelControl();
      this.myLabelControl8 = new MyLabelControl();
      this.imagesPerPageSpinEdit = new MySpinEdit();
      this.norvoFenFooterLinkPictureBox = new MyInfoSmallPictureBox();
      ((ISupportInitialize)(this.thumbHeightSpinEdit)).BeginInit();
      ((ISupportInitialize)(this.thumbHeightSpinEdit.Properties)).BeginInit();
      ((ISupportInitialize)(this.thumbWidthSpinEdit)).BeginInit();
      ((ISupportInitialize)(this.thumbWidthSpinEdit.Properties)).BeginInit();
      ((ISupportInitialize)(this.thumbDistanceSpinEdit)).BeginInit();
      ((ISupportInitialize)(this.thumbDistanceSpinEdit.Properties)).BeginInit();
      ((ISupportInitialize)(this.descriptionComboBox.Properties)).BeginInit();
      ((ISupportInitialize)(this.imagesPerPageSpinEdit)).BeginInit();
      ((ISupportInitialize)(this.imagesPerPageSpinEdit.Properties)).BeginInit();
      ((ISupportInitialize)(this.norvoFenFooterLinkPictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // thumbHeightSpinEdit
      // 
      this.thumbHeightSpinEdit.EditValue = new decimal(new int[] { 150, 0, 0, 0 });
      this.thumbHeightSpinEdit.Location = new Point(119, 90);
      this.thumbHeightSpinEdit.Name = "thumbHeightSpinEdit";
      this.thumbHeightSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.thumbHeightSpinEdit.Properties.Appearance.Options.UseFont = true;
      this.thumbHeightSpinEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
      this.thumbHeightSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.thumbHeightSpinEdit.Properties.AutoHeight = false;
      this.thumbHeightSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      this.thumbHeightSpinEdit.Properties.IsFloatValue = false;
      this.thumbHeightSpinEdit.Properties.Mask.EditMask = "N00";
      this.thumbHeightSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
      this.thumbHeightSpinEdit.Properties.MinValue = new decimal(new int[] { 6, 0, 0, 0 });
      this.thumbHeightSpinEdit.Size = new Size(61, 30);
      this.thumbHeightSpinEdit.TabIndex = 6;
      this.thumbHeightSpinEdit.ToolTip = "Height";
      // 
      // thumbWidthSpinEdit
      // 
      this.thumbWidthSpinEdit.EditValue = new decimal(new int[] { 200, 0, 0, 0 });
      this.thumbWidthSpinEdit.Location = new Point(119, 53);
      this.thumbWidthSpinEdit.Name = "thumbWidthSpinEdit";
      this.thumbWidthSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.thumbWidthSpinEdit.Properties.Appearance.Options.UseFont = true;
      this.thumbWidthSpinEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
      this.thumbWidthSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.thumbWidthSpinEdit.Properties.AutoHeight = false;
      this.thumbWidthSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      this.thumbWidthSpinEdit.Properties.IsFloatValue = false;
      this.thumbWidthSpinEdit.Properties.Mask.EditMask = "N00";
      this.thumbWidthSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
      this.thumbWidthSpinEdit.Properties.MinValue = new decimal(new int[] { 6, 0, 0, 0 });
      this.thumbWidthSpinEdit.Size = new Size(61, 30);
      this.thumbWidthSpinEdit.TabIndex = 3;
      this.thumbWidthSpinEdit.ToolTip = "Width";
      // 
      // myLabelControl4
      // 
      this.myLabelControl4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.myLabelControl4.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.myLabelControl4.Appearance.Options.UseFont = true;
      this.myLabelControl4.Appearance.Options.UseForeColor = true;
      this.myLabelControl4.IsGrayed = false;
      this.myLabelControl4.Location = new Point(188, 95);
      this.myLabelControl4.Name = "myLabelControl4";
      this.myLabelControl4.Size = new Size(27, 19);
      this.myLabelControl4.TabIndex = 7;
      this.myLabelControl4.Text = "Pixel";
      // 
      // myLabelControl2
      // 
      this.myLabelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.myLabelControl2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.myLabelControl2.Appearance.Options.UseFont = true;
      this.myLabelControl2.Appearance.Options.UseForeColor = true;
      this.myLabelControl2.IsGrayed = false;
      this.myLabelControl2.Location = new Point(188, 58);
      this.myLabelControl2.Name = "myLabelControl2";
      this.myLabelControl2.Size = new Size(27, 19);
      this.myLabelControl2.TabIndex = 4;
      this.myLabelControl2.Text = "Pixel";
      // 
      // myLabelControl1
      // 
      this.myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.myLabelControl1.Appearance.Options.UseFont = true;
      this.myLabelControl1.Appearance.Options.UseForeColor = true;
      this.myLabelControl1.IsGrayed = false;
      this.myLabelControl1.Location = new Point(16, 58);
      this.myLabelControl1.Name = "myLabelControl1";
      this.myLabelControl1.Size = new Size(38, 19);
      this.myLabelControl1.TabIndex = 2;
      this.myLabelControl1.Text = "Breite:";
      // 
      // myLabelControl3
      // 
      this.myLabelControl3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.myLabelControl3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.myLabelControl3.Appearance.Options.UseFont = true;
      this.myLabelControl3.Appearance.Options.UseForeColor = true;
      this.myLabelControl3.IsGrayed = false;
      this.myLabelControl3.Location = new Point(16, 95);
      this.myLabelControl3.Name = "myLabelControl3";
      this.myLabelControl3.Size = new Size(36, 19);
      this.myLabelControl3.TabIndex = 5;
      this.myLabelControl3.Text = "Höhe:";
      // 
      // myLabelControl5
      // 
      this.myLabelControl5.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.myLabelControl5.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.myLabelControl5.Appearance.Options.UseFont = true;
      this.myLabelControl5.Appearance.Options.UseForeColor = true;
      this.myLabelControl5.IsGrayed = false;
      this.myLabelControl5.Location = new Point(16, 131);
      this.myLabelControl5.Name = "myLabelControl5";
      this.myLabelControl5.Size = new Size(54, 19);
      this.myLabelControl5.TabIndex = 8;
      this.myLabelControl5.Text = "Abstand:";
      // 
      // myLabelControl6
      // 
      this.myLabelControl6.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.myLabelControl6.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.myLabelControl6.Appearance.Options.UseFont = true;
      this.myLabelControl6.Appearance.Options.UseForeColor = true;
      this.myLabelControl6.IsGrayed = false;
      this.myLabelControl6.Location = new Point(188, 131);
      this.myLabelControl6.Name = "myLabelControl6";
      this.myLabelControl6.Size = new Size(27, 19);
      this.myLabelControl6.TabIndex = 10;
      this.myLabelControl6.Text = "Pixel";
      // 
      // thumbDistanceSpinEdit
      // 
      this.thumbDistanceSpinEdit.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
      this.thumbDistanceSpinEdit.Location = new Point(119, 126);
      this.thumbDistanceSpinEdit.Name = "thumbDistanceSpinEdit";
      this.thumbDistanceSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.thumbDistanceSpinEdit.Properties.Appearance.Options.UseFont = true;
      this.thumbDistanceSpinEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
      this.thumbDistanceSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.thumbDistanceSpinEdit.Properties.AutoHeight = false;
      this.thumbDistanceSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      this.thumbDistanceSpinEdit.Properties.IsFloatValue = false;
      this.thumbDistanceSpinEdit.Properties.Mask.EditMask = "N00";
      this.thumbDistanceSpinEdit.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
      this.thumbDistanceSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
      this.thumbDistanceSpinEdit.Size = new Size(61, 30);
      this.thumbDistanceSpinEdit.TabIndex = 9;
      this.thumbDistanceSpinEdit.ToolTip = "Height";
      // 
      // descriptionComboBox
      // 
      this.descriptionComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.descriptionComboBox.CueText = null;
      this.descriptionComboBox.DisplayMember = null;
      this.descriptionComboBox.Location = new Point(119, 16);
      this.descriptionComboBox.Name = "descriptionComboBox";
      this.descriptionComboBox.Properties.AllowFocused = false;
      this.descriptionComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.descriptionComboBox.Properties.Appearance.Options.UseFont = true;
      this.descriptionComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
      this.descriptionComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.descriptionComboBox.Properties.AutoHeight = false;
      this.descriptionComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      this.descriptionComboBox.Properties.DropDownRows = 20;
      this.descriptionComboBox.Properties.NullValuePrompt = null;
      this.descriptionComboBox.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
      this.descriptionComboBox.Size = new Size(246, 30);
      this.descriptionComboBox.TabIndex = 1;
      // 
      // myLabelControl7
      // 
      this.myLabelControl7.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.myLabelControl7.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.myLabelControl7.Appearance.Options.UseFont = true;
      this.myLabelControl7.Appearance.Options.UseForeColor = true;
      this.myLabelControl7.IsGrayed = false;
      this.myLabelControl7.Location = new Point(16, 21);
      this.myLabelControl7.Name = "myLabelControl7";
      this.myLabelControl7.Size = new Size(85, 19);
      this.myLabelControl7.TabIndex = 0;
      this.myLabelControl7.Text = "Beschreibung:";
      // 
      // myLabelControl8
      // 
      this.myLabelControl8.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.myLabelControl8.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.myLabelControl8.Appearance.Options.UseFont = true;
      this.myLabelControl8.Appearance.Options.UseForeColor = true;
      this.myLabelControl8.IsGrayed = false;
      this.myLabelControl8.Location = new Point(16, 168);
      this.myLabelControl8.Name = "myLabelControl8";
      this.myLabelControl8.Size = new Size(95, 19);
      this.myLabelControl8.TabIndex = 11;
      this.myLabelControl8.Text = "Bilder pro Seite:";
      // 
      // imagesPerPageSpinEdit
      // 
      this.imagesPerPageSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.imagesPerPageSpinEdit.Location = new Point(119, 163);
      this.imagesPerPageSpinEdit.Name = "imagesPerPageSpinEdit";
      this.imagesPerPageSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.imagesPerPageSpinEdit.Properties.Appearance.Options.UseFont = true;
      this.imagesPerPageSpinEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
      this.imagesPerPageSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.imagesPerPageSpinEdit.Properties.AutoHeight = false;
      this.imagesPerPageSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      this.imagesPerPageSpinEdit.Properties.IsFloatValue = false;
      this.imagesPerPageSpinEdit.Properties.Mask.EditMask = "N00";
      this.imagesPerPageSpinEdit.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
      this.imagesPerPageSpinEdit.Size = new Size(61, 30);
      this.imagesPerPageSpinEdit.TabIndex = 12;
      this.imagesPerPageSpinEdit.ToolTip = "Height";
      // 
      // norvoFenFooterLinkPictureBox
      // 
      this.norvoFenFooterLinkPictureBox.Cursor = Cursors.Default;
      this.norvoFenFooterLinkPictureBox.EnableOwnToolTip = true;
      this.norvoFenFooterLinkPictureBox.Image = ((Image)(resources.GetObject("norvoFenFooterLinkPictureBox.Image")));
      this.norvoFenFooterLinkPictureBox.ImageColor = Color.FromArgb(74, 79, 87);
      this.norvoFenFooterLinkPictureBox.ImeMode = ImeMode.NoControl;
      this.norvoFenFooterLinkPictureBox.Location = new Point(188, 169);
      this.norvoFenFooterLinkPictureBox.Name = "norvoFenFooterLinkPictureBox";
      this.norvoFenFooterLinkPictureBox.Size = new Size(16, 16);
      this.norvoFenFooterLinkPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
      this.norvoFenFooterLinkPictureBox.TabIndex = 94;
      this.norvoFenFooterLinkPictureBox.TabStop = false;
      this.norvoFenFooterLinkPictureBox.ToolTipText = "0 = Alle Bilder auf einer Seite anzeigen";
      // 
      // ConfigurePreviewControl
      // 
      this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
      this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.norvoFenFooterLinkPictureBox);
      this.Controls.Add(this.descriptionComboBox);
      this.Controls.Add(this.myLabelControl7);
      this.Controls.Add(this.imagesPerPageSpinEdit);
      this.Controls.Add(this.thumbDistanceSpinEdit);
      this.Controls.Add(this.thumbHeightSpinEdit);
      this.Controls.Add(this.myLabelControl6);
      this.Controls.Add(this.thumbWidthSpinEdit);
      this.Controls.Add(this.myLabelControl8);
      this.Controls.Add(this.myLabelControl4);
      this.Controls.Add(this.myLabelControl5);
      this.Controls.Add(this.myLabelControl2);
      this.Controls.Add(this.myLabelControl3);
      this.Controls.Add(this.myLabelControl1);
      this.Name = "ConfigurePreviewControl";
      this.Padding = new Padding(16);
      this.Size = new Size(381, 210);
      ((ISupportInitialize)(this.thumbHeightSpinEdit.Properties)).EndInit();
      ((ISupportInitialize)(this.thumbHeightSpinEdit)).EndInit();
      ((ISupportInitialize)(this.thumbWidthSpinEdit.Properties)).EndInit();
      ((ISupportInitialize)(this.thumbWidthSpinEdit)).EndInit();
      ((ISupportInitialize)(this.thumbDistanceSpinEdit.Properties)).EndInit();
      ((ISupportInitialize)(this.thumbDistanceSpinEdit)).EndInit();
      ((ISupportInitialize)(this.descriptionComboBox.Properties)).EndInit();
      ((ISupportInitialize)(this.imagesPerPageSpinEdit.Properties)).EndInit();
      ((ISupportInitialize)(this.imagesPerPageSpinEdit)).EndInit();
      ((ISupportInitialize)(this.norvoFenFooterLinkPictureBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
