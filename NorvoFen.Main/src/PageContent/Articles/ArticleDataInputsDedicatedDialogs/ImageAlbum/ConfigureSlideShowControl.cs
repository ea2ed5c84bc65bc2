/*
 * Edits two slide-show settings of a web article: a template chosen in a combo box and a per-image
 * duration in seconds set in a spin edit. Initialize keeps the article, fills the template list
 * from the article's style and then asks for a UI update. FillItemToControls loads the stored
 * "slideshowtemplate" and "slideshowinterval" values into the editors, and FillControlsToItem
 * writes the editor values back into the article's Values under the same keys. Every fill and save
 * reads the shared _article field, so Initialize has to run before any of them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using EltaTor.Common;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
using EltaTor.Common.Collections;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum
{
    public class ConfigureSlideShowControl : DevExpressXtraUserControlBase
    {
        #region Construction

        public ConfigureSlideShowControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Private variables

        /// <summary>
        /// Set only by Initialize; the fill and save methods read its ArticleStyle and Values.
        /// </summary>
        private WebArticle _article = null;

        private MyLabelControl myLabelControl1;
        private MyComboBoxEdit templateComboBox;
        private MySpinEdit durationSpinEdit;
        private MyLabelControl myLabelControl6;
        private MyLabelControl myLabelControl3;
        private IContainer components = null;

        #endregion

        /// <summary>
        /// Initialization for the control.
        /// </summary>
        /// <param name="article">The article containing the data of the control.</param>
        public void Initialize(WebArticle article)
        {
            _article = article;

            InitiallyFillLists();
            // Runs after the lists are filled so the stored template value can be matched against
            // existing items.
            PerformUpdateUI(null);
        }
        /// <summary>
        /// Updates the user interface.
        /// </summary>
        /// <param name="information">Additional information that was supplied when requesting to update the user interface.</param>
        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // The base update runs only outside the designer, while the application host is not
            // exiting, and when the controller accepts the request.
            if (!ExtendedControls.Core.DesignModeHelper.IsDesignMode)
            {
                 if (!NorvoFen.Main.AppHost.MainHost.Instance.IsExiting)
                    if (UuiController.ShouldProcess(information))
                        base.DoUpdateUI(information);
            }
        }
        /// <summary>
        /// Rebuilds the template choices for the current article's style.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            
            // Requires Initialize to have set _article first, otherwise this dereferences null.
            var style = _article.ArticleStyle;
                // Clearing before adding keeps a repeated fill from duplicating entries.
                templateComboBox.Properties.Items.Clear();
                // Template entries come from the article style, so the list depends on the style
                // in use.
                var templateList = StyleDefaultHelper.GetDefaultList(style, "_slideshowtemplate_values");
                foreach (var entry in templateList)
                    templateComboBox.Properties.Items.Add(entry);
        }

        public override void FillItemToControls()
        {
        
            // The style is read before the base call and handed, with each key, to the
            // GetValueOrDefault lookups below.
            var style = _article.ArticleStyle;
            base.FillItemToControls();

                // SelectByPairValue expects MyTuple items, so the style list entries must be pairs
                // for this to select anything.
                templateComboBox.SelectByPairValue(_article.Values.GetValueOrDefault("slideshowtemplate", style));
            // The spin edit only accepts 1 to 60, so the stored interval must fall within that
            // range.
            durationSpinEdit.Value = EltaTor.Common.ConvertHelper.ToInt32(_article.Values.GetValueOrDefault("slideshowinterval", style));
        }

        /// <summary>
        /// Writes all changes that have been made on the control into the object.
        /// </summary>
        public override void FillControlsToItem()
        {
            // The base class writes its part first; the two slide-show keys are then overwritten
            // here on every save, whether or not they changed.
            base.FillControlsToItem();

            // Stores null when nothing is selected.
            _article.Values["slideshowtemplate"] = templateComboBox.ReadSelectedPairValue();
            // Stored as a decimal from the spin edit, while loading converts it back to an
            // integer.
            _article.Values["slideshowinterval"] = durationSpinEdit.Value;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the child editors are added to
            // Controls and are left to the base Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Lays out the label and template combo box on the first row and the duration spin edit
        /// with its unit label on the second. The spin edit takes whole numbers only (IsFloatValue
        /// false, mask "N00"), starts at 1 and is bounded from 1 to 60. The combo box hides its
        /// text editor, so a value can only be picked from the list.
        /// </summary>
        private void InitializeComponent()
        {
            myLabelControl1 = new MyLabelControl();
            templateComboBox = new MyComboBoxEdit();
            durationSpinEdit = new MySpinEdit();
            myLabelControl6 = new MyLabelControl();
            myLabelControl3 = new MyLabelControl();
            ((ISupportInitialize)templateComboBox.Properties).BeginInit();
            ((ISupportInitialize)durationSpinEdit).BeginInit();
            ((ISupportInitialize)durationSpinEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // myLabelControl1
            // 
            myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            myLabelControl1.Appearance.Options.UseFont = true;
            myLabelControl1.Appearance.Options.UseForeColor = true;
            myLabelControl1.IsGrayed = false;
            myLabelControl1.Location = new Point(16, 21);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new Size(73, 19);
            myLabelControl1.TabIndex = 0;
            myLabelControl1.Text = "Darstellung:";
            // 
            // templateComboBox
            // 
            templateComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            templateComboBox.CueText = null;
            templateComboBox.DisplayMember = null;
            templateComboBox.Location = new Point(97, 16);
            templateComboBox.Name = "templateComboBox";
            templateComboBox.Properties.AllowFocused = false;
            templateComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            templateComboBox.Properties.Appearance.Options.UseFont = true;
            templateComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            templateComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            templateComboBox.Properties.AutoHeight = false;
            templateComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            templateComboBox.Properties.DropDownRows = 20;
            templateComboBox.Properties.NullValuePrompt = null;
            templateComboBox.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            templateComboBox.Size = new Size(184, 30);
            templateComboBox.TabIndex = 1;
            // 
            // durationSpinEdit
            // 
            durationSpinEdit.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            durationSpinEdit.Location = new Point(97, 53);
            durationSpinEdit.Name = "durationSpinEdit";
            durationSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            durationSpinEdit.Properties.Appearance.Options.UseFont = true;
            durationSpinEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            durationSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            durationSpinEdit.Properties.AutoHeight = false;
            durationSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            durationSpinEdit.Properties.IsFloatValue = false;
            durationSpinEdit.Properties.Mask.EditMask = "N00";
            durationSpinEdit.Properties.MaxValue = new decimal(new int[] { 60, 0, 0, 0 });
            durationSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            durationSpinEdit.Size = new Size(61, 30);
            durationSpinEdit.TabIndex = 3;
            // 
            // myLabelControl6
            // 
            myLabelControl6.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl6.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            myLabelControl6.Appearance.Options.UseFont = true;
            myLabelControl6.Appearance.Options.UseForeColor = true;
            myLabelControl6.IsGrayed = false;
            myLabelControl6.Location = new Point(166, 58);
            myLabelControl6.Name = "myLabelControl6";
            myLabelControl6.Size = new Size(111, 19);
            myLabelControl6.TabIndex = 4;
            myLabelControl6.Text = "Sekunden pro Bild";
            // 
            // myLabelControl3
            // 
            myLabelControl3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl3.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            myLabelControl3.Appearance.Options.UseFont = true;
            myLabelControl3.Appearance.Options.UseForeColor = true;
            myLabelControl3.IsGrayed = false;
            myLabelControl3.Location = new Point(16, 58);
            myLabelControl3.Name = "myLabelControl3";
            myLabelControl3.Size = new Size(40, 19);
            myLabelControl3.TabIndex = 2;
            myLabelControl3.Text = "Dauer:";
            // 
            // ConfigureSlideShowControl
            // 
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(durationSpinEdit);
            Controls.Add(myLabelControl6);
            Controls.Add(myLabelControl3);
            Controls.Add(templateComboBox);
            Controls.Add(myLabelControl1);
            Name = "ConfigureSlideShowControl";
            Padding = new Padding(16);
            Size = new Size(297, 101);
            ((ISupportInitialize)templateComboBox.Properties).EndInit();
            ((ISupportInitialize)durationSpinEdit.Properties).EndInit();
            ((ISupportInitialize)durationSpinEdit).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
