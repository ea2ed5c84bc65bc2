/*
 * Edits five color settings of a web article, each with its own editor. Initialize stores the
 * article and calls InitiallyFillLists, which passes each spin-edit placeholder to
 * ColorSelectHelper.CreateColorEditor and receives a ColorSelectWithFormUserControl through an out
 * parameter. FillItemToControls loads each editor from the article's Values by key, passing the
 * article style to GetValueOrDefault, and FillControlsToItem writes the editors back under the
 * same keys. Initialize must run before either fill method, because both use the article and the
 * editors.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.Main.ColorSelection;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Tabs
{
    public class ConfigureColorsControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// These editors stay null until InitiallyFillLists assigns them.
        /// </summary>
        private ColorSelectWithFormUserControl _backColorActiveEditor;
        private ColorSelectWithFormUserControl _backColorInactiveEditor;
        private ColorSelectWithFormUserControl _textColorActiveEditor;
        private ColorSelectWithFormUserControl _textColorInactiveEditor;
        private ColorSelectWithFormUserControl _borderColorEditor;

        /// <summary>
        /// Stays null until Initialize runs.
        /// </summary>
        private WebArticle _article = null;

        /// <summary>
        /// These spin edits are the placeholders handed to CreateColorEditor; the shown code does
        /// not read their numeric values.
        /// </summary>
        private MySpinEdit placeholderBackColorInactive;
        private MySpinEdit placeholderBackColorActive;
        private MyLabelControl myLabelControl1;
        private MyLabelControl myLabelControl3;
        private MyLabelControl myLabelControl5;
        private MySpinEdit placeholderTextColorActive;
        private MyLabelControl myLabelControl2;
        private MyLabelControl myLabelControl4;
        private MySpinEdit placeholderTextColorInactive;
        private MySpinEdit placeholderBorderColor;
        private System.ComponentModel.IContainer components = null;

        public ConfigureColorsControl()
        {
            InitializeComponent();
        }

        public void Initialize(WebArticle article)
        {
            this._article = article;

            InitiallyFillLists();
        }


        public override void InitiallyFillLists()
        {
            // The base class runs first, then the five editors are created.
            base.InitiallyFillLists();

            ColorSelectHelper.CreateColorEditor(placeholderBackColorActive, out this._backColorActiveEditor);
            ColorSelectHelper.CreateColorEditor(placeholderBackColorInactive, out this._backColorInactiveEditor);
            ColorSelectHelper.CreateColorEditor(placeholderTextColorActive, out this._textColorActiveEditor);
            ColorSelectHelper.CreateColorEditor(placeholderTextColorInactive, out this._textColorInactiveEditor);
            ColorSelectHelper.CreateColorEditor(placeholderBorderColor, out this._borderColorEditor);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // Casting through object compiles for any declared type of ArticleStyle, but it throws
            // InvalidCastException at run time if the style is not a WebArticleStyle.
            var templateStyle = (WebArticleStyle)(object)this._article.ArticleStyle;

            // The five keys here must match the keys written in FillControlsToItem, or saved
            // values would not load back.
            _backColorActiveEditor.ControlValue = _article.Values.GetValueOrDefault("color_back_active", templateStyle);
            _backColorInactiveEditor.ControlValue = _article.Values.GetValueOrDefault("color_back_inactive", templateStyle);
            _textColorActiveEditor.ControlValue = _article.Values.GetValueOrDefault("color_text_active", templateStyle);
            _textColorInactiveEditor.ControlValue = _article.Values.GetValueOrDefault("color_text_inactive", templateStyle);
            _borderColorEditor.ControlValue = _article.Values.GetValueOrDefault("color_border", templateStyle);
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Every key is written on each save, even when the editor still shows the style's
            // default.
            _article.Values["color_back_active"] = _backColorActiveEditor.ControlValue;
            _article.Values["color_back_inactive"] = _backColorInactiveEditor.ControlValue;
            _article.Values["color_text_active"] = _textColorActiveEditor.ControlValue;
            _article.Values["color_text_inactive"] = _textColorInactiveEditor.ControlValue;
            _article.Values["color_border"] = _borderColorEditor.ControlValue;
        }

        protected override void Dispose(bool disposing)
        {
            // The shown code never assigns components, so it stays null and only the base disposal
            // runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.placeholderBackColorInactive = new MySpinEdit();
            this.placeholderBackColorActive = new MySpinEdit();
            this.myLabelControl1 = new MyLabelControl();
            this.myLabelControl3 = new MyLabelControl();
            this.myLabelControl5 = new MyLabelControl();
            this.placeholderTextColorActive = new MySpinEdit();
            this.myLabelControl2 = new MyLabelControl();
            this.myLabelControl4 = new MyLabelControl();
            this.placeholderTextColorInactive = new MySpinEdit();
            this.placeholderBorderColor = new MySpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorInactive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderTextColorActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderTextColorActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderTextColorInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderTextColorInactive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBorderColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBorderColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // placeholderBackColorInactive
            // 
            this.placeholderBackColorInactive.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.placeholderBackColorInactive.EditValue = new decimal(new int[] { 150, 0, 0, 0 });
            this.placeholderBackColorInactive.Location = new Point(177, 53);
            this.placeholderBackColorInactive.Name = "placeholderBackColorInactive";
            this.placeholderBackColorInactive.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.placeholderBackColorInactive.Properties.Appearance.Options.UseFont = true;
            this.placeholderBackColorInactive.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.placeholderBackColorInactive.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.placeholderBackColorInactive.Properties.AutoHeight = false;
            this.placeholderBackColorInactive.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.placeholderBackColorInactive.Properties.IsFloatValue = false;
            this.placeholderBackColorInactive.Properties.Mask.EditMask = "N00";
            this.placeholderBackColorInactive.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.placeholderBackColorInactive.Properties.MinValue = new decimal(new int[] { 6, 0, 0, 0 });
            this.placeholderBackColorInactive.Size = new Size(93, 30);
            this.placeholderBackColorInactive.TabIndex = 3;
            this.placeholderBackColorInactive.ToolTip = "Height";
            // 
            // placeholderBackColorActive
            // 
            this.placeholderBackColorActive.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.placeholderBackColorActive.EditValue = new decimal(new int[] { 200, 0, 0, 0 });
            this.placeholderBackColorActive.Location = new Point(177, 16);
            this.placeholderBackColorActive.Name = "placeholderBackColorActive";
            this.placeholderBackColorActive.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.placeholderBackColorActive.Properties.Appearance.Options.UseFont = true;
            this.placeholderBackColorActive.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.placeholderBackColorActive.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.placeholderBackColorActive.Properties.AutoHeight = false;
            this.placeholderBackColorActive.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.placeholderBackColorActive.Properties.IsFloatValue = false;
            this.placeholderBackColorActive.Properties.Mask.EditMask = "N00";
            this.placeholderBackColorActive.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.placeholderBackColorActive.Properties.MinValue = new decimal(new int[] { 6, 0, 0, 0 });
            this.placeholderBackColorActive.Size = new Size(93, 30);
            this.placeholderBackColorActive.TabIndex = 1;
            this.placeholderBackColorActive.ToolTip = "Width";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new Point(16, 21);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new Size(142, 19);
            this.myLabelControl1.TabIndex = 0;
            this.myLabelControl1.Text = "Hintergrundfarbe aktiv:";
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new Point(16, 58);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new Size(153, 19);
            this.myLabelControl3.TabIndex = 2;
            this.myLabelControl3.Text = "Hintergrundfarbe inaktiv:";
            // 
            // myLabelControl5
            // 
            this.myLabelControl5.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl5.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl5.IsGrayed = false;
            this.myLabelControl5.Location = new Point(16, 105);
            this.myLabelControl5.Name = "myLabelControl5";
            this.myLabelControl5.Size = new Size(105, 19);
            this.myLabelControl5.TabIndex = 4;
            this.myLabelControl5.Text = "Schriftfarbe aktiv:";
            // 
            // placeholderTextColorActive
            // 
            this.placeholderTextColorActive.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.placeholderTextColorActive.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.placeholderTextColorActive.Location = new Point(177, 100);
            this.placeholderTextColorActive.Name = "placeholderTextColorActive";
            this.placeholderTextColorActive.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.placeholderTextColorActive.Properties.Appearance.Options.UseFont = true;
            this.placeholderTextColorActive.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.placeholderTextColorActive.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.placeholderTextColorActive.Properties.AutoHeight = false;
            this.placeholderTextColorActive.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.placeholderTextColorActive.Properties.IsFloatValue = false;
            this.placeholderTextColorActive.Properties.Mask.EditMask = "N00";
            this.placeholderTextColorActive.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.placeholderTextColorActive.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.placeholderTextColorActive.Size = new Size(93, 30);
            this.placeholderTextColorActive.TabIndex = 5;
            this.placeholderTextColorActive.ToolTip = "Height";
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new Point(16, 142);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new Size(116, 19);
            this.myLabelControl2.TabIndex = 6;
            this.myLabelControl2.Text = "Schriftfarbe inaktiv:";
            // 
            // myLabelControl4
            // 
            this.myLabelControl4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl4.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl4.IsGrayed = false;
            this.myLabelControl4.Location = new Point(16, 188);
            this.myLabelControl4.Name = "myLabelControl4";
            this.myLabelControl4.Size = new Size(84, 19);
            this.myLabelControl4.TabIndex = 8;
            this.myLabelControl4.Text = "Rahmenfarbe:";
            // 
            // placeholderTextColorInactive
            // 
            this.placeholderTextColorInactive.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.placeholderTextColorInactive.EditValue = new decimal(new int[] { 150, 0, 0, 0 });
            this.placeholderTextColorInactive.Location = new Point(177, 137);
            this.placeholderTextColorInactive.Name = "placeholderTextColorInactive";
            this.placeholderTextColorInactive.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.placeholderTextColorInactive.Properties.Appearance.Options.UseFont = true;
            this.placeholderTextColorInactive.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.placeholderTextColorInactive.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.placeholderTextColorInactive.Properties.AutoHeight = false;
            this.placeholderTextColorInactive.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.placeholderTextColorInactive.Properties.IsFloatValue = false;
            this.placeholderTextColorInactive.Properties.Mask.EditMask = "N00";
            this.placeholderTextColorInactive.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.placeholderTextColorInactive.Properties.MinValue = new decimal(new int[] { 6, 0, 0, 0 });
            this.placeholderTextColorInactive.Size = new Size(93, 30);
            this.placeholderTextColorInactive.TabIndex = 7;
            this.placeholderTextColorInactive.ToolTip = "Height";
            // 
            // placeholderBorderColor
            // 
            this.placeholderBorderColor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.placeholderBorderColor.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.placeholderBorderColor.Location = new Point(177, 183);
            this.placeholderBorderColor.Name = "placeholderBorderColor";
            this.placeholderBorderColor.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.placeholderBorderColor.Properties.Appearance.Options.UseFont = true;
            this.placeholderBorderColor.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.placeholderBorderColor.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.placeholderBorderColor.Properties.AutoHeight = false;
            this.placeholderBorderColor.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.placeholderBorderColor.Properties.IsFloatValue = false;
            this.placeholderBorderColor.Properties.Mask.EditMask = "N00";
            this.placeholderBorderColor.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.placeholderBorderColor.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.placeholderBorderColor.Size = new Size(93, 30);
            this.placeholderBorderColor.TabIndex = 9;
            this.placeholderBorderColor.ToolTip = "Height";
            // 
            // ConfigureColorsControl
            // 
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.placeholderBorderColor);
            this.Controls.Add(this.placeholderTextColorActive);
            this.Controls.Add(this.placeholderTextColorInactive);
            this.Controls.Add(this.placeholderBackColorInactive);
            this.Controls.Add(this.myLabelControl4);
            this.Controls.Add(this.placeholderBackColorActive);
            this.Controls.Add(this.myLabelControl2);
            this.Controls.Add(this.myLabelControl5);
            this.Controls.Add(this.myLabelControl3);
            this.Controls.Add(this.myLabelControl1);
            this.Name = "ConfigureColorsControl";
            this.Padding = new Padding(16);
            this.Size = new Size(286, 226);
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorInactive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderTextColorActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderTextColorActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderTextColorInactive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderTextColorInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBorderColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBorderColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
