/*
 * Dialog for picking one web font from a list that is filtered by the text typed into a box. Each
 * edit restarts a timer, and only a tick applies the filter, so quick typing causes a single
 * refilter. The Load handler fills the list, applies the current filter and refreshes the UI
 * state, in that order. DoUpdateUI enables OK only while the list has items and one of them is
 * selected. Clicking OK exposes the selected entry through SelectedFont.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.Main.WebAccess;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;

namespace NorvoFen.Main.Layout.Fonts.Selection
{
    public class WebFontsSelectForm : DevExpressXtraFormBase
    {
        public WebFontsSelectForm()
        {
            InitializeComponent();
            if (DesignModeHelper.IsDesignMode == false)
            {
                // This sets the filter delay to the system hover time, but never below 900 ms. For
                // example, a hover time of 400 gives 900.
                filterTimer.Interval = Math.Max(SystemInformation.MouseHoverTime, 900);

                // Return is handled as an input key of the filter box and marked handled there, so
                // it does not reach the form's accept button.
                filterTextBox.PreviewKeyDown += (_, e) => e.IsInputKey = (e.KeyCode == Keys.Return);
                filterTextBox.KeyDown += (_, e) => e.Handled = (e.KeyCode == Keys.Return);

                // The offline banner is visible only when the availability check returns false.
                offlineInfoControl.Visible = InternetConnectionChecker.IsRalvenorWebServerAvailable(false, true) == false;            
            }
        }

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode == false && MainHost.Instance.IsExiting == false)
            {
                // Returning here skips both the base update and the OK-button state.
                if (UuiController.ShouldProcess(information) == false)
                    return;

                base.DoUpdateUI(information);

                buttonOK.Enabled = (fontSelectionControl.ItemCount > 0) && (fontSelectionControl.SelectedIndex >= 0);
            }
        }

        /// <summary>
        /// The filter uses the trimmed text with its case kept. Button 0 is the single editor
        /// button added in InitializeComponent, and it is shown only while the filter is non-empty.
        /// </summary>
        private void applyFilter()
        {
            string s = filterTextBox.Text.Trim();

            // apply filter!
            fontSelectionControl.ApplyFilter(s);

            // show/hide Clear-Filter button
            filterTextBox.Properties.Buttons[0].Visible = !string.IsNullOrEmpty(s);

            // Filtering can change the item count and the selection, so the OK state is
            // recomputed.
            PerformUpdateUI();
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            fontSelectionControl.SetAllFonts(WebFontsGuiController.Instance.AllFonts);
        }

        private void filterTextBox_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            filterTextBox.Text = string.Empty;
            filterTextBox.Properties.Buttons[0].Visible = false;
            filterTimer.Stop();
            // Resetting the stored filter means that typing the same text again later counts as a
            // change and is applied.
            _previousFilter = string.Empty;
            applyFilter();
        }

        private void fontSelectionControl_DoubleClick(object sender, EventArgs e)
        {
            // The OK state is refreshed first, so a double-click with no valid selection does
            // nothing.
            PerformUpdateUI();
            if (buttonOK.Enabled)
                buttonOK.PerformClick();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
            // The as-cast yields null when nothing is selected or the item is not a
            // GoogleFontModel.
            SelectedFont = fontSelectionControl.SelectedItem as GoogleFontModel;
        }

        public GoogleFontModel SelectedFont
        { get; private set; }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            // The filter is re-applied after the base fills the controls, so the list matches the
            // box text.
            applyFilter();
        }

        private void WebFontsSelectForm_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode == false)
            {
                CenterToParent();

                // hide Clear-Filter button initially
                filterTextBox.Properties.Buttons[0].Visible = false;
                // The fonts must be loaded before FillItemToControls, because that call applies
                // the filter to them.
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI();
            }
        }

        private void filterTextBox_EditValueChanged(object sender, EventArgs e)
        {
            // Stopping before starting restarts the full interval on every edit.
            filterTimer.Stop();
            filterTimer.Start();
        }

        private string _previousFilter;
        private void filterTimer_Tick(object sender, EventArgs e)
        {
            filterTimer.Stop();

            // The filter is lower-cased for comparison only. If the previous value is "ro", typing
            // "Ro" gives "ro" again and no refilter happens. The field starts as null, so the
            // first tick always applies the filter.
            var filter = this.filterTextBox.Text.Trim().ToLowerInvariant();
            if (_previousFilter != filter)
            {
                _previousFilter = filter;
                SuspendLayout();
                applyFilter();
                ResumeLayout(false);
            }
        }

        private void fontSelectionControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        public void Initialize(IEnumerable<string> additionalWebFontFamilesToTakeIntoAccount)
        {
            tooManyFontsInfoControl.Initialize(additionalWebFontFamilesToTakeIntoAccount);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.formBottomPanel1 = new FormBottomPanel();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.panelControl1 = new MyPanelControl();
            this.filterTextBox = new MyButtonEdit();
            this.filterTimer = new Timer(this.components);
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            this.fontSelectionControl = new FontSelectionListBox();
            this.offlineInfoControl = new GlobalElementInfoControl();
            this.tooManyFontsInfoControl = new FontSelectionTooManyInfoControl();
            this.formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.filterTextBox)).BeginInit();
            ((ISupportInitialize)(this.filterTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.fontSelectionControl)).BeginInit();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 417);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(484, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
            this.buttonCancel.InternalImageOffset = new Point(0, 0);
            this.buttonCancel.Location = new Point(370, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new Point(0, 0);
            this.buttonOK.InternalImageOffset = new Point(0, 0);
            this.buttonOK.Location = new Point(271, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.fontSelectionControl);
            this.panelControl1.Controls.Add(this.filterTextBox);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 80);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(16);
            this.panelControl1.Size = new Size(484, 337);
            this.panelControl1.TabIndex = 0;
            // 
            // filterTextBox
            // 
            this.filterTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.filterTextBox.CueText = "Filter";
            this.filterTextBox.Location = new Point(16, 16);
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.filterTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.filterTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.filterTextBox.Properties.Appearance.Options.UseFont = true;
            this.filterTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.filterTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.filterTextBox.Properties.AutoHeight = false;
            serializableAppearanceObject1.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject2.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            serializableAppearanceObject3.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject3.Options.UseForeColor = true;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            serializableAppearanceObject4.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject4.Options.UseForeColor = true;
            serializableAppearanceObject4.Options.UseTextOptions = true;
            this.filterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.filterTextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.filterTextBox.Properties.NullValuePrompt = null;
            this.filterTextBox.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
            this.filterTextBox.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.filterTextBox_Properties_ButtonClick);
            this.filterTextBox.Size = new Size(452, 30);
            this.filterTextBox.TabIndex = 0;
            this.filterTextBox.EditValueChanged += new EventHandler(this.filterTextBox_EditValueChanged);
            // 
            // filterTimer
            // 
            this.filterTimer.Tick += new EventHandler(this.filterTimer_Tick);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = DockStyle.Top;
            this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new Size(484, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // fontSelectionControl
            // 
            this.fontSelectionControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fontSelectionControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.fontSelectionControl.Appearance.Options.UseFont = true;
            this.fontSelectionControl.Location = new Point(16, 53);
            this.fontSelectionControl.Name = "fontSelectionControl";
            this.fontSelectionControl.Size = new Size(452, 261);
            this.fontSelectionControl.TabIndex = 1;
            this.fontSelectionControl.WantDisabledBorder = false;
            this.fontSelectionControl.WantFocusBorder = true;
            this.fontSelectionControl.WantHoverBorder = true;
            this.fontSelectionControl.SelectedIndexChanged += new EventHandler(this.fontSelectionControl_SelectedIndexChanged);
            this.fontSelectionControl.DoubleClick += new EventHandler(this.fontSelectionControl_DoubleClick);
            // 
            // offlineInfoControl
            // 
            this.offlineInfoControl.BackColor = Color.White;
            this.offlineInfoControl.Dock = DockStyle.Top;
            this.offlineInfoControl.Location = new Point(0, 1);
            this.offlineInfoControl.Name = "offlineInfoControl";
            this.offlineInfoControl.Size = new Size(484, 32);
            this.offlineInfoControl.TabIndex = 2;
            this.offlineInfoControl.TabStop = false;
            this.offlineInfoControl.Text = "Keine Internet-Verbindung, Webfonts nur eingeschränkt nutzbar";
            // 
            // tooManyFontsInfoControl
            // 
            this.tooManyFontsInfoControl.BackColor = Color.White;
            this.tooManyFontsInfoControl.Cursor = Cursors.Hand;
            this.tooManyFontsInfoControl.Dock = DockStyle.Top;
            this.tooManyFontsInfoControl.Location = new Point(0, 33);
            this.tooManyFontsInfoControl.Name = "tooManyFontsInfoControl";
            this.tooManyFontsInfoControl.Size = new Size(484, 47);
            this.tooManyFontsInfoControl.TabIndex = 4;
            this.tooManyFontsInfoControl.TabStop = false;
            // 
            // WebFontsSelectForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(484, 461);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.tooManyFontsInfoControl);
            this.Controls.Add(this.offlineInfoControl);
            this.Controls.Add(this.formTopHorizontalLine);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(486, 493);
            this.Name = "WebFontsSelectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Schriftart auswählen";
            this.Load += new EventHandler(this.WebFontsSelectForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.filterTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.filterTextBox)).EndInit();
            ((ISupportInitialize)(this.fontSelectionControl)).EndInit();
            this.ResumeLayout(false);
        }

        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyPanelControl panelControl1;
        private MyButtonEdit filterTextBox;
        private FontSelectionListBox fontSelectionControl;
        private Timer filterTimer;
        private GlobalElementInfoControl offlineInfoControl;
        private FormTopHorizontalLine formTopHorizontalLine;
        private FontSelectionTooManyInfoControl tooManyFontsInfoControl;
        private IContainer components = null;
    }
}
