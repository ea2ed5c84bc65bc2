/*
 * Shows and edits an image album article's display settings: a template, a caption position, a
 * hover effect, thumbnail width, height and spacing, and images per page. Initialize stores the
 * article, loads the template selector and the two pick lists from the article's style, and
 * records the starting thumbnail size. FillItemToControls copies the article's values into the
 * editors, using the style's value wherever the article has none, and FillControlsToItem writes
 * the editors back into the article. WasThumbnailSizeChanged compares the editors with the
 * recorded size. The two dialog handlers keep the template choice in step with the article around
 * a separate dialog.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EltaTor.Common;
using EltaTor.Common.Collections;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum
{
	/// <summary>
	/// Settings panel for an image album article. It holds the article passed to Initialize and
	/// moves its values into the editors and back.
	/// </summary>
	public class ConfigurePreviewControl : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
	{
		/// <summary>
		/// Null until Initialize runs; the fill methods, the list loading and both dialog handlers
		/// use it without a null check.
		/// </summary>
		private WebArticle _article;
		/// <summary>
		/// Holds Size.Empty until Initialize sets it, so reading WasThumbnailSizeChanged earlier
		/// compares against 0x0.
		/// </summary>
		private System.Drawing.Size _initialThumbnailSize;

		private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit thumbHeightSpinEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit thumbWidthSpinEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl6;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit thumbDistanceSpinEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit descriptionComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl7;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl8;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit imagesPerPageSpinEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl mySimpleSvgPictureControl2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip.MyToolTipController toolTipController1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit mouseOverComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl9;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl10;
		private NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect.ItemTemplateSelectUserControl itemTemplateControl;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds only the controls; the pick lists stay empty until Initialize.
		/// </summary>
		public ConfigurePreviewControl()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Must be called before the fill methods, since they all read _article.
		/// </summary>
		public void Initialize(WebArticle article)
		{
			_article = article;
			// The lists depend on _article and its style, so they must be filled after the field
			// is set and before FillItemToControls selects entries in them.
			this.InitiallyFillLists();
			var style = _article.ArticleStyle;
			// Captured once here, before FillItemToControls runs, so WasThumbnailSizeChanged
			// compares against the stored size and not against edits made in this panel. The style
			// supplies the value when the article has none.
			_initialThumbnailSize = new Size(
				_article.Values.GetValueOrDefault("width", style).ToInt32(),
				_article.Values.GetValueOrDefault("height", style).ToInt32());
		}

		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			// The selector gets the same article here, so it is ready before FillItemToControls
			// sets its ControlValue.
			this.itemTemplateControl.Initialize(_article);
			
			var style = _article.ArticleStyle;

			// fill description positions
			{
				// Cleared first so that filling again does not add every pair twice.
				this.descriptionComboBox.Properties.Items.Clear();
				// The tuple objects themselves go into the list, so SelectByPairValue and
				// ReadSelectedPairValue can later match and read an entry by its pair value rather
				// than by its display text.
				foreach (MyTuple<string, string> titlePositionPair in NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.StyleDefaultHelper.GetDefaultList(style, "_thumbtitleposition_values"))
				{
					this.descriptionComboBox.Properties.Items.Add(titlePositionPair);
				}
			}

			// fill animation positions
			{
				this.mouseOverComboBox.Properties.Items.Clear();
				// Loaded the same way as the caption positions, from the style's own list of
				// values.
				foreach (MyTuple<string, string> effectPair in NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.StyleDefaultHelper.GetDefaultList(style, "_effect_values"))
				{
					this.mouseOverComboBox.Properties.Items.Add(effectPair);
				}
			}
		}

		/// <summary>
		/// True when the width or height in the editors differs from the size the article had when
		/// Initialize ran.
		/// </summary>
		public bool WasThumbnailSizeChanged
		{
			get
			{
                // Spin edits are integer-only (IsFloatValue false), so the int cast drops nothing.
                // Size compares width and height together, so e.g. 200x150 changed to 150x200
                // still counts as changed.
                Size thumbnailSize = new Size((int)this.thumbWidthSpinEdit.Value, (int)this.thumbHeightSpinEdit.Value);
                // Example: the article stores 200x150, the user sets the width to 210, and the
                // comparison gives true.
                return thumbnailSize != this._initialThumbnailSize;
			}
		}

		public override void FillItemToControls()
		{
			base.FillItemToControls();
			var style = _article.ArticleStyle;

			// Selects the item whose pair value matches; the value comes from the style when the
			// article has none.
			this.descriptionComboBox.SelectByPairValue(_article.Values.GetValueOrDefault("thumbtitleposition", style));
			this.mouseOverComboBox.SelectByPairValue(_article.Values.GetValueOrDefault("effect", style));

			// wert lesen, berechnen
			this.thumbHeightSpinEdit.Value = _article.Values.GetValueOrDefault("height", style).ToInt32();
			this.thumbWidthSpinEdit.Value = _article.Values.GetValueOrDefault("width", style).ToInt32(); ;
			this.thumbDistanceSpinEdit.Value = _article.Values.GetValueOrDefault("margin", style).ToInt32();

			// A value of 0 means all images on one page, as the tooltip next to this field states.
			this.imagesPerPageSpinEdit.Value = _article.Values.GetValueOrDefault("imagesPerPage", style).ToInt32();

			// Sets the selector from the article's template name and not from a style value.
			this.itemTemplateControl.ControlValue = _article.ItemTemplateName;
		}

		public override void FillControlsToItem()
		{
			base.FillControlsToItem();

			// Every key is written here, even when it is unchanged. After this call the article
			// holds its own value for each key, so GetValueOrDefault no longer falls back to the
			// style for these settings.
			this._article.Values["thumbtitleposition"] = this.descriptionComboBox.ReadSelectedPairValue();
			this._article.Values["effect"] = this.mouseOverComboBox.ReadSelectedPairValue();

			// wert schreiben, berechnen
			this._article.Values["height"] = this.thumbHeightSpinEdit.Value;
			this._article.Values["width"] = this.thumbWidthSpinEdit.Value;
			this._article.Values["margin"] = this.thumbDistanceSpinEdit.Value;

			this._article.Values["imagesPerPage"] = this.imagesPerPageSpinEdit.Value;

			// A null ControlValue becomes a null template name, because the cast passes null
			// through.
			this._article.ItemTemplateName = (string)this.itemTemplateControl.ControlValue;
		}

		public void HandleBeforeMoreDialog()
		{
			// Pushes the chosen template name into the article so the "more" dialog opens with the
			// current selection rather than the stored one.
			this._article.ItemTemplateName = (string)this.itemTemplateControl.ControlValue;
		}

		public void HandleAfterMoreDialog(DialogResult dialogResult)
		{
			// Only an accepted dialog writes back; on Cancel the panel keeps what the user had
			// picked before opening it.
			if (dialogResult == DialogResult.OK)
			{
				// Reads the name back from the article, where the dialog may have changed it.
				this.itemTemplateControl.ControlValue = _article.ItemTemplateName;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The components container owns toolTipController1, which was created with it, so
			// disposing the container also disposes the tooltip controller.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The starting values set here (height 150, width 200, spacing 1, images 0) are shown only
		/// until FillItemToControls overwrites them. The spin edits limit width and height to 6
		/// through 1000, spacing to 0 through 100, and images per page to at most 10000. The
		/// BeginInit and EndInit calls enclose all property setup.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurePreviewControl));
			this.thumbHeightSpinEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
			this.thumbWidthSpinEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
			this.myLabelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.thumbDistanceSpinEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
			this.descriptionComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.myLabelControl7 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl8 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.imagesPerPageSpinEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
			this.mySimpleSvgPictureControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
			this.toolTipController1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip.MyToolTipController(this.components);
			this.mouseOverComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.myLabelControl9 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl10 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.itemTemplateControl = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect.ItemTemplateSelectUserControl();
			((System.ComponentModel.ISupportInitialize)(this.thumbHeightSpinEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thumbHeightSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thumbWidthSpinEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thumbWidthSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thumbDistanceSpinEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thumbDistanceSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.descriptionComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imagesPerPageSpinEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imagesPerPageSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mouseOverComboBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// thumbHeightSpinEdit
			// 
			this.thumbHeightSpinEdit.EditValue = new decimal(new int[] { 150, 0, 0, 0 });
			this.thumbHeightSpinEdit.Location = new System.Drawing.Point(119, 127);
			this.thumbHeightSpinEdit.Name = "thumbHeightSpinEdit";
			this.thumbHeightSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.thumbHeightSpinEdit.Properties.Appearance.Options.UseFont = true;
			this.thumbHeightSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.thumbHeightSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.thumbHeightSpinEdit.Properties.AutoHeight = false;
			this.thumbHeightSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.thumbHeightSpinEdit.Properties.IsFloatValue = false;
			this.thumbHeightSpinEdit.Properties.Mask.EditMask = "N00";
			this.thumbHeightSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
			this.thumbHeightSpinEdit.Properties.MinValue = new decimal(new int[] { 6, 0, 0, 0 });
			this.thumbHeightSpinEdit.Size = new System.Drawing.Size(61, 30);
			this.thumbHeightSpinEdit.TabIndex = 8;
			// 
			// thumbWidthSpinEdit
			// 
			this.thumbWidthSpinEdit.EditValue = new decimal(new int[] { 200, 0, 0, 0 });
			this.thumbWidthSpinEdit.Location = new System.Drawing.Point(119, 90);
			this.thumbWidthSpinEdit.Name = "thumbWidthSpinEdit";
			this.thumbWidthSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.thumbWidthSpinEdit.Properties.Appearance.Options.UseFont = true;
			this.thumbWidthSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.thumbWidthSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.thumbWidthSpinEdit.Properties.AutoHeight = false;
			this.thumbWidthSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.thumbWidthSpinEdit.Properties.IsFloatValue = false;
			this.thumbWidthSpinEdit.Properties.Mask.EditMask = "N00";
			this.thumbWidthSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
			this.thumbWidthSpinEdit.Properties.MinValue = new decimal(new int[] { 6, 0, 0, 0 });
			this.thumbWidthSpinEdit.Size = new System.Drawing.Size(61, 30);
			this.thumbWidthSpinEdit.TabIndex = 5;
			// 
			// myLabelControl4
			// 
			this.myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.myLabelControl4.Appearance.Options.UseFont = true;
			this.myLabelControl4.Appearance.Options.UseForeColor = true;
			this.myLabelControl4.IsGrayed = false;
			this.myLabelControl4.Location = new System.Drawing.Point(188, 132);
			this.myLabelControl4.Name = "myLabelControl4";
			this.myLabelControl4.Size = new System.Drawing.Size(27, 19);
			this.myLabelControl4.TabIndex = 9;
			this.myLabelControl4.Text = "Pixel";
			// 
			// myLabelControl2
			// 
			this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.myLabelControl2.Appearance.Options.UseFont = true;
			this.myLabelControl2.Appearance.Options.UseForeColor = true;
			this.myLabelControl2.IsGrayed = false;
			this.myLabelControl2.Location = new System.Drawing.Point(188, 95);
			this.myLabelControl2.Name = "myLabelControl2";
			this.myLabelControl2.Size = new System.Drawing.Size(27, 19);
			this.myLabelControl2.TabIndex = 6;
			this.myLabelControl2.Text = "Pixel";
			// 
			// myLabelControl1
			// 
			this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.myLabelControl1.Appearance.Options.UseFont = true;
			this.myLabelControl1.Appearance.Options.UseForeColor = true;
			this.myLabelControl1.IsGrayed = false;
			this.myLabelControl1.Location = new System.Drawing.Point(16, 95);
			this.myLabelControl1.Name = "myLabelControl1";
			this.myLabelControl1.Size = new System.Drawing.Size(38, 19);
			this.myLabelControl1.TabIndex = 4;
			this.myLabelControl1.Text = "Breite:";
			// 
			// myLabelControl3
			// 
			this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.myLabelControl3.Appearance.Options.UseFont = true;
			this.myLabelControl3.Appearance.Options.UseForeColor = true;
			this.myLabelControl3.IsGrayed = false;
			this.myLabelControl3.Location = new System.Drawing.Point(16, 132);
			this.myLabelControl3.Name = "myLabelControl3";
			this.myLabelControl3.Size = new System.Drawing.Size(36, 19);
			this.myLabelControl3.TabIndex = 7;
			this.myLabelControl3.Text = "Höhe:";
			// 
			// myLabelControl5
			// 
			this.myLabelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.myLabelControl5.Appearance.Options.UseFont = true;
			this.myLabelControl5.Appearance.Options.UseForeColor = true;
			this.myLabelControl5.IsGrayed = false;
			this.myLabelControl5.Location = new System.Drawing.Point(16, 168);
			this.myLabelControl5.Name = "myLabelControl5";
			this.myLabelControl5.Size = new System.Drawing.Size(54, 19);
			this.myLabelControl5.TabIndex = 10;
			this.myLabelControl5.Text = "Abstand:";
			// 
			// myLabelControl6
			// 
			this.myLabelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.myLabelControl6.Appearance.Options.UseFont = true;
			this.myLabelControl6.Appearance.Options.UseForeColor = true;
			this.myLabelControl6.IsGrayed = false;
			this.myLabelControl6.Location = new System.Drawing.Point(188, 168);
			this.myLabelControl6.Name = "myLabelControl6";
			this.myLabelControl6.Size = new System.Drawing.Size(27, 19);
			this.myLabelControl6.TabIndex = 12;
			this.myLabelControl6.Text = "Pixel";
			// 
			// thumbDistanceSpinEdit
			// 
			this.thumbDistanceSpinEdit.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.thumbDistanceSpinEdit.Location = new System.Drawing.Point(119, 163);
			this.thumbDistanceSpinEdit.Name = "thumbDistanceSpinEdit";
			this.thumbDistanceSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.thumbDistanceSpinEdit.Properties.Appearance.Options.UseFont = true;
			this.thumbDistanceSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.thumbDistanceSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.thumbDistanceSpinEdit.Properties.AutoHeight = false;
			this.thumbDistanceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.thumbDistanceSpinEdit.Properties.IsFloatValue = false;
			this.thumbDistanceSpinEdit.Properties.Mask.EditMask = "N00";
			this.thumbDistanceSpinEdit.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.thumbDistanceSpinEdit.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.thumbDistanceSpinEdit.Size = new System.Drawing.Size(61, 30);
			this.thumbDistanceSpinEdit.TabIndex = 11;
			// 
			// descriptionComboBox
			// 
			this.descriptionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.descriptionComboBox.CueText = null;
			this.descriptionComboBox.DisplayMember = null;
			this.descriptionComboBox.Location = new System.Drawing.Point(119, 53);
			this.descriptionComboBox.Name = "descriptionComboBox";
			this.descriptionComboBox.Properties.AllowFocused = false;
			this.descriptionComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.descriptionComboBox.Properties.Appearance.Options.UseFont = true;
			this.descriptionComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.descriptionComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.descriptionComboBox.Properties.AutoHeight = false;
			this.descriptionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.descriptionComboBox.Properties.DropDownRows = 20;
			this.descriptionComboBox.Properties.NullValuePrompt = null;
			this.descriptionComboBox.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
			this.descriptionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.descriptionComboBox.Size = new System.Drawing.Size(246, 30);
			this.descriptionComboBox.TabIndex = 3;
			// 
			// myLabelControl7
			// 
			this.myLabelControl7.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl7.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.myLabelControl7.Appearance.Options.UseFont = true;
			this.myLabelControl7.Appearance.Options.UseForeColor = true;
			this.myLabelControl7.IsGrayed = false;
			this.myLabelControl7.Location = new System.Drawing.Point(16, 58);
			this.myLabelControl7.Name = "myLabelControl7";
			this.myLabelControl7.Size = new System.Drawing.Size(85, 19);
			this.myLabelControl7.TabIndex = 2;
			this.myLabelControl7.Text = "Beschreibung:";
			// 
			// myLabelControl8
			// 
			this.myLabelControl8.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl8.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.myLabelControl8.Appearance.Options.UseFont = true;
			this.myLabelControl8.Appearance.Options.UseForeColor = true;
			this.myLabelControl8.IsGrayed = false;
			this.myLabelControl8.Location = new System.Drawing.Point(16, 205);
			this.myLabelControl8.Name = "myLabelControl8";
			this.myLabelControl8.Size = new System.Drawing.Size(95, 19);
			this.myLabelControl8.TabIndex = 13;
			this.myLabelControl8.Text = "Bilder pro Seite:";
			// 
			// imagesPerPageSpinEdit
			// 
			this.imagesPerPageSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.imagesPerPageSpinEdit.Location = new System.Drawing.Point(119, 200);
			this.imagesPerPageSpinEdit.Name = "imagesPerPageSpinEdit";
			this.imagesPerPageSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.imagesPerPageSpinEdit.Properties.Appearance.Options.UseFont = true;
			this.imagesPerPageSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.imagesPerPageSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.imagesPerPageSpinEdit.Properties.AutoHeight = false;
			this.imagesPerPageSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.imagesPerPageSpinEdit.Properties.IsFloatValue = false;
			this.imagesPerPageSpinEdit.Properties.Mask.EditMask = "N00";
			this.imagesPerPageSpinEdit.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
			this.imagesPerPageSpinEdit.Size = new System.Drawing.Size(61, 30);
			this.imagesPerPageSpinEdit.TabIndex = 14;
			// 
			// mySimpleSvgPictureControl2
			// 
			this.mySimpleSvgPictureControl2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.mySimpleSvgPictureControl2.DrawImageSize = new System.Drawing.Size(0, 0);
			this.mySimpleSvgPictureControl2.ImageBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.mySimpleSvgPictureControl2.ImageForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
			this.mySimpleSvgPictureControl2.Location = new System.Drawing.Point(188, 206);
			this.mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
			this.mySimpleSvgPictureControl2.Size = new System.Drawing.Size(16, 16);
			this.mySimpleSvgPictureControl2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl2.SvgImage")));
			this.mySimpleSvgPictureControl2.TabIndex = 15;
			this.mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
			this.toolTipController1.SetToolTip(this.mySimpleSvgPictureControl2, "0 = Alle Bilder auf einer Seite anzeigen");
			// 
			// mouseOverComboBox
			// 
			this.mouseOverComboBox.CueText = null;
			this.mouseOverComboBox.DisplayMember = null;
			this.mouseOverComboBox.EditValue = "";
			this.mouseOverComboBox.Location = new System.Drawing.Point(119, 237);
			this.mouseOverComboBox.Name = "mouseOverComboBox";
			this.mouseOverComboBox.Properties.AllowFocused = false;
			this.mouseOverComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.mouseOverComboBox.Properties.Appearance.Options.UseFont = true;
			this.mouseOverComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.mouseOverComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.mouseOverComboBox.Properties.AutoHeight = false;
			this.mouseOverComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.mouseOverComboBox.Properties.DropDownRows = 20;
			this.mouseOverComboBox.Properties.NullValuePrompt = null;
			this.mouseOverComboBox.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
			this.mouseOverComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.mouseOverComboBox.Size = new System.Drawing.Size(246, 30);
			this.mouseOverComboBox.TabIndex = 17;
			// 
			// myLabelControl9
			// 
			this.myLabelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl9.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.myLabelControl9.Appearance.Options.UseFont = true;
			this.myLabelControl9.Appearance.Options.UseForeColor = true;
			this.myLabelControl9.IsGrayed = false;
			this.myLabelControl9.Location = new System.Drawing.Point(16, 242);
			this.myLabelControl9.Name = "myLabelControl9";
			this.myLabelControl9.Size = new System.Drawing.Size(66, 19);
			this.myLabelControl9.TabIndex = 16;
			this.myLabelControl9.Tag = "";
			this.myLabelControl9.Text = "Animation:";
			// 
			// myLabelControl10
			// 
			this.myLabelControl10.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl10.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.myLabelControl10.Appearance.Options.UseFont = true;
			this.myLabelControl10.Appearance.Options.UseForeColor = true;
			this.myLabelControl10.IsGrayed = false;
			this.myLabelControl10.Location = new System.Drawing.Point(16, 20);
			this.myLabelControl10.Name = "myLabelControl10";
			this.myLabelControl10.Size = new System.Drawing.Size(73, 19);
			this.myLabelControl10.TabIndex = 0;
			this.myLabelControl10.Text = "Darstellung:";
			// 
			// itemTemplateControl
			// 
			this.itemTemplateControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.itemTemplateControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.itemTemplateControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.itemTemplateControl.Appearance.Options.UseBackColor = true;
			this.itemTemplateControl.Appearance.Options.UseFont = true;
			this.itemTemplateControl.Appearance.Options.UseForeColor = true;
			this.itemTemplateControl.AutoScrollPositionX = 0;
			this.itemTemplateControl.AutoScrollPositionY = 0;
			this.itemTemplateControl.ControlValue = null;
			this.itemTemplateControl.IsModified = false;
			this.itemTemplateControl.Location = new System.Drawing.Point(119, 16);
			this.itemTemplateControl.Name = "itemTemplateControl";
			this.itemTemplateControl.Size = new System.Drawing.Size(246, 30);
			this.itemTemplateControl.TabIndex = 1;
			// 
			// ConfigurePreviewControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.itemTemplateControl);
			this.Controls.Add(this.mouseOverComboBox);
			this.Controls.Add(this.myLabelControl9);
			this.Controls.Add(this.mySimpleSvgPictureControl2);
			this.Controls.Add(this.descriptionComboBox);
			this.Controls.Add(this.myLabelControl10);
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
			this.Padding = new System.Windows.Forms.Padding(16);
			this.Size = new System.Drawing.Size(381, 286);
			((System.ComponentModel.ISupportInitialize)(this.thumbHeightSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.thumbHeightSpinEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.thumbWidthSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.thumbWidthSpinEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.thumbDistanceSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.thumbDistanceSpinEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.descriptionComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imagesPerPageSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imagesPerPageSpinEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mouseOverComboBox.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
