/*
 * Builds a single column of labelled edit controls, one per root item of the working-copy layout's
 * configuration. Each control is chosen by the item's editor type name and tagged with its item.
 * Values flow from the working-copy variant into the controls in fillAllControls and back in
 * storeAllControls, which also recalculates the layout's formulas. A control's change event
 * restarts a 500 ms timer, so a burst of edits is stored once and the owning form is notified
 * once. ILayoutEditor.Initialize has to run first, because every other member reads the
 * LayoutEditorInformation it keeps, and the controls call back into the editor as their
 * ISimpleEditControlOwner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.ColorSelection;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors;
using NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Helper;
using NorvoFen.Main.Layout.LayoutDesigner.Main.StateMachine;
using NorvoFen.Main.Logging;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using EltaTor.Tools;
using EltaTor.WinForms.Common;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple {
    public class SimpleEditor : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase, ILayoutEditor, ISimpleEditControlOwner {
        #region Constants

        /// <summary>
        /// Pixels added to a measured text editor's height to get the height of one row.
        /// </summary>
        private const int OneLineHeightAdditional = 2;

        #endregion // Constants

        #region Init

        public SimpleEditor() {
            InitializeComponent();
        }

        #endregion // Init

        #region Fields

        private LayoutEditorInformation _information;
        private IList<LayoutConfigurationItem> _items;
        private int _oneLineHeight;
        private bool _wasInitialized;
        private ColorSchemeHolder _colorScheme = new ColorSchemeHolder();

        private IContainer components;
        private MyThinBorderColoredPanel contentPanelControl;
        private Timer notifyBackgroundGenerationTimer;

        #endregion // Fields

        #region Private Properties

        /// <summary>
        /// Measured once by creating an auto-sized MyTextEdit with a copy of the current font, so a
        /// measured height of 21 gives 23. The value is cached while it is positive.
        /// </summary>
        private int oneLineHeight {
            get {
                if ((_oneLineHeight <= 0)) {
                    _oneLineHeight = 1*new MyTextEdit {AutoSize = true, Font = (Font) Font.Clone()}.Height + OneLineHeightAdditional;
                }

                return _oneLineHeight;
            }
        }

        /// <summary>
        /// Derived spacings: with a row height of 23, distanceHeight and distanceWidth are 5 by
        /// integer division, and the large gap is 10.
        /// </summary>
        private int distanceHeightLarge => 2*distanceHeight;

        private int distanceHeight => oneLineHeight/4;
        private int distanceWidth => oneLineHeight/4;

        private int _xStart;

        /// <summary>
        /// Left edge of the controls column: the widest item name plus a colon, measured in the
        /// control's font, plus distanceWidth. It stays cached until removeAllControls resets it to
        /// zero, and it needs _items to be set.
        /// </summary>
        private int xStart {
            get {
                if (_xStart <= 0) {
                    foreach (var item in _items) {
                        var str = item.Name;

                        var x = TextRenderer.MeasureText(str + ":", Font).Width + distanceWidth;
                        _xStart = Math.Max(_xStart, x);
                    }
                }

                return _xStart;
            }
        }

        #endregion // Private Properties

        #region ILayoutEditor Members

        void ILayoutEditor.SelectCategory(string category) {
        }

        /// <summary>
        /// Runs synchronously on the UI thread. It refills every control while forcing the
        /// unmodified state, then recalculates the layout's formulas for the working-copy variant,
        /// which may be null.
        /// </summary>
        void ILayoutEditor.Refresh() {
            this.SyncOrAsyncInvoke(AsyncMode.Sync, () => {
                fillAllControls(AllowMarkAsUnmodified.Yes);
                _information.EditingContext.WorkingCopyOfLayout.Value.CalculateFormulas(_information.EditingContext.WorkingCopyOfVariant?.Value, LogFileManager.ProfilerInfos);
            });
        }

        /// <summary>
        /// With AllowMarkAsUnmodified.Yes, the editor is marked unmodified and events are paused
        /// until the rebuilt controls are filled. Controls are rebuilt only on the first call or
        /// when force is set; a later call without force only updates _information and the
        /// modification state.
        /// </summary>
        void ILayoutEditor.Initialize(LayoutEditorInformation information, AllowMarkAsUnmodified allowMarkAsUnmodified, bool force) {
            _information = information;
            if ((allowMarkAsUnmodified == AllowMarkAsUnmodified.Yes)) {
                _information.ModificationController.MarkAsUnmodified();

                _information.EventsPausingController.PauseEvents();
            }
            if (!_wasInitialized || force) {
                _wasInitialized = true;

                // Rebuilds the color scheme from the colors the layout uses with the working-copy
                // variant, when there is one, followed by the owning form's project colors.
                _colorScheme = new ColorSchemeHolder();
                if (_information.EditingContext.WorkingCopyOfVariant?.Value != null) {
                    _colorScheme.UsedColors.AddRange(_information.EditingContext.WorkingCopyOfLayout.Value.GetColorSchemeOfAllUsedColors(_information.EditingContext.WorkingCopyOfVariant.Value, null));
                }
                if (_information.GuiInfo.OwningForm != null) {
                    _colorScheme.UsedColors.AddRange(ProjectUsedColors.GetAllColors(_information.GuiInfo.OwningForm.WebProject));
                }

                // The items are read once per rebuild and fix the controls' order and TabIndex
                // values.
                _items = _information.EditingContext.WorkingCopyOfLayout.Value.Configuration.GetAllRootItems(LayoutElementVisibility.Expert, true);

                // Creating and filling happen synchronously on the UI thread; when the caller
                // asked for the unmodified state, events stay paused throughout.
                this.SyncOrAsyncInvoke(AsyncMode.Sync, () => {
                    createAllControls();
                    fillAllControls(allowMarkAsUnmodified);

                    if ((allowMarkAsUnmodified == AllowMarkAsUnmodified.Yes)) {
                        _information.EventsPausingController.UnpauseEvents();
                    }
                });
            }
        }

        /// <summary>
        /// Clearing _wasInitialized makes the following Initialize rebuild all controls for the
        /// changed layout.
        /// </summary>
        void ILayoutEditor.NotifyLayoutChanged(LayoutEditorInformation information) {
            _information = information;

            _wasInitialized = false;

            ((ILayoutEditor) this).Initialize(_information, AllowMarkAsUnmodified.Yes);
        }

        void ILayoutEditor.NotifyVariantChanged() {
        }

        void ILayoutEditor.NotifyLoaded(bool force) {
        }

        /// <summary>
        /// Writes the controls back only when asked, and storeAllControls itself does nothing
        /// unless the editor is modified.
        /// </summary>
        public void NotifyBeforeSwitchAwayFrom(bool wantStore) {
            if (wantStore) {
                storeAllControls();
            }
        }

        /// <summary>
        /// Refills without forcing the unmodified state, so an editor that was already modified
        /// stays modified.
        /// </summary>
        void ILayoutEditor.NotifyAfterSwitchTo() {
            fillAllControls(AllowMarkAsUnmodified.No);
        }

        #endregion // ILayoutEditor Members
        #region ISimpleEditControlOwner Members

        IColorScheme ISimpleEditControlOwner.GetUsedColors() => _colorScheme;

        void ISimpleEditControlOwner.EnsureEditableVariantWorkingCopyAndSelected() => new StateMachineControllerHelper().Initialize(_information).HandleEnsureEditableVariantWorkingCopyAndSelected();

        /// <summary>
        /// Keeps a bounded list without duplicates and drops the oldest color first. With maxColors
        /// 3 and colors A, B, C, adding D gives B, C, D, while adding B leaves the list unchanged.
        /// </summary>
        void ISimpleEditControlOwner.AddColorToUsedColors(Color color, int maxColors) {
            var any = _colorScheme.UsedColors.Any(usedColor => ((usedColor == color)));
            if (!any) {
                if (_colorScheme.UsedColors.Count >= maxColors) {
                    _colorScheme.UsedColors.RemoveAt(0);
                }
                _colorScheme.UsedColors.Add(color);
            }
        }

        LayoutConfiguration ISimpleEditControlOwner.LayoutConfiguration => _information.EditingContext.WorkingCopyOfLayout.Value.Configuration;

        #endregion // ISimpleEditControlOwner Members

        #region Misc

        /// <summary>
        /// Stacks the controls top to bottom from the panel's top padding. Each row advances y by
        /// the control's height, plus the large gap when the item asks for distance after it, plus
        /// distanceHeight.
        /// </summary>
        private void createAllControls() {
            removeAllControls();

            var y = _contentPanelControlPadding.Top;

            int index = 0;
            foreach (var item in _items) {
                var controlY = createOneControl(y, item, index);
                y += controlY + distanceHeight;

                index++;
            }
        }

        /// <summary>
        /// Disposes a copy of the child list, because disposing a control removes it from its
        /// parent's collection. Resetting _xStart makes the next layout re-measure the label
        /// column.
        /// </summary>
        private void removeAllControls() {
            foreach (Control control in contentPanelControl.Controls.Cast<Control>().ToList()) {
                control.Dispose();
            }
            contentPanelControl.Controls.Clear();

            _xStart = 0;
        }

        private readonly Padding _contentPanelControlPadding = new Padding(9, 9, 9, 9);

        /// <summary>
        /// Adds a label and an edit control for one item and returns the vertical space the row
        /// uses. Labels get TabIndex index times 5 and controls index times 5 plus 1, so tabbing
        /// follows the item order.
        /// </summary>
        private int createOneControl(int offsetY, LayoutConfigurationItem item, int index) {
            #region Create Label

            var label = new MyLabelControl {
                        Text = (item.Name ?? string.Empty) + ":",
                        AutoSize = true,
                        BackColor = Color.Transparent,
                        Font = Font,
                        Left = _contentPanelControlPadding.Left,
                        TabIndex = index*5,
                        Enabled = true
                    };
            // Places the label against the row height. With a row height of 23 and a label of 17,
            // (23 - 2 - 17 - 5) / 2 truncates to 0, so the label starts at the row's top.
            label.Top = offsetY + (oneLineHeight - OneLineHeightAdditional - label.Height - 5)/2;
            contentPanelControl.Controls.Add(label);

            #endregion // Create Label

            #region Create Control

            Control control;
            // The editor type name is compared in lower case, and any unknown name gets a
            // placeholder control and a red label. Every control created here is cast to
            // ISimpleEditControl, and when filled or stored to IGetSetValue, so a new editor type
            // must implement both.
            var editorTypeNameLower = item.EditorTypeName.ToLowerInvariant();
            if ((editorTypeNameLower == "zeta.colorselection")) {
                control = new ColorSelectWithPopupUserControl {ForbidResize = false};
            } else if (editorTypeNameLower.EqualsNoCase("zeta.fontfamilyselection") || (editorTypeNameLower == "zeta.fontsizeselection")) {
                control = new SimpleFontEditControl();
            } else if ((editorTypeNameLower == "zeta.logoselection")) {
                control = new SimpleLogoImageEditControl(_information.EditingContext.WorkingCopyOfLayout.Value, _information.EditingContext.WorkingCopyOfVariant);
            } else if ((editorTypeNameLower == "zeta.imageselection")) {
                control = new SimpleImageSelectionEditControl(_information.EditingContext.WorkingCopyOfLayout.Value, _information.EditingContext.WorkingCopyOfVariant);
            } else {
                control = new SimpleNotSupportedControl();
                label.ForeColor = Color.Red;
            }
            control.Top = offsetY;
            control.Left = xStart + _contentPanelControlPadding.Left;
            // The control fills the panel to the right of the label column: a 296 pixel panel with
            // xStart 80 puts the control at left 89 with width 198.
            control.Width = contentPanelControl.Width - xStart - _contentPanelControlPadding.Horizontal;
            control.TabIndex = index*5 + 1;
            // The Tag marks the control as an editor, which lets fill and store skip the labels.
            control.Tag = item;
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            ((ISimpleEditControl)(control)).SetItem(item);
            ((ISimpleEditControl)(control)).SetOwner(this);
            ((ISimpleEditControl)(control)).EditControlValueChanged += (sender, args) => {
                // Stopping and then starting restarts the 500 ms interval, so only the last of
                // several quick changes leads to a store.
                notifyBackgroundGenerationTimer.Stop();
                notifyBackgroundGenerationTimer.Start();
            };

            contentPanelControl.Controls.Add(control);

            #endregion // Create Control

            return control.Height + (item.DistanceAfter ? distanceHeightLarge : 0);
        }

        /// <summary>
        /// Events are paused while filling. The modification flag is read first because setting a
        /// value on some controls, such as the logo editor, marks the editor modified. The flag is
        /// cleared afterwards when it was clear before or the caller allows it.
        /// </summary>
        private void fillAllControls(AllowMarkAsUnmodified markAsUnmodified) {
            _information.EventsPausingController.PauseEvents();

            var isModified = _information.ModificationController.IsModified;

            foreach (Control control in contentPanelControl.Controls) {
                if (control.Tag is LayoutConfigurationItem item) {
                    fillOneControl(control, item);
                }
            }

            if ((!isModified || (markAsUnmodified == AllowMarkAsUnmodified.Yes))) {
                _information.ModificationController.MarkAsUnmodified();
            }

            _information.EventsPausingController.UnpauseEvents();
        }

        /// <summary>
        /// Does nothing unless the editor is modified. After at least one control has been written
        /// back, formulas are recalculated before the working-copy variant is notified.
        /// </summary>
        private void storeAllControls() {
            if (_information.ModificationController.IsModified) {
                var wasAnythingToStore = false;
                foreach (Control control in contentPanelControl.Controls) {
                    if (control.Tag is LayoutConfigurationItem item) {
                        storeOneControl(control, item);
                        wasAnythingToStore = true;
                    }
                }

                if (wasAnythingToStore) {
                    // Werte könnten sich geändert haben darum neu berechnen...
                    var workingCopyOfVariant = _information.EditingContext.WorkingCopyOfVariant;
                    _information.EditingContext.WorkingCopyOfLayout.Value.CalculateFormulas(workingCopyOfVariant?.Value, LogFileManager.ProfilerInfos);
                    workingCopyOfVariant?.Value?.NotifyValueChanged();
                }
            }
        }

        /// <summary>The working copy's value of the given item, or null without a working copy.</summary>
        private LayoutVariantValue getVariantValue(LayoutConfigurationItem item) {
            var varInfo = new LayoutVariantGetValueInfo {
                        ItemUniqueID = item.UniqueID,
                        Layout = _information.EditingContext.WorkingCopyOfLayout.Value
                    };

            return _information.EditingContext.WorkingCopyOfVariant?.Value?.GetValue(varInfo, null);
        }

        /// <summary>
        /// Sets the item's variant value, or null when there is no working-copy variant. Controls
        /// that edit a logical group also get all group values keyed by position: key 0 is this
        /// item, and keys 1, 2 and so on are the items from GetOtherLogicalGroupItems in order,
        /// each null when no value exists.
        /// </summary>
        private void fillOneControl(Control control, LayoutConfigurationItem info) {
            var varInfo = new LayoutVariantGetValueInfo {
                        ItemUniqueID = info.UniqueID,
                        Layout = _information.EditingContext.WorkingCopyOfLayout.Value
                    };

            var value = _information.EditingContext.WorkingCopyOfVariant?.Value?.GetValue(varInfo, null).Value;
            ((IGetSetValue) control).ControlValue = value;

            // Replace values
            if (control is IGetSetValueArray control1) {
                var values = new StringObjectDictionary {{"0", value}};
                var otherItemUniqueIDs = info.GetOtherLogicalGroupItems();
                if ((otherItemUniqueIDs != null) && (otherItemUniqueIDs.Length > 0)) {
                    var valueIndex = 1;
                    foreach (var item in otherItemUniqueIDs) {
                        values.Add(valueIndex.ToString(CultureInfo.InvariantCulture), getVariantValue(item)?.Value);

                        valueIndex++;
                    }
                }

                control1.SetValues(values);
            }
        }

        /// <summary>
        /// Writes the control's value as a string into the item's variant value, if there is one.
        /// For grouped controls the same positional keys are read back: key 0 replaces the single
        /// value, and each further key that is present updates the matching group item's value when
        /// that item has one.
        /// </summary>
        private void storeOneControl(Control control, LayoutConfigurationItem info) {
            var value = getVariantValue(info);
            if (value != null) {
                value.Value = ((IGetSetValue) control).ControlValue.ToStringOrDefault();
            }

            // Replace values
            if ((control is IGetSetValueArray control1) && (value != null)) {
                var otherItemUniqueIDs = info.GetOtherLogicalGroupItems();
                if ((otherItemUniqueIDs != null) && (otherItemUniqueIDs.Length > 0)) {
                    var values = new StringObjectDictionary();
                    control1.GetValues(values);

                    if (values.ContainsKey("0")) {
                        value.Value = values["0"].ToStringOrDefault();
                    }

                    var valueIndex = 1;
                    foreach (var item in otherItemUniqueIDs) {
                        if (values.ContainsKey(valueIndex.ToString(CultureInfo.InvariantCulture))) {
                            var otherValue = getVariantValue(item);
                            if (otherValue != null) {
                                otherValue.Value = values[valueIndex.ToString(CultureInfo.InvariantCulture)].ToStringOrDefault();
                            }
                        }

                        valueIndex++;
                    }
                }
            }
        }
        #endregion // Misc

        /// <summary>
        /// Stopping first makes the timer fire once per burst of edits. The values are then stored,
        /// and the owning form, if there is one, is told that something changed.
        /// </summary>
        private void notifyBackgroundGenerationTimer_Tick(object sender, EventArgs e) {
            notifyBackgroundGenerationTimer.Stop();

            storeAllControls();

            _information.GuiInfo.OwningForm?.NotifyValueChanged();
        }

        WebProject ISimpleEditControlOwner.WebProject => _information.GuiInfo.OwningForm?.WebProject;
        ModificationController ISimpleEditControlOwner.ModificationController => _information.ModificationController;

        Ref<LayoutVariant> ISimpleEditControlOwner.Variant => _information.EditingContext.WorkingCopyOfVariant;

        #region Component Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 500 ms interval set here is the delay between the last edit and the store.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            contentPanelControl = new MyThinBorderColoredPanel();
            notifyBackgroundGenerationTimer = new Timer(components);
            ((ISupportInitialize) contentPanelControl).BeginInit();
            SuspendLayout();
            // 
            // contentPanelControl
            // 
            contentPanelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            contentPanelControl.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            contentPanelControl.Location = new Point(0, 0);
            contentPanelControl.Name = "contentPanelControl";
            contentPanelControl.Size = new Size(296, 450);
            contentPanelControl.TabIndex = 0;
            // 
            // notifyBackgroundGenerationTimer
            // 
            notifyBackgroundGenerationTimer.Interval = 500;
            notifyBackgroundGenerationTimer.Tick += notifyBackgroundGenerationTimer_Tick;
            // 
            // SimpleEditor
            // 
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(contentPanelControl);
            Name = "SimpleEditor";
            Size = new Size(296, 450);
            ((ISupportInitialize) contentPanelControl).EndInit();
            ResumeLayout(false);
        }

        #endregion // Component Designer generated code
    }
}
