/*
 * Shows a dialog that asks how a batch of image files should be imported: whether to resize them,
 * either to a preset size or to a custom maximum width and height, and whether to build file names
 * from prefix, variable and postfix text. The constructor measures the layout InitializeComponent
 * produced, with both option panels showing. makeExpandCollapse uses those measurements to move
 * the file-name check box and panel and to shrink the dialog height when a panel is hidden. The
 * combo box handler and the text-change handlers share a guard flag, so that values written by
 * code are not treated as user edits. GetImportInformation reads the controls, and only when the
 * dialog was closed with OK.
 */
namespace NorvoFen.Main.UI.Assets.Images.Other
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using global::SolsaRel.General.Base;
    using global::SolsaRel.General.UIUpdating;
    using global::NorvoFen.Main.Code.AppHost;
    using global::NorvoFen.Main.Properties;
    using global::NorvoFen.RuntimeBase;
    using Zeta.EnterpriseLibrary.Common;
    using Zeta.EnterpriseLibrary.Common.Collections;

    public partial class AskExtendedImportSettingsForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Vertical gap in pixels kept between the resize check box and the file-name check box
        /// when the size panel is hidden.
        /// </summary>
        private const int CbDelta = 3;
        /// <summary>
        /// Sizes captured from the fully expanded designer layout; every collapsed height is
        /// computed by subtracting from these.
        /// </summary>
        private readonly Size _fullyExpandedDialogSize;
        private readonly Size _mainPanelControlFullyExpandedSize;

        /// <summary>
        /// Space from the bottom of the resize check box to the bottom of the size panel, which is
        /// removed when only the file-name options show.
        /// </summary>
        private readonly int _topDelta;
        /// <summary>
        /// Margin below the file-name panel inside the main panel, reused as the margin under the
        /// last check box when both panels are hidden.
        /// </summary>
        private readonly int _bottomBorder;

        private readonly Point _cb2FullyExpandedLocation;
        private readonly Point _pa2FullyExpandedLocation;

        /// <summary>
        /// Set while the combo box handler writes check boxes and text boxes, so the text-change
        /// handlers ignore those writes.
        /// </summary>
        private bool _ignoreSizeControlChanges;
        /// <summary>
        /// Item index of the Custom entry, set in InitiallyFillLists and compared with
        /// SelectedIndex to decide whether the custom size controls show.
        /// </summary>
        private int _customIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="AskExtendedImportSettingsForm"/> class.
        /// </summary>
        public AskExtendedImportSettingsForm()
        {
            InitializeComponent();

            // These readings depend on the layout InitializeComponent just applied, so they must
            // stay after that call.
            if (!DesignMode)
            {
                this._fullyExpandedDialogSize = this.Size;
                this._mainPanelControlFullyExpandedSize = this.mainPanelControl.Size;

                this._topDelta = this.sizePanel.Bottom - this.adjustSizeCheckBox.Bottom;
                this._bottomBorder = this.mainPanelControl.Height - this.fileNamePanel.Bottom;

                this._cb2FullyExpandedLocation = this.autoGenerateFileNamesCheckBox.Location;
                this._pa2FullyExpandedLocation = this.fileNamePanel.Location;
            }
        }

        /// <summary>
        /// Adds four entries in the order Small, Medium, Large, Custom, each pairing display text
        /// with a size; Custom carries Size.Empty because it has no preset.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            this.resizeKindComboBox.Properties.Items.Add(new Pair<string, Size>(
                Resources.ImportImageWizardFormNew_InitiallyFillLists_Small,
                AssetManagementImagesUIHelper.ImageScaleSize1));

            // Add returns the new item's index, so Medium becomes the default selection; this
            // fires the selection handler, which writes the Medium size into the maximum text
            // boxes.
            this.resizeKindComboBox.SelectedIndex = this.resizeKindComboBox.Properties.Items.Add(
                new Pair<string, Size>(
                    Resources.ImportImageWizardFormNew_InitiallyFillLists_Medium,
                    AssetManagementImagesUIHelper.ImageScaleSize2));

            this.resizeKindComboBox.Properties.Items.Add(new Pair<string, Size>(
                Resources.ImportImageWizardFormNew_InitiallyFillLists_Large,
                AssetManagementImagesUIHelper.ImageScaleSize3));

            this._customIndex = this.resizeKindComboBox.Properties.Items.Add(
                new Pair<string, Size>(Resources.ImportImageWizardFormNew_InitiallyFillLists_Custom, Size.Empty));
        }

        /// <summary>
        /// Does nothing in design mode, while the host is exiting, or when the controller declines
        /// the update.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!this.DesignMode)
            {
                if (!MainHost.Current.IsExiting)
                {
                    if (this.UuiController.ShouldProcess(information))
                    {
                        base.DoUpdateUI(information);

                        // The custom controls show only for the Custom entry, e.g. with four
                        // entries Custom is index 3, so picking Large (2) hides all six; each text
                        // box is enabled only while its check box is ticked.
                        var enabled = this.resizeKindComboBox.SelectedIndex == this._customIndex;
                        this.maximumWidthCheckBox.Visible = enabled;
                        this.maximumWidthTextBox.Visible = enabled;
                        this.maximumHeightCheckBox.Visible = enabled;
                        this.maximumHeightTextBox.Visible = enabled;
                        this.maxWidthLabel.Visible = enabled;
                        this.maxHeightLabel.Visible = enabled;

                        this.maximumWidthTextBox.Enabled = this.maximumWidthCheckBox.Checked;
                        this.maximumHeightTextBox.Enabled = this.maximumHeightCheckBox.Checked;
                    }
                }
            }
        }

        public void Initialize(ICollection<ZetaLongPaths.ZlpFileInfo> filesToImport)
        {
            // A single file gets its own title text; any other count, including zero, is formatted
            // into the multiple-files text.
            this.Text = filesToImport.Count == 1
                            ? Resources.AskExtendedImportSettingsForm_OneFile
                            : string.Format(Resources.AskExtendedImportSettingsForm_MultipleFiles, filesToImport.Count);
        }

        /// <summary>
        /// Covers four cases from the two check boxes: both panels shown, only the size panel, only
        /// the file-name panel, or neither.
        /// </summary>
        private void makeExpandCollapse()
        {
            var cb1 = this.adjustSizeCheckBox;
            var cb2 = this.autoGenerateFileNamesCheckBox;
            var pa2 = this.fileNamePanel;

            var su1 = cb1.Checked;
            var su2 = cb2.Checked;

            this.sizePanel.Visible = su1;
            this.fileNamePanel.Visible = su2;

            if (su1)
            {
                if (su2)
                {
                    // Fully expanded dialog
                    this.Height = this._fullyExpandedDialogSize.Height;

                    cb2.Location = this._cb2FullyExpandedLocation;
                    pa2.Location = this._pa2FullyExpandedLocation;
                }
                else
                {
                    // First panel is visible
                    cb2.Location = this._cb2FullyExpandedLocation;
                    // The file-name panel sits at the bottom of the layout, so hiding it just cuts
                    // its height off the dialog.
                    this.Height = this._fullyExpandedDialogSize.Height - this.fileNamePanel.Height;
                }
            }
            else
            {
                if (su2)
                {
                    // Second panel is visible
                    cb2.Location = new Point(cb2.Location.X, cb1.Location.Y + cb1.Height + CbDelta);

                    // Keeps the designed gap between check box and panel, e.g. check box designed
                    // at 150 and panel at 175 gives 25, so the panel stays 25 px below the moved
                    // check box.
                    var delta = this._pa2FullyExpandedLocation.Y - this._cb2FullyExpandedLocation.Y;
                    pa2.Location = new Point(pa2.Location.X, cb2.Location.Y + delta);
                    this.Height = this._fullyExpandedDialogSize.Height - this._topDelta;
                }
                else
                {
                    cb2.Location = new Point(cb2.Location.X, cb1.Location.Y + cb1.Height + CbDelta);

                    // Space used down to the end of the moved check box plus the bottom margin,
                    // e.g. check box at 30 with height 20 and margin 10 uses 60; with a main panel
                    // of 300 the dialog shrinks by 240.
                    int consumed = cb2.Location.Y + cb2.Height + this._bottomBorder;
                    int delta = this._mainPanelControlFullyExpandedSize.Height - consumed;

                    this.Height = this._fullyExpandedDialogSize.Height - delta;
                }
            }
        }

        internal ImportInformation GetImportInformation()
        {
            // Text values are trimmed; the maximum width and height flags also require the resize
            // check box, though the numbers are parsed whether or not they are used.
            if (this.DialogResult == DialogResult.OK)
            {
                return new ImportInformation()
                {
                    WantResizeImages = this.adjustSizeCheckBox.Checked,
                    AutoGenerateFileNames = this.autoGenerateFileNamesCheckBox.Checked,
                    PrefixText = this.prefixTextBox.Text.Trim(),
                    VariableText = this.variableTextBox.Text.Trim(),
                    PostfixText = this.postfixTextBox.Text.Trim(),
                    WantSetMaxWidth = this.adjustSizeCheckBox.Checked && this.maximumWidthCheckBox.Checked,
                    WantSetMaxHeight = this.adjustSizeCheckBox.Checked && this.maximumHeightCheckBox.Checked,
                    MaxWidth = ConvertHelper.ToInt32(this.maximumWidthTextBox.Text.Trim()),
                    MaxHeight = ConvertHelper.ToInt32(this.maximumHeightTextBox.Text.Trim()),
                };
            }

            // Any result other than OK throws, so call this only after the dialog closed with OK.
            throw new Exception();
        }

        #region -- Events ---------------------------------------------------------------------------

        private void AskExtendedImportSettingsForm_Load(object sender, EventArgs e)
        {
            // Centers again at the end because makeExpandCollapse has changed the height.
            this.CenterToParent();

            // Lists are filled before values are loaded into controls, so that a selection can
            // resolve to an existing entry.
            this.InitiallyFillLists();
            this.FillItemToControls();
            this.updateResizeKindComboBox();

            this.makeExpandCollapse();
            this.PerformUpdateUI(null);
            this.CenterToParent();
        }

        private void myCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // Both option check boxes re-layout the dialog first, then refresh visibility and
            // enabled states.
            this.makeExpandCollapse();
            this.PerformUpdateUI(null);
        }

        private void autoGenerateFileNamesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.makeExpandCollapse();
            this.PerformUpdateUI(null);
        }

        private void resizeKindComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag stops writes made here from being handled as user edits; the finally block
            // clears it even if a write throws.
            if (!this._ignoreSizeControlChanges)
            {
                this._ignoreSizeControlChanges = true;
                try
                {
                    if (this.resizeKindComboBox.SelectedIndex < 0)
                    {
                        // No selection unticks both size limits.
                        this.maximumWidthCheckBox.Checked = false;
                        this.maximumHeightCheckBox.Checked = false;
                    }
                    else
                    {
                        if (this.resizeKindComboBox.SelectedIndex == this._customIndex)
                        {
                            // Custom ticks both limits but leaves whatever values are already
                            // typed.
                            this.maximumWidthCheckBox.Checked = true;
                            this.maximumHeightCheckBox.Checked = true;
                        }
                        else
                        {
                            // The cast holds because InitiallyFillLists adds only Pair<string,
                            // Size> items.
                            var size = ((Pair<string, Size>)this.resizeKindComboBox.SelectedItem).Second;

                            this.maximumWidthCheckBox.Checked = true;
                            this.maximumWidthTextBox.Text = size.Width.ToString(CultureInfo.InvariantCulture);

                            this.maximumHeightCheckBox.Checked = true;
                            this.maximumHeightTextBox.Text = size.Height.ToString(CultureInfo.InvariantCulture);
                        }
                    }
                }
                finally
                {
                    this._ignoreSizeControlChanges = false;
                }
            }

            // Runs even when the change was ignored, so visibility always follows the current
            // selection.
            this.PerformUpdateUI(null);
        }

        private void maximumWidthTextBox_TextChanged(object sender, EventArgs e)
        {
            // Edits written by the combo box handler are skipped here.
            if (!this._ignoreSizeControlChanges)
            {
                this.updateResizeKindComboBox();
                this.PerformUpdateUI(null);
            }
        }

        private void maximumHeightTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!this._ignoreSizeControlChanges)
            {
                this.updateResizeKindComboBox();
                this.PerformUpdateUI(null);
            }
        }

        private void updateResizeKindComboBox()
        {
        }

        private void hyperLinkEdit1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Marks the link as handled so no link is opened; the variable help is shown in a
            // message box instead.
            e.Handled = true;

            MainHost.Current.MessageBoxShow(
                this,
                Resources.Str_UIAssets_ImportImageVariableHelp,
                RuntimeBaseConfiguration.ApplicationTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        private void maximumWidthCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Updating first makes the text box's Enabled state match the new check state before
            // the range test.
            this.PerformUpdateUI(null);

            // Ensure value is in a range
            if (this.maximumWidthTextBox.Enabled)
            {
                var current = ConvertHelper.ToInt32(this.maximumWidthTextBox.Text.Trim());
                // Only values from 11 to 9999 are kept, e.g. 5 or 10000 is replaced by the default
                // width while 800 stays; when the combo handler ticks this box, it then overwrites
                // the text with the preset size.
                if (current <= 10 || current >= 10000)
                {
                    this.maximumWidthTextBox.Text = AssetManagementImagesUIHelper.DefaultResizeSize.Width.ToString(
                        CultureInfo.InvariantCulture);
                }
            }

            this.updateResizeKindComboBox();
        }

        private void maximumHeightCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);

            // Ensure value is in a range
            if (this.maximumHeightTextBox.Enabled)
            {
                var current = ConvertHelper.ToInt32(this.maximumHeightTextBox.Text.Trim());
                // Same range rule as the width, replaced by the default height.
                if (current <= 10 || current >= 10000)
                {
                    this.maximumHeightTextBox.Text = AssetManagementImagesUIHelper.DefaultResizeSize.Height.ToString(
                        CultureInfo.InvariantCulture);
                }
            }

            this.updateResizeKindComboBox();
        }

        #endregion -- Events -------------------------------------------------------------------------

        #region -- Nested types ---------------------------------------------------------------------

        /// <summary>
        /// MaxWidth and MaxHeight are always filled, but they only matter when the matching
        /// WantSetMax flag is true.
        /// </summary>
        internal class ImportInformation
        {
            public bool WantResizeImages { get; set; }
            public bool WantSetMaxWidth { get; set; }
            public bool WantSetMaxHeight { get; set; }
            public int MaxWidth { get; set; }
            public int MaxHeight { get; set; }
            public bool AutoGenerateFileNames { get; set; }
            public string PrefixText { get; set; }
            public string VariableText { get; set; }
            public string PostfixText { get; set; }
        }

        #endregion -- Nested types ---------------------------------------------------------------------
    }
}
