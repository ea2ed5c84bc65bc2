/*
 * Shows a modal dialog that gathers image import options: whether to resize images to a maximum
 * width and height, taken from a preset size or typed by hand, and whether to build file names
 * from a prefix, a variable part and a suffix. The constructor records the designer layout with
 * both option panels visible. makeExpandCollapse then hides either panel and shrinks the form
 * height from those saved measurements whenever one of the two top check boxes changes. Choosing a
 * preset copies its size into the width and height boxes under the _ignoreSizeControlChanges
 * guard, and DoUpdateUI recomputes visibility and enabled states after each change. Callers set
 * the caption with Initialize, show the dialog and then read the settings through
 * GetImportInformation, which answers only after the dialog closed with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Common.Collections;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration.Skins;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;


namespace NorvoFen.Main.Assets.Images.Other
    {
    /// <summary>
    /// The base form supplies the update machinery used throughout (PerformUpdateUI, UuiController,
    /// FillItemToControls) and the InitiallyFillLists hook overridden below, so this class only
    /// adds the import-specific layout and state rules.
    /// </summary>
    public class AskExtendedImportSettingsForm : ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
        {
        #region Fields

        /// <summary>
        /// Vertical gap in pixels left between the bottom of the resize check box and the file-name
        /// check box once sizePanel is hidden. With the designer values that gap puts the file-name
        /// check box at 24 + 19 + 3 = 46.
        /// </summary>
        private const int CbDelta = 3;
        /// <summary>
        /// Distance from fileNamePanel's bottom edge to the bottom of mainPanelControl in the
        /// expanded layout. With the designer values it is 393 - (227 + 137) = 29, and
        /// makeExpandCollapse keeps it as the bottom margin when both panels are hidden.
        /// </summary>
        private readonly int _bottomBorder;
        /// <summary>
        /// Designer position of the file-name check box with the size panel shown, (24, 204) before
        /// any scaling. It is restored whenever the resize option is switched back on.
        /// </summary>
        private readonly Point _cb2FullyExpandedLocation;
        /// <summary>
        /// Outer window size, title bar and border included, with both panels expanded. Every
        /// Height written by makeExpandCollapse is derived from this value, so the collapses never
        /// add up over repeated toggling.
        /// </summary>
        private readonly Size _fullyExpandedDialogSize;
        /// <summary>
        /// Size of the filled main panel in the expanded layout, 302 x 393 in the designer. The
        /// both-hidden case subtracts the space actually needed from its height.
        /// </summary>
        private readonly Size _mainPanelControlFullyExpandedSize;
        /// <summary>
        /// Designer position of fileNamePanel, (27, 227). Its Y minus the saved check box Y gives
        /// the 23-pixel gap between the check box and its panel, which is kept when the panel moves
        /// up.
        /// </summary>
        private readonly Point _pa2FullyExpandedLocation;
        /// <summary>
        /// Height of the band between the resize check box's bottom and sizePanel's bottom: 183 -
        /// 43 = 140 with the designer values. The form shrinks by this amount when only the
        /// file-name options are shown.
        /// </summary>
        private readonly int _topDelta;
        /// <summary>
        /// Position of the Custom entry in resizeKindComboBox, as returned by Items.Add. It is
        /// compared against SelectedIndex to decide whether the manual width and height controls
        /// are shown and whether a preset size gets copied.
        /// </summary>
        private int _customIndex;
        /// <summary>
        /// Set while the preset handler writes into the check boxes and text boxes, so the
        /// text-change handlers that this raises return at once instead of running their refresh
        /// again.
        /// </summary>
        private bool _ignoreSizeControlChanges;

        /// <summary>
        /// Fills the area between the top line and the bottom button panel. It holds the two check
        /// boxes and the two framed panels at absolute positions, which makeExpandCollapse moves
        /// directly.
        /// </summary>
        private ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl mainPanelControl;
        private ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        /// <summary>
        /// Outer frame of the file-name options; its one-pixel padding around the docked inner
        /// panel draws as a thin border in the skin's border colour.
        /// </summary>
        private ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel fileNamePanel;
        /// <summary>
        /// Outer frame of the size options; it is shown or hidden as a whole by the state of
        /// adjustSizeCheckBox.
        /// </summary>
        private ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel sizePanel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// When checked, the prefix, variable and suffix editors are shown and GetImportInformation
        /// reports AutoGenerateFileNames as true.
        /// </summary>
        private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit autoGenerateFileNamesCheckBox;
        /// <summary>
        /// Link-style control whose click opens the variable help message instead of following a
        /// link.
        /// </summary>
        private ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit variableHelpButton;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl prefixLabel;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl postfixLabel;
        private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit postfixTextBox;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl variableLabel;
        /// <summary>
        /// Its trimmed text becomes PrefixText; GetImportInformation reads it whether or not
        /// automatic file names are enabled.
        /// </summary>
        private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit prefixTextBox;
        private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit variableTextBox;
        /// <summary>
        /// Holds the maximum height as text. It is parsed with ToInt32 in GetImportInformation and
        /// range-checked when its check box is toggled.
        /// </summary>
        private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit maximumHeightTextBox;
        private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit maximumWidthTextBox;
        private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit maximumHeightCheckBox;
        private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit maximumWidthCheckBox;
        /// <summary>
        /// Lists label-and-size pairs (MyTuple&lt;string, Size&gt;). Choosing any entry except
        /// Custom writes that entry's size into the two maximum text boxes.
        /// </summary>
        private ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit resizeKindComboBox;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl maxHeightLabel;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl maxWidthLabel;
        /// <summary>
        /// Switches the whole size section on or off. Both WantSetMax flags are ANDed with it, so a
        /// checked width or height box inside a hidden panel does not count.
        /// </summary>
        private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit adjustSizeCheckBox;
        private ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl myPureBorderlessPanelControl1;
        private ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl myPureBorderlessPanelControl2;
        private ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Builds the controls, captures the expanded geometry used later by makeExpandCollapse and
        /// applies the current skin colours.
        /// </summary>
        public AskExtendedImportSettingsForm()
            {
            // Must run before any measurement below, because each captured value reads positions
            // and sizes that the designer code has just set.
            this.InitializeComponent();
            // In the designer none of this runs, so the readonly layout fields keep their default
            // zero values and the skin manager is not touched.
            if (!DesignModeHelper.IsDesignMode)
                {
                // The form is captured here in its fully expanded designer state, since no
                // collapse has happened yet; later height changes are computed relative to it.
                this._fullyExpandedDialogSize = this.Size;
                this._mainPanelControlFullyExpandedSize = this.mainPanelControl.Size;
                // Traced with designer values: sizePanel.Bottom = 47 + 136 = 183 and
                // adjustSizeCheckBox.Bottom = 24 + 19 = 43, giving 140.
                this._topDelta = this.sizePanel.Bottom - this.adjustSizeCheckBox.Bottom;
                // Traced with designer values: mainPanelControl.Height 393 minus
                // fileNamePanel.Bottom 364 gives a 29-pixel bottom margin.
                this._bottomBorder = this.mainPanelControl.Height - this.fileNamePanel.Bottom;
                this._cb2FullyExpandedLocation = this.autoGenerateFileNamesCheckBox.Location;
                this._pa2FullyExpandedLocation = this.fileNamePanel.Location;

                // The inner borderless panels take the dialog background and the outer framed
                // panels take the thin-border colour. Because each outer panel has one pixel of
                // padding around an inner panel docked Fill, only a one-pixel ring of the border
                // colour stays visible. These values replace the fixed near-white colours set in
                // the designer.
                ProducerSingleSkinInfoBase skin = ProducerSkinManager.Instance.CurrentSkin;
                this.myPureBorderlessPanelControl1.BackColor = skin.DialogElementAppearanceInfos.DialogBackgroundColor;
                this.myPureBorderlessPanelControl2.BackColor = skin.DialogElementAppearanceInfos.DialogBackgroundColor;
                this.sizePanel.BackColor = skin.DialogElementAppearanceInfos.FormElementThinBorderColor;
                this.fileNamePanel.BackColor = skin.DialogElementAppearanceInfos.FormElementThinBorderColor;
                }
            }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Adds the four resize choices as label-and-size pairs after the base lists. Items.Add
        /// returns each new position, so the Medium selection and _customIndex stay correct even if
        /// the base has already added entries.
        /// </summary>
        protected override void InitiallyFillLists ()
            {
            // Base lists are filled first, so the entries added here follow any the base adds.
            base.InitiallyFillLists();

            this.resizeKindComboBox.Properties.Items.Add(new MyTuple<string, Size>(Resources.ImportImageWizardFormNew_InitiallyFillLists_Small,
                                                                                   AssetManagementImagesUIHelper.ImageScaleSize1));
            // Selecting Medium here raises SelectedIndexChanged, so the preset handler checks both
            // maximum boxes and writes Medium's width and height (ImageScaleSize2) into the text
            // boxes before the form is first shown.
            this.resizeKindComboBox.SelectedIndex = this.resizeKindComboBox.Properties.Items.Add(
                new MyTuple<string, Size>(Resources.ImportImageWizardFormNew_InitiallyFillLists_Medium,
                                          AssetManagementImagesUIHelper.ImageScaleSize2));
            this.resizeKindComboBox.Properties.Items.Add(new MyTuple<string, Size>(Resources.ImportImageWizardFormNew_InitiallyFillLists_Large,
                                                                                   AssetManagementImagesUIHelper.ImageScaleSize3));
            // Custom carries Size.Empty, but its size is never read: the selection handler tests
            // _customIndex before it unpacks a preset's size.
            this._customIndex = this.resizeKindComboBox.Properties.Items.Add(new MyTuple<string, Size>(Resources.ImportImageWizardFormNew_InitiallyFillLists_Custom,
                                                                                                       Size.Empty));
            }

        /// <summary>
        /// Recomputes which size controls are visible and which text boxes are editable from the
        /// current combo box and check box states. The event handlers call it through
        /// PerformUpdateUI after every change.
        /// </summary>
        public override void DoUpdateUI (UpdateUIInformation information)
            {
            // Nothing is recomputed while designing, while the application is shutting down, or
            // when the update controller declines this request; controls then keep their previous
            // visibility and enabled state.
            if (DesignModeHelper.IsDesignMode || AppHost.MainHost.Instance.IsExiting || !this.UuiController.ShouldProcess(information))
                {
                return;
                }

            // The base update runs first, and the settings below are applied after it.
            base.DoUpdateUI(information);

            // One chained assignment gives all six width and height controls the same value: they
            // are visible only while Custom is selected. For a preset the boxes stay hidden but
            // still hold the preset's numbers, which GetImportInformation reads.
            this.maxWidthLabel.Visible = this.maxHeightLabel.Visible = this.maximumWidthTextBox.Visible = this.maximumHeightTextBox.Visible =
                this.maximumHeightCheckBox.Visible = this.maximumWidthCheckBox.Visible = this.resizeKindComboBox.SelectedIndex == this._customIndex;
            // Each text box is editable only while its check box is checked. The check box
            // handlers refresh first and then test Enabled, so they rely on this assignment having
            // run.
            this.maximumWidthTextBox.Enabled = this.maximumWidthCheckBox.Checked;
            this.maximumHeightTextBox.Enabled = this.maximumHeightCheckBox.Checked;
            }

        /// <summary>
        /// Sets the window caption from the number of files to import: exactly one file takes the
        /// single-file resource, and any other count, including 0, is formatted into the
        /// multiple-files resource. For example, 5 files yields that text with 5 inserted. The
        /// collection itself is not kept.
        /// </summary>
        public void Initialize (ICollection<ZlpFileInfo> filesToImport)
            {
            this.Text = filesToImport.Count == 1 ? Properties.Resources.AskExtendedImportSettingsForm_OneFile
                            : string.Format(Resources.AskExtendedImportSettingsForm_MultipleFiles, filesToImport.Count);
            }

        /// <summary>
        /// Shows, hides and moves the two option groups and sets the form height for the four
        /// combinations of the two check boxes. Both framed panels are anchored to the top,
        /// mainPanelControl fills and the button panel is docked at the bottom. Changing Height
        /// therefore only trims or restores space at the bottom, so each case only has to place the
        /// file-name controls. All offsets come from the expanded values saved in the constructor.
        /// </summary>
        private void makeExpandCollapse ()
            {
            ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit cbResizeImages = this.adjustSizeCheckBox;
            ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit cbFileNames = this.autoGenerateFileNamesCheckBox;
            ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel panelFileNames = this.fileNamePanel;

            // Both states are read once up front; the branches below depend only on these two
            // values, so repeated calls with the same states give the same layout.
            bool wantResize = cbResizeImages.Checked;
            bool wantFileNames = cbFileNames.Checked;
            // Visibility is set before the geometry so that a hidden panel never occupies space
            // while the height shrinks.
            this.sizePanel.Visible = wantResize;
            this.fileNamePanel.Visible = wantFileNames;

            // Size section shown: the file-name check box goes back to its expanded position below
            // sizePanel.
            if (wantResize)
                {
                if (wantFileNames) // zeige beides
                    {
                    // Full size and both saved positions are restored, which undoes any earlier
                    // collapse that had moved the file-name check box and panel upward.
                    this.Height = this._fullyExpandedDialogSize.Height;
                    cbFileNames.Location = this._cb2FullyExpandedLocation;
                    panelFileNames.Location = this._pa2FullyExpandedLocation;
                    }
                else
                    {
                    // The check box returns to Y 204. The form loses exactly fileNamePanel's
                    // height (137 in the designer), which is the hidden block below the check box.
                    // The hidden panel keeps whatever location it had, since it is repositioned
                    // before it is shown again.
                    cbFileNames.Location = this._cb2FullyExpandedLocation;
                    this.Height = this._fullyExpandedDialogSize.Height - this.fileNamePanel.Height;
                    }
                }
            else
                {
                // Size section hidden: the file-name check box moves up to sit just under the
                // resize check box.
                if (wantFileNames)
                    {
                    Point pt;
                    pt = cbFileNames.Location;
                    // Only Y changes and X stays as it was. With designer values the new Y is 24 +
                    // 19 + 3 = 46.
                    pt.Y = cbResizeImages.Location.Y + cbResizeImages.Height + CbDelta;
                    cbFileNames.Location = pt;

                    // kr is the saved vertical distance from the file-name check box to its panel,
                    // 227 - 204 = 23. It comes from the expanded positions so that earlier moves
                    // cannot skew it.
                    pt = this._pa2FullyExpandedLocation;
                    int krOld = pt.Y;
                    pt = this._cb2FullyExpandedLocation;
                    int kr = krOld - pt.Y;

                    pt = panelFileNames.Location;
                    // The panel keeps the same gap below the moved check box: 46 + 23 = 69, with
                    // its X left unchanged.
                    pt.Y = cbFileNames.Location.Y + kr;
                    panelFileNames.Location = pt;

                    // The form shrinks by the height of the hidden size band, _topDelta, which is
                    // 140 with the designer values.
                    this.Height = this._fullyExpandedDialogSize.Height - this._topDelta;
                    }
                else
                    {
                    // Neither section shown: the file-name check box moves to the same raised
                    // position as in the previous case, and the form is cut down to end just below
                    // it.
                    Point pt;
                    pt = cbFileNames.Location;
                    pt.Y = cbResizeImages.Location.Y + cbResizeImages.Height + CbDelta;
                    cbFileNames.Location = pt;

                    pt = cbFileNames.Location;
                    // rst is the main panel height still needed: the check box top plus its height
                    // plus the saved bottom margin. With designer values this is 46 + 19 + 29 =
                    // 94.
                    int rst = pt.Y + cbFileNames.Height + this._bottomBorder;

                    // The space to remove is the expanded main panel height minus what is still
                    // needed, for example 393 - 94 = 299.
                    int restSize = this._mainPanelControlFullyExpandedSize.Height - rst;

                    // Because mainPanelControl fills the client area, removing 299 from the window
                    // height leaves it 94 pixels tall, with the buttons directly below.
                    this.Height = this._fullyExpandedDialogSize.Height - restSize;
                    }
                }
            }
        #endregion Methods

        #region Nested Classes (1)

        /// <summary>
        /// Plain settings holder filled by GetImportInformation. MaxWidth and MaxHeight are parsed
        /// from the text boxes whether or not their flags are set, so consumers should check
        /// WantSetMaxWidth and WantSetMaxHeight before using them. The three name parts are filled
        /// even when AutoGenerateFileNames is false.
        /// </summary>
        internal class ImportInformation
            {
            #region Properties

            /// <summary>
            /// Mirrors autoGenerateFileNamesCheckBox at the time OK was pressed.
            /// </summary>
            public bool AutoGenerateFileNames { get; set; }

            /// <summary>
            /// Parsed height limit; meaningful only when WantSetMaxHeight is true.
            /// </summary>
            public int MaxHeight { get; set; }

            public int MaxWidth { get; set; }

            /// <summary>
            /// Trimmed suffix text, for example "  _web " becomes "_web".
            /// </summary>
            public string PostfixText { get; set; }

            public string PrefixText { get; set; }

            public string VariableText { get; set; }

            /// <summary>
            /// Mirrors adjustSizeCheckBox; both WantSetMax flags are already false when this is
            /// false.
            /// </summary>
            public bool WantResizeImages { get; set; }

            /// <summary>
            /// True only when the size section and the height check box were both checked.
            /// </summary>
            public bool WantSetMaxHeight { get; set; }

            public bool WantSetMaxWidth { get; set; }

            #endregion Properties
            }

        #endregion Nested Classes

        /// <summary>
        /// Captures the dialog's choices into an ImportInformation once the modal dialog has
        /// returned. The OK button carries DialogResult.OK and is the AcceptButton, so both a click
        /// and Enter satisfy the test. The width and height flags are ANDed with the size check
        /// box, because the preset handler leaves the inner check boxes checked even after the size
        /// section is switched off.
        /// </summary>
        internal ImportInformation GetImportInformation ()
            {
            if (this.DialogResult == DialogResult.OK)
                {
                return new ImportInformation
                    {
                        WantResizeImages = this.adjustSizeCheckBox.Checked,
                        AutoGenerateFileNames = this.autoGenerateFileNamesCheckBox.Checked,
                        PrefixText = this.prefixTextBox.Text.Trim(),
                        VariableText = this.variableTextBox.Text.Trim(),
                        PostfixText = this.postfixTextBox.Text.Trim(),

                        WantSetMaxWidth = this.adjustSizeCheckBox.Checked && this.maximumWidthCheckBox.Checked,
                        WantSetMaxHeight = this.adjustSizeCheckBox.Checked && this.maximumHeightCheckBox.Checked,
                        MaxWidth = this.maximumWidthTextBox.Text.Trim().ToInt32(),
                        MaxHeight = this.maximumHeightTextBox.Text.Trim().ToInt32()
                    };
                }
            else
                {
                // Cancel, Escape or closing the window leaves a result other than OK, and asking
                // then throws, so callers test the ShowDialog result first.
                throw new ZpMainException();
                }
            }

        #region Windows Form Designer generated code
        /// <summary>
        /// Runs the setup steps in order. It fills the preset list, which selects Medium and copies
        /// its size into the text boxes. It then lets the base copy its item into the controls,
        /// collapses the layout to match the check boxes and refreshes visibility. It centres the
        /// form once more because the collapse changed the height after the first centring.
        /// </summary>
        private void AskExtendedImportSettingsForm_Load (object sender, EventArgs e)
            {
            this.CenterToParent();
            this.InitiallyFillLists();
            this.FillItemToControls();
            this.updateResizeKindComboBox();
            this.makeExpandCollapse();
            this.PerformUpdateUI();
            this.CenterToParent();
            }

        /// <summary>
        /// Wired to adjustSizeCheckBox: it lays the form out again first so that panel visibility
        /// and height are settled, then refreshes the inner controls.
        /// </summary>
        private void myCheckEdit1_CheckedChanged (object sender, EventArgs e)
            {
            this.makeExpandCollapse();
            this.PerformUpdateUI();
            }

        /// <summary>
        /// Wired to autoGenerateFileNamesCheckBox; it runs the same steps as the size check box,
        /// because either change alters the layout.
        /// </summary>
        private void autoGenerateFileNamesCheckBox_CheckedChanged (object sender, EventArgs e)
            {
            this.makeExpandCollapse();
            this.PerformUpdateUI();
            }

        /// <summary>
        /// Applies the chosen preset to the width and height controls. The flag makes any nested
        /// selection change return at once, and it suppresses the text-change handlers that the
        /// writes below raise. The try/finally clears the flag even if the cast throws, so later
        /// user edits are never left ignored.
        /// </summary>
        private void resizeKindComboBox_SelectedIndexChanged (object sender, EventArgs e)
            {
            if (!this._ignoreSizeControlChanges)
                {
                this._ignoreSizeControlChanges = true;
                try
                    {
                    // No selection (index -1) turns both limits off.
                    if (this.resizeKindComboBox.SelectedIndex < 0)
                        {
                        this.maximumWidthCheckBox.Checked = false;
                        this.maximumHeightCheckBox.Checked = false;
                        }
                    else
                        {
                        // Custom turns both limits on and keeps whatever numbers the boxes already
                        // hold, so the user can edit them once DoUpdateUI shows them.
                        if (this.resizeKindComboBox.SelectedIndex == this._customIndex)
                            {
                            this.maximumWidthCheckBox.Checked = true;
                            this.maximumHeightCheckBox.Checked = true;
                            }
                        else
                            {
                            // Every entry added in InitiallyFillLists is a MyTuple<string, Size>,
                            // so the cast holds for the preset entries. Only the size part is used
                            // here.
                            var (title, size) = (MyTuple<string, Size>)this.resizeKindComboBox.SelectedItem;
                            // Checking a box raises its CheckedChanged handler, which this flag
                            // does not guard. That handler may first replace an out-of-range old
                            // value with the default, and the preset value written right after
                            // then overwrites it.
                            this.maximumWidthCheckBox.Checked = true;
                            // Invariant culture gives plain digits for the later ToInt32 parse,
                            // for example 800 becomes "800".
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
            // The refresh runs even on a suppressed nested call, so visibility always follows the
            // final selection.
            this.PerformUpdateUI();
            }

        /// <summary>
        /// Width edits refresh the UI only when they come from the user; writes made by the preset
        /// handler are skipped through the flag.
        /// </summary>
        private void maximumWidthTextBox_TextChanged (object sender, EventArgs e)
            {
            if (!this._ignoreSizeControlChanges)
                {
                this.updateResizeKindComboBox();
                this.PerformUpdateUI();
                }
            }

        /// <summary>
        /// Height edits follow the same rule as width edits: they are skipped while the preset
        /// handler is writing.
        /// </summary>
        private void maximumHeightTextBox_TextChanged (object sender, EventArgs e)
            {
            if (!this._ignoreSizeControlChanges)
                {
                this.updateResizeKindComboBox();
                this.PerformUpdateUI();
                }
            }

        private void updateResizeKindComboBox ()
            {
            }

        /// <summary>
        /// Handling the event stops the link editor's default processing of its "Info" value.
        /// Instead it shows the variable help text in a message box owned by this form, with the
        /// application title as caption.
        /// </summary>
        private void hyperLinkEdit1_OpenLink (object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
            {
            e.Handled = true;
            MainHost.Instance.MessageBoxShow(this,
                                             Resources.Str_UIAssets_ImportImageVariableHelp,
                                             RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle,
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Asterisk);
            }

        /// <summary>
        /// Refreshes first so that maximumWidthTextBox.Enabled matches the new check state. Then,
        /// if the box is editable, it enforces the accepted range of 11 to 9999: "5" or "10000" is
        /// replaced by the default width, while "1920" is kept. Unchecking leaves the text as it
        /// is.
        /// </summary>
        private void maximumWidthCheckBox_CheckedChanged (object sender, EventArgs e)
            {
            this.PerformUpdateUI();

            if (this.maximumWidthTextBox.Enabled)
                {
                var proposedValue = this.maximumWidthTextBox.Text.Trim().ToInt32();
                // Both bounds are exclusive, so exactly 10 and exactly 10000 are also replaced by
                // the default.
                if (proposedValue <= 10 || proposedValue >= 10000)
                    {
                    this.maximumWidthTextBox.Text = AssetManagementImagesUIHelper.DefaultResizeSize.Width.ToString(CultureInfo.InvariantCulture);
                    }
                }

            this.updateResizeKindComboBox();
            }

        /// <summary>
        /// Same rule as the width check box, applied to the height box and the default height:
        /// values of 10 or less, or 10000 or more, become DefaultResizeSize.Height.
        /// </summary>
        private void maximumHeightCheckBox_CheckedChanged (object sender, EventArgs e)
            {
            this.PerformUpdateUI();

            if (this.maximumHeightTextBox.Enabled)
                {
                var proposedValue = this.maximumHeightTextBox.Text.Trim().ToInt32();
                if (proposedValue <= 10 || proposedValue >= 10000)
                    {
                    this.maximumHeightTextBox.Text = AssetManagementImagesUIHelper.DefaultResizeSize.Height.ToString(CultureInfo.InvariantCulture);
                    }
                }

            this.updateResizeKindComboBox();
            }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose (bool disposing)
            {
            if (disposing)
                {
                if (this.components != null)
                    {
                    this.components.Dispose();
                    }
                }
            base.Dispose(disposing);
            }

        private void InitializeComponent ()
        {
            // All controls are created before any property is set. The BeginInit and SuspendLayout
            // calls below batch property and layout changes until the matching EndInit and
            // ResumeLayout calls at the end.
            this.mainPanelControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.adjustSizeCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.sizePanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel();
            this.myPureBorderlessPanelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            this.maximumHeightTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.maximumWidthTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.maximumHeightCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.maximumWidthCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.resizeKindComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.maxHeightLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.maxWidthLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.fileNamePanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel();
            this.myPureBorderlessPanelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            this.variableHelpButton = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.prefixLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.postfixLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.postfixTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.variableLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.prefixTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.variableTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.autoGenerateFileNamesCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).BeginInit();
            this.mainPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adjustSizeCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizePanel)).BeginInit();
            this.sizePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPureBorderlessPanelControl1)).BeginInit();
            this.myPureBorderlessPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resizeKindComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileNamePanel)).BeginInit();
            this.fileNamePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPureBorderlessPanelControl2)).BeginInit();
            this.myPureBorderlessPanelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.variableHelpButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postfixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postfixTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoGenerateFileNamesCheckBox.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanelControl
            // 
            this.mainPanelControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            // The transparent, borderless main panel lets the form's background show through
            // behind the two framed panels.
            this.mainPanelControl.Appearance.Options.UseBackColor = true;
            this.mainPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mainPanelControl.Controls.Add(this.adjustSizeCheckBox);
            this.mainPanelControl.Controls.Add(this.sizePanel);
            this.mainPanelControl.Controls.Add(this.fileNamePanel);
            this.mainPanelControl.Controls.Add(this.autoGenerateFileNamesCheckBox);
            // Docked Fill, it gets the client height left over after the docked bars: 438 - 44 - 1
            // = 393, the height that the constructor stores as fully expanded.
            this.mainPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanelControl.Location = new System.Drawing.Point(0, 1);
            this.mainPanelControl.Name = "mainPanelControl";
            // The 24-pixel padding matches the resize check box placed at (24, 24).
            this.mainPanelControl.Padding = new System.Windows.Forms.Padding(24);
            this.mainPanelControl.Size = new System.Drawing.Size(302, 393);
            this.mainPanelControl.TabIndex = 0;
            // 
            // adjustSizeCheckBox
            // 
            this.adjustSizeCheckBox.Location = new System.Drawing.Point(24, 24);
            this.adjustSizeCheckBox.Name = "adjustSizeCheckBox";
            this.adjustSizeCheckBox.Properties.AllowFocused = false;
            this.adjustSizeCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.adjustSizeCheckBox.Properties.Appearance.Options.UseFont = true;
            this.adjustSizeCheckBox.Properties.AutoWidth = true;
            this.adjustSizeCheckBox.Properties.Caption = "Größe anpassen";
            this.adjustSizeCheckBox.Size = new System.Drawing.Size(122, 19);
            this.adjustSizeCheckBox.TabIndex = 0;
            // Despite its name, this handler belongs to the size check box.
            this.adjustSizeCheckBox.CheckedChanged += new System.EventHandler(this.myCheckEdit1_CheckedChanged);
            // 
            // sizePanel
            // 
            this.sizePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sizePanel.Controls.Add(this.myPureBorderlessPanelControl1);
            this.sizePanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizePanel.Location = new System.Drawing.Point(27, 47);
            this.sizePanel.Name = "sizePanel";
            // The one-pixel padding around the inner panel docked Fill is what shows as the frame.
            this.sizePanel.Padding = new System.Windows.Forms.Padding(1);
            // With Y 47 and height 136 the bottom lies at 183, the value used for _topDelta.
            this.sizePanel.Size = new System.Drawing.Size(251, 136);
            this.sizePanel.TabIndex = 1;
            // 
            // myPureBorderlessPanelControl1
            // 
            this.myPureBorderlessPanelControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.myPureBorderlessPanelControl1.Controls.Add(this.maximumHeightTextBox);
            this.myPureBorderlessPanelControl1.Controls.Add(this.maximumWidthTextBox);
            this.myPureBorderlessPanelControl1.Controls.Add(this.maximumHeightCheckBox);
            this.myPureBorderlessPanelControl1.Controls.Add(this.maximumWidthCheckBox);
            this.myPureBorderlessPanelControl1.Controls.Add(this.resizeKindComboBox);
            this.myPureBorderlessPanelControl1.Controls.Add(this.maxHeightLabel);
            this.myPureBorderlessPanelControl1.Controls.Add(this.maxWidthLabel);
            this.myPureBorderlessPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPureBorderlessPanelControl1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myPureBorderlessPanelControl1.Location = new System.Drawing.Point(1, 1);
            this.myPureBorderlessPanelControl1.Name = "myPureBorderlessPanelControl1";
            this.myPureBorderlessPanelControl1.Size = new System.Drawing.Size(249, 134);
            this.myPureBorderlessPanelControl1.TabIndex = 55;
            // 
            // maximumHeightTextBox
            // 
            this.maximumHeightTextBox.CueText = null;
            // The height box sits one row below the width box (Y 92 against Y 55) inside the
            // framed area.
            this.maximumHeightTextBox.Location = new System.Drawing.Point(118, 92);
            this.maximumHeightTextBox.Name = "maximumHeightTextBox";
            this.maximumHeightTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.maximumHeightTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.maximumHeightTextBox.Properties.Appearance.Options.UseFont = true;
            this.maximumHeightTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.maximumHeightTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.maximumHeightTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            // AutoHeight is off so the fixed 30-pixel height holds regardless of font.
            this.maximumHeightTextBox.Properties.AutoHeight = false;
            this.maximumHeightTextBox.Properties.NullValuePrompt = null;
            this.maximumHeightTextBox.Size = new System.Drawing.Size(63, 30);
            this.maximumHeightTextBox.TabIndex = 6;
            // EditValueChanged fires on programmatic writes too, which is why the handler checks
            // _ignoreSizeControlChanges.
            this.maximumHeightTextBox.EditValueChanged += new System.EventHandler(this.maximumHeightTextBox_TextChanged);
            // 
            // maximumWidthTextBox
            // 
            this.maximumWidthTextBox.CueText = null;
            this.maximumWidthTextBox.Location = new System.Drawing.Point(118, 55);
            this.maximumWidthTextBox.Name = "maximumWidthTextBox";
            this.maximumWidthTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.maximumWidthTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.maximumWidthTextBox.Properties.Appearance.Options.UseFont = true;
            this.maximumWidthTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.maximumWidthTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.maximumWidthTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.maximumWidthTextBox.Properties.AutoHeight = false;
            this.maximumWidthTextBox.Properties.NullValuePrompt = null;
            this.maximumWidthTextBox.Size = new System.Drawing.Size(63, 30);
            this.maximumWidthTextBox.TabIndex = 3;
            this.maximumWidthTextBox.EditValueChanged += new System.EventHandler(this.maximumWidthTextBox_TextChanged);
            // 
            // maximumHeightCheckBox
            // 
            this.maximumHeightCheckBox.Location = new System.Drawing.Point(18, 97);
            this.maximumHeightCheckBox.Name = "maximumHeightCheckBox";
            this.maximumHeightCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.maximumHeightCheckBox.Properties.Appearance.Options.UseFont = true;
            this.maximumHeightCheckBox.Properties.AutoWidth = true;
            this.maximumHeightCheckBox.Properties.Caption = "Max. Höhe:";
            this.maximumHeightCheckBox.Size = new System.Drawing.Size(92, 19);
            this.maximumHeightCheckBox.TabIndex = 5;
            // Unchecking does nothing beyond the refresh; checking may reset an out-of-range
            // height to the default.
            this.maximumHeightCheckBox.CheckedChanged += new System.EventHandler(this.maximumHeightCheckBox_CheckedChanged);
            // 
            // maximumWidthCheckBox
            // 
            this.maximumWidthCheckBox.Location = new System.Drawing.Point(18, 60);
            this.maximumWidthCheckBox.Name = "maximumWidthCheckBox";
            this.maximumWidthCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.maximumWidthCheckBox.Properties.Appearance.Options.UseFont = true;
            this.maximumWidthCheckBox.Properties.AutoWidth = true;
            this.maximumWidthCheckBox.Properties.Caption = "Max. Breite:";
            this.maximumWidthCheckBox.Size = new System.Drawing.Size(94, 19);
            this.maximumWidthCheckBox.TabIndex = 2;
            // Checking may reset an out-of-range width to the default; the handler also runs when
            // the preset handler checks the box.
            this.maximumWidthCheckBox.CheckedChanged += new System.EventHandler(this.maximumWidthCheckBox_CheckedChanged);
            // 
            // resizeKindComboBox
            // 
            this.resizeKindComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resizeKindComboBox.CueText = null;
            this.resizeKindComboBox.DisplayMember = null;
            this.resizeKindComboBox.Location = new System.Drawing.Point(18, 18);
            this.resizeKindComboBox.Name = "resizeKindComboBox";
            this.resizeKindComboBox.Properties.AllowFocused = false;
            this.resizeKindComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.resizeKindComboBox.Properties.Appearance.Options.UseFont = true;
            this.resizeKindComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.resizeKindComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.resizeKindComboBox.Properties.AutoHeight = false;
            this.resizeKindComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.resizeKindComboBox.Properties.DropDownRows = 20;
            this.resizeKindComboBox.Properties.NullValuePrompt = null;
            // The text editor is disabled, so users can only pick list entries and the selection
            // handler only ever sees an entry or no selection.
            this.resizeKindComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.resizeKindComboBox.Size = new System.Drawing.Size(215, 30);
            this.resizeKindComboBox.TabIndex = 1;
            // Selection changes route to the preset handler, including the one made by code in
            // InitiallyFillLists.
            this.resizeKindComboBox.SelectedIndexChanged += new System.EventHandler(this.resizeKindComboBox_SelectedIndexChanged);
            // 
            // maxHeightLabel
            // 
            this.maxHeightLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.maxHeightLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.maxHeightLabel.Appearance.Options.UseFont = true;
            this.maxHeightLabel.Appearance.Options.UseForeColor = true;
            this.maxHeightLabel.IsGrayed = false;
            this.maxHeightLabel.Location = new System.Drawing.Point(185, 97);
            this.maxHeightLabel.Name = "maxHeightLabel";
            this.maxHeightLabel.Size = new System.Drawing.Size(27, 19);
            this.maxHeightLabel.TabIndex = 7;
            // These unit labels share visibility with the text boxes and appear only for Custom.
            this.maxHeightLabel.Text = "Pixel";
            // 
            // maxWidthLabel
            // 
            this.maxWidthLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.maxWidthLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.maxWidthLabel.Appearance.Options.UseFont = true;
            this.maxWidthLabel.Appearance.Options.UseForeColor = true;
            this.maxWidthLabel.IsGrayed = false;
            this.maxWidthLabel.Location = new System.Drawing.Point(185, 60);
            this.maxWidthLabel.Name = "maxWidthLabel";
            this.maxWidthLabel.Size = new System.Drawing.Size(27, 19);
            this.maxWidthLabel.TabIndex = 4;
            this.maxWidthLabel.Text = "Pixel";
            // 
            // fileNamePanel
            // 
            this.fileNamePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileNamePanel.Controls.Add(this.myPureBorderlessPanelControl2);
            this.fileNamePanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // At Y 227 with height 137 the bottom lies at 364, giving the 29-pixel margin to the
            // 393-pixel main panel.
            this.fileNamePanel.Location = new System.Drawing.Point(27, 227);
            this.fileNamePanel.Name = "fileNamePanel";
            this.fileNamePanel.Padding = new System.Windows.Forms.Padding(1);
            // This 137-pixel height is also what the resize-only layout removes from the form
            // height.
            this.fileNamePanel.Size = new System.Drawing.Size(251, 137);
            this.fileNamePanel.TabIndex = 3;
            // 
            // myPureBorderlessPanelControl2
            // 
            this.myPureBorderlessPanelControl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.myPureBorderlessPanelControl2.Controls.Add(this.variableHelpButton);
            this.myPureBorderlessPanelControl2.Controls.Add(this.prefixLabel);
            this.myPureBorderlessPanelControl2.Controls.Add(this.postfixLabel);
            this.myPureBorderlessPanelControl2.Controls.Add(this.postfixTextBox);
            this.myPureBorderlessPanelControl2.Controls.Add(this.variableLabel);
            this.myPureBorderlessPanelControl2.Controls.Add(this.prefixTextBox);
            this.myPureBorderlessPanelControl2.Controls.Add(this.variableTextBox);
            this.myPureBorderlessPanelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPureBorderlessPanelControl2.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myPureBorderlessPanelControl2.Location = new System.Drawing.Point(1, 1);
            this.myPureBorderlessPanelControl2.Name = "myPureBorderlessPanelControl2";
            this.myPureBorderlessPanelControl2.Size = new System.Drawing.Size(249, 135);
            this.myPureBorderlessPanelControl2.TabIndex = 55;
            // 
            // variableHelpButton
            // 
            this.variableHelpButton.AllowAutoWidth = true;
            this.variableHelpButton.CausesValidation = false;
            // The displayed link text comes from EditValue; clicking it raises OpenLink, which the
            // form handles itself.
            this.variableHelpButton.EditValue = "Info";
            this.variableHelpButton.HoverColor = System.Drawing.Color.Empty;
            this.variableHelpButton.Location = new System.Drawing.Point(185, 93);
            this.variableHelpButton.Name = "variableHelpButton";
            this.variableHelpButton.Properties.AllowFocused = false;
            this.variableHelpButton.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.variableHelpButton.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.variableHelpButton.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this.variableHelpButton.Properties.Appearance.Options.UseBackColor = true;
            this.variableHelpButton.Properties.Appearance.Options.UseFont = true;
            this.variableHelpButton.Properties.Appearance.Options.UseForeColor = true;
            this.variableHelpButton.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.variableHelpButton.Properties.ReadOnly = true;
            this.variableHelpButton.Size = new System.Drawing.Size(30, 24);
            this.variableHelpButton.TabIndex = 6;
            // OpenLink is routed to the handler that shows the variable help instead of opening
            // anything.
            this.variableHelpButton.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit1_OpenLink);
            // 
            // prefixLabel
            // 
            this.prefixLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.prefixLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.prefixLabel.Appearance.Options.UseFont = true;
            this.prefixLabel.Appearance.Options.UseForeColor = true;
            this.prefixLabel.IsGrayed = false;
            this.prefixLabel.Location = new System.Drawing.Point(21, 25);
            this.prefixLabel.Name = "prefixLabel";
            this.prefixLabel.Size = new System.Drawing.Size(36, 19);
            this.prefixLabel.TabIndex = 0;
            this.prefixLabel.Text = "Präfix:";
            // 
            // postfixLabel
            // 
            this.postfixLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.postfixLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.postfixLabel.Appearance.Options.UseFont = true;
            this.postfixLabel.Appearance.Options.UseForeColor = true;
            this.postfixLabel.IsGrayed = false;
            this.postfixLabel.Location = new System.Drawing.Point(21, 55);
            this.postfixLabel.Name = "postfixLabel";
            this.postfixLabel.Size = new System.Drawing.Size(35, 19);
            this.postfixLabel.TabIndex = 2;
            this.postfixLabel.Text = "Suffix:";
            // 
            // postfixTextBox
            // 
            this.postfixTextBox.CueText = null;
            // Prefix, suffix and variable boxes share X 78, so the three name parts line up in one
            // column.
            this.postfixTextBox.Location = new System.Drawing.Point(78, 54);
            this.postfixTextBox.Name = "postfixTextBox";
            this.postfixTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.postfixTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.postfixTextBox.Properties.Appearance.Options.UseFont = true;
            this.postfixTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.postfixTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.postfixTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.postfixTextBox.Properties.AutoHeight = false;
            this.postfixTextBox.Properties.NullValuePrompt = null;
            this.postfixTextBox.Size = new System.Drawing.Size(136, 30);
            this.postfixTextBox.TabIndex = 3;
            // 
            // variableLabel
            // 
            this.variableLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.variableLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.variableLabel.Appearance.Options.UseFont = true;
            this.variableLabel.Appearance.Options.UseForeColor = true;
            this.variableLabel.IsGrayed = false;
            this.variableLabel.Location = new System.Drawing.Point(18, 95);
            this.variableLabel.Name = "variableLabel";
            this.variableLabel.Size = new System.Drawing.Size(52, 19);
            this.variableLabel.TabIndex = 4;
            this.variableLabel.Text = "Variable:";
            // 
            // prefixTextBox
            // 
            this.prefixTextBox.CueText = null;
            this.prefixTextBox.Location = new System.Drawing.Point(78, 17);
            this.prefixTextBox.Name = "prefixTextBox";
            this.prefixTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.prefixTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.prefixTextBox.Properties.Appearance.Options.UseFont = true;
            this.prefixTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.prefixTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.prefixTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.prefixTextBox.Properties.AutoHeight = false;
            this.prefixTextBox.Properties.NullValuePrompt = null;
            this.prefixTextBox.Size = new System.Drawing.Size(136, 30);
            this.prefixTextBox.TabIndex = 1;
            // 
            // variableTextBox
            // 
            this.variableTextBox.CueText = null;
            this.variableTextBox.Location = new System.Drawing.Point(78, 91);
            this.variableTextBox.Name = "variableTextBox";
            this.variableTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.variableTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.variableTextBox.Properties.Appearance.Options.UseFont = true;
            this.variableTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.variableTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.variableTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.variableTextBox.Properties.AutoHeight = false;
            this.variableTextBox.Properties.NullValuePrompt = null;
            this.variableTextBox.Size = new System.Drawing.Size(102, 30);
            this.variableTextBox.TabIndex = 5;
            // 
            // autoGenerateFileNamesCheckBox
            // 
            this.autoGenerateFileNamesCheckBox.Location = new System.Drawing.Point(24, 204);
            this.autoGenerateFileNamesCheckBox.Name = "autoGenerateFileNamesCheckBox";
            this.autoGenerateFileNamesCheckBox.Properties.AllowFocused = false;
            this.autoGenerateFileNamesCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.autoGenerateFileNamesCheckBox.Properties.Appearance.Options.UseFont = true;
            this.autoGenerateFileNamesCheckBox.Properties.AutoWidth = true;
            this.autoGenerateFileNamesCheckBox.Properties.Caption = "Dateinamen anpassen";
            this.autoGenerateFileNamesCheckBox.Size = new System.Drawing.Size(158, 19);
            this.autoGenerateFileNamesCheckBox.TabIndex = 2;
            // Toggling relayouts the form through makeExpandCollapse.
            this.autoGenerateFileNamesCheckBox.CheckedChanged += new System.EventHandler(this.autoGenerateFileNamesCheckBox_CheckedChanged);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            // Docked to the bottom, the button bar follows the bottom edge whenever
            // makeExpandCollapse changes the height, so OK and Cancel stay visible.
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 394);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(302, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            // Clicking closes the modal dialog with OK, the only result for which
            // GetImportInformation returns data.
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(99, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "IMPORT";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            // Closes with Cancel; GetImportInformation then throws.
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(197, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(302, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // AskExtendedImportSettingsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            // Client height 438 = 1 (top line) + 393 (main panel) + 44 (button bar) in the
            // expanded layout.
            this.ClientSize = new System.Drawing.Size(302, 438);
            // Docking is resolved from the last-added control to the first, so the top line and
            // the button bar claim their edges before mainPanelControl fills the remainder.
            this.Controls.Add(this.mainPanelControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // A fixed dialog border keeps users from resizing, so only makeExpandCollapse changes
            // the height.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskExtendedImportSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            // Initialize overwrites this caption with the file count text.
            this.Text = "<COUNT>";
            // The Load handler runs the list filling, layout collapse and centring once the form
            // is about to be shown.
            this.Load += new System.EventHandler(this.AskExtendedImportSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).EndInit();
            this.mainPanelControl.ResumeLayout(false);
            this.mainPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adjustSizeCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizePanel)).EndInit();
            this.sizePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myPureBorderlessPanelControl1)).EndInit();
            this.myPureBorderlessPanelControl1.ResumeLayout(false);
            this.myPureBorderlessPanelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resizeKindComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileNamePanel)).EndInit();
            this.fileNamePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myPureBorderlessPanelControl2)).EndInit();
            this.myPureBorderlessPanelControl2.ResumeLayout(false);
            this.myPureBorderlessPanelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.variableHelpButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postfixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postfixTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoGenerateFileNamesCheckBox.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        }
    }
