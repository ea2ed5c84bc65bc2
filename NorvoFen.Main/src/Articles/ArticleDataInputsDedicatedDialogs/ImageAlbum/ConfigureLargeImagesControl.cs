/*
 * Edits three article settings, one per combo box: the ones labelled Beschreibung, Zoom-Effekt and
 * Übergänge. Initialize stores the article, loads each combo's choices from the article's style
 * and then runs a UI update. FillItemToControls selects the entry matching each stored value, and
 * FillControlsToItem writes the selections back into the article's Values. Initialize must run
 * first, because every fill method reads the stored article.
 */
namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.XtraEditors.Controls;

    using EltaTor.Common.Collections;

    using SolsaRel.General.UIUpdating;

    using RuntimeBusinessLogic.Layouts.Styles.Articles;
    using RuntimeBusinessLogic.Layouts.Styles.Definitions;
    using RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

    using SolsaRel.Skinning;
    using SolsaRel.Skinning.CustomComboBoxEdit;
    using SolsaRel.Skinning.CustomLabelEdit;
    using SolsaRel.Skinning.CustomUserControl;

    using AppHost;

    using WinFormsControls;

    public class ConfigureLargeImagesControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Each setting uses two keys: one for the value stored on the article and one for the list
        /// of choices taken from the style.
        /// </summary>
        private const string KeyTitlePosition = "titleposition";
        private const string KeyTitlePositionValues = "_titleposition_values";

        private const string KeyZoom = "zoom";
        private const string KeyZoomValues = "_zoom_values";

        private const string KeyTransition = "transition";
        private const string KeyTransitionValues = "_transition_values";

        /// <summary>
        /// Assigned only in Initialize and never null-checked, so it must be set before any fill
        /// method runs.
        /// </summary>
        private WebArticle _article;

        private IContainer components;
        private MyLabelControl myLabelControl1;
        private MyComboBoxEdit descriptionComboBox;
        private MyLabelControl myLabelControl2;
        private MyComboBoxEdit zoomComboBox;
        private MyLabelControl myLabelControl3;
        private MyComboBoxEdit transitionComboBox;

        public ConfigureLargeImagesControl()
        {
            this.InitializeComponent();
        }

        public void Initialize(WebArticle article)
        {
            this._article = article;
            this.InitiallyFillLists();
            this.PerformUpdateUI();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Returns early in the designer or while the host is exiting, and otherwise lets
            // UuiController decide whether the base update runs.
            if (this.DesignMode || MainHost.Instance.IsExiting)
            {
                return;
            }

            if (!this.UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            var style = (WebArticleStyle)this._article.ArticleStyle;

            // Clearing first makes a repeated call replace the items rather than append
            // duplicates.
            this.descriptionComboBox.Properties.Items.Clear();
            foreach (var combo in NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.StyleDefaultHelper.GetDefaultList(style, KeyTitlePositionValues))
            {
                this.descriptionComboBox.Properties.Items.Add(combo);
            }

            this.zoomComboBox.Properties.Items.Clear();
            foreach (var combo in NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.StyleDefaultHelper.GetDefaultList(style, KeyZoomValues))
            {
                this.zoomComboBox.Properties.Items.Add(combo);
            }

            this.transitionComboBox.Properties.Items.Clear();
            foreach (var combo in NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.StyleDefaultHelper.GetDefaultList(style, KeyTransitionValues))
            {
                this.transitionComboBox.Properties.Items.Add(combo);
            }
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            var style = (WebArticleStyle)this._article.ArticleStyle;

            // Each lookup passes the style as well as the key, and the combo entry whose pair
            // value equals the result becomes selected.
            ComboPairExtensions.SelectByPairValue(this.descriptionComboBox, this._article.Values.GetValueOrDefault(KeyTitlePosition, style));
            ComboPairExtensions.SelectByPairValue(this.zoomComboBox, this._article.Values.GetValueOrDefault(KeyZoom, style));
            ComboPairExtensions.SelectByPairValue(this.transitionComboBox, this._article.Values.GetValueOrDefault(KeyTransition, style));
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Uses the same keys that FillItemToControls reads, so values survive a load-and-save
            // round trip, and any earlier entry is overwritten.
            this._article.Values[KeyTitlePosition] = ComboPairExtensions.ReadSelectedPairValue(this.descriptionComboBox);
            this._article.Values[KeyZoom] = ComboPairExtensions.ReadSelectedPairValue(this.zoomComboBox);
            this._article.Values[KeyTransition] = ComboPairExtensions.ReadSelectedPairValue(this.transitionComboBox);
        }

        /// <summary>
        /// The components container is released only on explicit disposal, before the base class
        /// disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three label and combo rows 37 pixels apart (tops 16, 53 and 90), anchored left
        /// and right so the combos stretch with the control's width. Text editing is disabled, so
        /// only listed items can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.myLabelControl1 = new MyLabelControl();
            this.descriptionComboBox = new MyComboBoxEdit();
            this.myLabelControl2 = new MyLabelControl();
            this.zoomComboBox = new MyComboBoxEdit();
            this.myLabelControl3 = new MyLabelControl();
            this.transitionComboBox = new MyComboBoxEdit();
            ((ISupportInitialize)this.descriptionComboBox.Properties).BeginInit();
            ((ISupportInitialize)this.zoomComboBox.Properties).BeginInit();
            ((ISupportInitialize)this.transitionComboBox.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new Point(16, 21);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new Size(85, 19);
            this.myLabelControl1.TabIndex = 0;
            this.myLabelControl1.Text = "Beschreibung:";
            // 
            // descriptionComboBox
            // 
            this.descriptionComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionComboBox.CueText = null;
            this.descriptionComboBox.DisplayMember = null;
            this.descriptionComboBox.Location = new Point(109, 16);
            this.descriptionComboBox.Name = "descriptionComboBox";
            this.descriptionComboBox.Properties.AllowFocused = false;
            this.descriptionComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.descriptionComboBox.Properties.Appearance.Options.UseFont = true;
            this.descriptionComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.descriptionComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.descriptionComboBox.Properties.AutoHeight = false;
            this.descriptionComboBox.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            this.descriptionComboBox.Properties.DropDownRows = 20;
            this.descriptionComboBox.Properties.NullValuePrompt = null;
            this.descriptionComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.descriptionComboBox.Size = new Size(240, 30);
            this.descriptionComboBox.TabIndex = 1;
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new Point(16, 58);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new Size(79, 19);
            this.myLabelControl2.TabIndex = 2;
            this.myLabelControl2.Text = "Zoom-Effekt:";
            // 
            // zoomComboBox
            // 
            this.zoomComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.zoomComboBox.CueText = null;
            this.zoomComboBox.DisplayMember = null;
            this.zoomComboBox.Location = new Point(109, 53);
            this.zoomComboBox.Name = "zoomComboBox";
            this.zoomComboBox.Properties.AllowFocused = false;
            this.zoomComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.zoomComboBox.Properties.Appearance.Options.UseFont = true;
            this.zoomComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.zoomComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.zoomComboBox.Properties.AutoHeight = false;
            this.zoomComboBox.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            this.zoomComboBox.Properties.DropDownRows = 20;
            this.zoomComboBox.Properties.NullValuePrompt = null;
            this.zoomComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.zoomComboBox.Size = new Size(240, 30);
            this.zoomComboBox.TabIndex = 3;
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new Point(16, 95);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new Size(71, 19);
            this.myLabelControl3.TabIndex = 4;
            this.myLabelControl3.Text = "Übergänge:";
            // 
            // transitionComboBox
            // 
            this.transitionComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.transitionComboBox.CueText = null;
            this.transitionComboBox.DisplayMember = null;
            this.transitionComboBox.Location = new Point(109, 90);
            this.transitionComboBox.Name = "transitionComboBox";
            this.transitionComboBox.Properties.AllowFocused = false;
            this.transitionComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.transitionComboBox.Properties.Appearance.Options.UseFont = true;
            this.transitionComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.transitionComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.transitionComboBox.Properties.AutoHeight = false;
            this.transitionComboBox.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            this.transitionComboBox.Properties.DropDownRows = 20;
            this.transitionComboBox.Properties.NullValuePrompt = null;
            this.transitionComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.transitionComboBox.Size = new Size(240, 30);
            this.transitionComboBox.TabIndex = 5;
            // 
            // ConfigureLargeImagesControl
            // 
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.transitionComboBox);
            this.Controls.Add(this.myLabelControl3);
            this.Controls.Add(this.zoomComboBox);
            this.Controls.Add(this.myLabelControl2);
            this.Controls.Add(this.descriptionComboBox);
            this.Controls.Add(this.myLabelControl1);
            this.Name = "ConfigureLargeImagesControl";
            this.Padding = new Padding(16);
            this.Size = new Size(365, 138);
            ((ISupportInitialize)this.descriptionComboBox.Properties).EndInit();
            ((ISupportInitialize)this.zoomComboBox.Properties).EndInit();
            ((ISupportInitialize)this.transitionComboBox.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
