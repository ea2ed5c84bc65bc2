/*
 * Builds a DevExpress user control that edits five colors of a WebArticle: active and inactive
 * background, active and inactive text, and border. The designer layout places spin-edit
 * placeholders beside labels. Initialize stores the article and calls InitiallyFillLists, which
 * puts a ColorSelectUserControl in each placeholder's position, size, tab index and anchor.
 * FillItemToControls reads each color from the article's Values by string key, passing the
 * article's ElementStyle along. FillControlsToItem writes the editor values back under the same
 * keys. Initialize must run before either fill method, since both use _article and the editor
 * fields.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using NorvoFen.Main.PageItems.PageItemDataInputs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomSpinEdit;
using SolsaRel.Skinning.CustomUserControl;
using SolsaRel.Skinning.TabControl;

namespace NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.Tabs
{
    public class ConfigureColorsControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Each editor replaces one placeholder and stays null until InitiallyFillLists runs.
        /// </summary>
        private ColorSelectUserControl _backColorActiveEditor;
        private ColorSelectUserControl _backColorInactiveEditor;
        private ColorSelectUserControl _textColorActiveEditor;
        private ColorSelectUserControl _textColorInactiveEditor;
        private ColorSelectUserControl _borderColorEditor;
        /// <summary>
        /// Set by Initialize; both fill methods read and write this article's Values.
        /// </summary>
        private WebArticle _article;

        private IContainer components;
        /// <summary>
        /// These spin edits only carry designer layout for the color editors, and createEditor
        /// detaches each one from its parent.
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

        public ConfigureColorsControl()
        {
            InitializeComponent();
        }

        public void Initialize(WebArticle article)
        {
            _article = article;

            InitiallyFillLists();
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Expects the placeholders still to be children of their parent, so this depends on
            // InitializeComponent having run and on running once per instance.
            createEditor(placeholderBackColorActive, out _backColorActiveEditor);
            createEditor(placeholderBackColorInactive, out _backColorInactiveEditor);
            createEditor(placeholderTextColorActive, out _textColorActiveEditor);
            createEditor(placeholderTextColorInactive, out _textColorInactiveEditor);
            createEditor(placeholderBorderColor, out _borderColorEditor);
        }

        /// <summary>
        /// The out parameter assigns the caller's field directly, and the new editor takes the
        /// placeholder's tab index, location, size and anchor.
        /// </summary>
        private static void createEditor(Control placeholder, out ColorSelectUserControl newControl)
        {
            newControl = new ColorSelectUserControl
                             {
                                 TabIndex = placeholder.TabIndex,
                                 Location = placeholder.Location,
                                 Size = placeholder.Size,
                                 Anchor = placeholder.Anchor
                             };

            // The editor must be added before the placeholder is removed, because removal clears
            // placeholder.Parent and the parent would no longer be reachable.
            placeholder.Parent.Controls.Add(newControl);
            placeholder.Parent.Controls.Remove(placeholder);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // The same ElementStyle is passed as the second argument to all five lookups.
            var style = _article.ElementStyle;

            _backColorActiveEditor.ControlValue = _article.Values.GetValueOrDefault("color_back_active", style);
            _backColorInactiveEditor.ControlValue = _article.Values.GetValueOrDefault("color_back_inactive", style);
            _textColorActiveEditor.ControlValue = _article.Values.GetValueOrDefault("color_text_active", style);
            _textColorInactiveEditor.ControlValue = _article.Values.GetValueOrDefault("color_text_inactive", style);
            _borderColorEditor.ControlValue = _article.Values.GetValueOrDefault("color_border", style);
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // These keys must match the ones read in FillItemToControls, so a read followed by a
            // write keeps every color under the same entry.
            _article.Values["color_back_active"] = _backColorActiveEditor.ControlValue;
            _article.Values["color_back_inactive"] = _backColorInactiveEditor.ControlValue;
            _article.Values["color_text_active"] = _textColorActiveEditor.ControlValue;
            _article.Values["color_text_inactive"] = _textColorInactiveEditor.ControlValue;
            _article.Values["color_border"] = _borderColorEditor.ControlValue;
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose and only if it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the shared spin-edit settings to a placeholder. The int array {lo, mid, hi,
        /// flags} with zeros above lo yields a decimal equal to the given int, for example 150
        /// becomes 150m.
        /// </summary>
        private static void setUpPlaceholder(
            MySpinEdit edit,
            string name,
            int editValue,
            Point location,
            int maxValue,
            int minValue,
            int tabIndex,
            string toolTip)
        {
            edit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            edit.EditValue = new decimal(new[] { editValue, 0, 0, 0 });
            edit.Location = location;
            edit.Name = name;
            edit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            edit.Properties.Appearance.Options.UseFont = true;
            edit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            edit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            edit.Properties.AutoHeight = false;
            edit.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            edit.Properties.IsFloatValue = false;
            // N00 is a numeric mask with no decimal places, which matches IsFloatValue being
            // false.
            edit.Properties.Mask.EditMask = "N00";
            edit.Properties.MaxValue = new decimal(new[] { maxValue, 0, 0, 0 });
            edit.Properties.MinValue = new decimal(new[] { minValue, 0, 0, 0 });
            edit.Size = new Size(93, 30);
            edit.TabIndex = tabIndex;
            edit.ToolTip = toolTip;
        }

        /// <summary>
        /// Gives each label the same font and text color, and sets its position, size, tab order
        /// and caption.
        /// </summary>
        private static void setUpLabel(
            MyLabelControl label,
            string name,
            Point location,
            Size size,
            int tabIndex,
            string text)
        {
            label.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            label.IsGrayed = false;
            label.Location = location;
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = text;
        }

        /// <summary>
        /// Every placeholder and its Properties are wrapped in BeginInit/EndInit, and the control
        /// in SuspendLayout/ResumeLayout. This lets all properties be set before any layout or
        /// validation runs. Each EndInit closes Properties before the control itself.
        /// </summary>
        private void InitializeComponent()
        {
            placeholderBackColorInactive = new MySpinEdit();
            placeholderBackColorActive = new MySpinEdit();
            myLabelControl1 = new MyLabelControl();
            myLabelControl3 = new MyLabelControl();
            myLabelControl5 = new MyLabelControl();
            placeholderTextColorActive = new MySpinEdit();
            myLabelControl2 = new MyLabelControl();
            myLabelControl4 = new MyLabelControl();
            placeholderTextColorInactive = new MySpinEdit();
            placeholderBorderColor = new MySpinEdit();
            ((ISupportInitialize)placeholderBackColorInactive).BeginInit();
            ((ISupportInitialize)placeholderBackColorInactive.Properties).BeginInit();
            ((ISupportInitialize)placeholderBackColorActive).BeginInit();
            ((ISupportInitialize)placeholderBackColorActive.Properties).BeginInit();
            ((ISupportInitialize)placeholderTextColorActive).BeginInit();
            ((ISupportInitialize)placeholderTextColorActive.Properties).BeginInit();
            ((ISupportInitialize)placeholderTextColorInactive).BeginInit();
            ((ISupportInitialize)placeholderTextColorInactive.Properties).BeginInit();
            ((ISupportInitialize)placeholderBorderColor).BeginInit();
            ((ISupportInitialize)placeholderBorderColor.Properties).BeginInit();
            SuspendLayout();

            setUpPlaceholder(placeholderBackColorInactive, "placeholderBackColorInactive", 150, new Point(177, 53), 1000, 6, 3, "Height");
            setUpPlaceholder(placeholderBackColorActive, "placeholderBackColorActive", 200, new Point(177, 16), 1000, 6, 1, "Width");
            setUpLabel(myLabelControl1, "myLabelControl1", new Point(16, 21), new Size(142, 19), 0, "Hintergrundfarbe aktiv:");
            setUpLabel(myLabelControl3, "myLabelControl3", new Point(16, 58), new Size(153, 19), 2, "Hintergrundfarbe inaktiv:");
            setUpLabel(myLabelControl5, "myLabelControl5", new Point(16, 105), new Size(105, 19), 4, "Schriftfarbe aktiv:");
            setUpPlaceholder(placeholderTextColorActive, "placeholderTextColorActive", 1, new Point(177, 100), 100, 1, 5, "Height");
            setUpLabel(myLabelControl2, "myLabelControl2", new Point(16, 142), new Size(116, 19), 6, "Schriftfarbe inaktiv:");
            setUpLabel(myLabelControl4, "myLabelControl4", new Point(16, 188), new Size(84, 19), 8, "Rahmenfarbe:");
            setUpPlaceholder(placeholderTextColorInactive, "placeholderTextColorInactive", 150, new Point(177, 137), 1000, 6, 7, "Height");
            setUpPlaceholder(placeholderBorderColor, "placeholderBorderColor", 1, new Point(177, 183), 100, 1, 9, "Height");

            Appearance.BackColor = Color.FromArgb(247, 247, 247);
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(placeholderBorderColor);
            Controls.Add(placeholderTextColorActive);
            Controls.Add(placeholderTextColorInactive);
            Controls.Add(placeholderBackColorInactive);
            Controls.Add(myLabelControl4);
            Controls.Add(placeholderBackColorActive);
            Controls.Add(myLabelControl2);
            Controls.Add(myLabelControl5);
            Controls.Add(myLabelControl3);
            Controls.Add(myLabelControl1);
            Name = "ConfigureColorsControl";
            Padding = new Padding(16);
            Size = new Size(286, 226);
            ((ISupportInitialize)placeholderBackColorInactive.Properties).EndInit();
            ((ISupportInitialize)placeholderBackColorInactive).EndInit();
            ((ISupportInitialize)placeholderBackColorActive.Properties).EndInit();
            ((ISupportInitialize)placeholderBackColorActive).EndInit();
            ((ISupportInitialize)placeholderTextColorActive.Properties).EndInit();
            ((ISupportInitialize)placeholderTextColorActive).EndInit();
            ((ISupportInitialize)placeholderTextColorInactive.Properties).EndInit();
            ((ISupportInitialize)placeholderTextColorInactive).EndInit();
            ((ISupportInitialize)placeholderBorderColor.Properties).EndInit();
            ((ISupportInitialize)placeholderBorderColor).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
