/*
 * Shows the working layout's configuration categories in a list and the selected category's items
 * in a property grid, with a filter box below that applies after a pause in typing. The host
 * drives the editor through the ILayoutEditor members: Initialize seeds the used-color scheme and
 * subscribes to variant value changes, and NotifyLoaded, NotifyLayoutChanged and
 * NotifyAfterSwitchTo fill the list through internalInitialize. updateDetails resizes the list to
 * its items and rebinds the grid. NotifyChangeLayoutUI receives an element description from the
 * preview and turns it into filter text, while category, filter and value changes are sent back to
 * the preview as JSON through NotifyInlineEditingScript. The flags _ignoreSelectionChanges and
 * _ignoreSize stop the list and resize handlers from re-entering updateDetails while a rebuild or
 * resize is running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.PropertyGrid;
using NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Helper;
using NorvoFen.Main.Layout.LayoutDesigner.Main.StateMachine;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.ColorSelection;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Layouts;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.InlineLayoutEditing;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors
{
    public class FullEditor : DevExpressXtraUserControlBase, ILayoutEditor, ISimpleEditControlOwner,
        IAnotherLayoutEditor
    {
        /// <summary>
        /// Cached row height from getOneItemHeight; zero means not yet measured.
        /// </summary>
        private int _oneItemHeight;
        /// <summary>
        /// Vertical gap between the bottom of the border panel and the top of the filter box, kept
        /// constant by updateDetails whenever the list height changes.
        /// </summary>
        private readonly int _initialBottomDelta;
        /// <summary>
        /// Whether internalInitialize has filled the list; NotifyLayoutChanged clears it so the
        /// next call refills the list even without force.
        /// </summary>
        private bool _everInternalInitialized;
        /// <summary>
        /// Set while the list is being rebuilt so that the SelectedIndexChanged handler and the
        /// filter tick do nothing.
        /// </summary>
        private bool _ignoreSelectionChanges;
        /// <summary>
        /// Set while updateDetails runs so that the size and location handlers, fired by its own
        /// height changes, do not call it again.
        /// </summary>
        private bool _ignoreSize;
        /// <summary>
        /// Last applied filter, trimmed and lowercased; the timer tick returns early when the text
        /// has not changed.
        /// </summary>
        private string _previousFilter;
        /// <summary>
        /// Provider currently bound to the grid; doBuildCss and
        /// updateValueChangedToLayoutInlineEditing read its category and items.
        /// </summary>
        private LayoutConfigurationCategoryDesignerGridProvider _selectedObject;
        private bool _wasInitialized;
        /// <summary>
        /// Category requested while the list was still empty; doFillCategoriesList selects it on
        /// the next fill that does not preserve the selection.
        /// </summary>
        private string _postPoneCategoryToSelect;
        /// <summary>
        /// Last element description received from the preview; every notification echoes it back as
        /// layoutElement, and doBuildCss uses it to expand values.
        /// </summary>
        private JObject _currentJsonFromChromium;
        /// <summary>
        /// Re-entrancy guard, because changing the filter text and running the tick can lead back
        /// into this method.
        /// </summary>
        private bool _insideNotifyChangeLayoutUI;
        /// <summary>
        /// Counts calls to NotifyChangeLayoutUI so that the controls are enabled only on the first
        /// call.
        /// </summary>
        private int _callCount;

        private MyListBoxControl categoriesListView;
        private MyBorderColorPropertyGridControl categoryContentPropertyGridControl;
        private Panel borderColorPanel;
        private Panel clippingPanel;
        private MyButtonEdit filterTextBox;
        private Timer filterTimer;
        private IContainer components = null;

        #region Constructors

        public FullEditor()
        {
            InitializeComponent();

            // Skin colors, the timer interval and the layout gap are set up only at run time, not
            // in the designer.
            if (!DesignModeHelper.IsDesignMode)
            {
                categoryContentPropertyGridControl.AutoScaleMode = AutoScaleMode.None;

                MyPropertyGridColorApplier.Apply(categoryContentPropertyGridControl);

                borderColorPanel.BackColor = ProducerSkinManager
                    .Instance
                    .CurrentSkin
                    .DialogElementAppearanceInfos
                    .FormElementThinBorderColor;

                borderColorPanel.Width = categoriesListView.Width;

                // The filter applies after at least 900 ms without typing, or after the system
                // mouse hover time if that is longer.
                filterTimer.Interval = Math.Max(SystemInformation.MouseHoverTime, 900);

                // Return is taken as an input key by the filter box and then marked handled, so it
                // is not processed further.
                filterTextBox.PreviewKeyDown += (_, e) => { e.IsInputKey = (e.KeyCode == Keys.Return); };
                filterTextBox.KeyDown += (_, e) => { e.Handled = (e.KeyCode == Keys.Return); };

                // With the designer positions from InitializeComponent, the filter box top is 379
                // and the panel bottom is 156 + 214 = 370, which gives a gap of 9.
                _initialBottomDelta = filterTextBox.Top - borderColorPanel.Bottom;

                disableFirstTimeControls();
            }
        }

        #endregion

        #region Public Methods

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            if (MainHost.Instance.IsExiting)
                return;

            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            // Buttons[0] is the only button added in InitializeComponent, the clear button, and it
            // is shown only while the filter holds non-whitespace text.
            filterTextBox.Properties.Buttons[0].Visible = !string.IsNullOrWhiteSpace(filterTextBox.Text);
        }

        /// <summary>
        /// Selects the first item whose Name or UniqueID matches. If the list is still empty, the
        /// request is stored for doFillCategoriesList. If nothing matches, the first item is
        /// selected instead.
        /// </summary>
        void ILayoutEditor.SelectCategory(string category)
        {
            if (string.IsNullOrWhiteSpace(category))
            {
                return;
            }

            if (!(categoriesListView.Items.Count > 0))
            {
                _postPoneCategoryToSelect = category;

                return;
            }

            _postPoneCategoryToSelect = null;

            foreach (var item in categoriesListView.Items)
            {
                var categoryConfiguration = (LayoutConfigurationCategory)item;

                if (isMatch(categoryConfiguration, category))
                {
                    categoriesListView.SelectedItem = item;

                    return;
                }
            }

            if (categoriesListView.ItemCount > 0)
            {
                categoriesListView.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A null Name or UniqueID is replaced by an empty string before the comparison.
        /// </summary>
        private static bool isMatch(LayoutConfigurationCategory category, string categoryName)
        {
            return (category.Name ?? string.Empty).EqualsNoCase(categoryName) ||
                (category.UniqueID ?? string.Empty).EqualsNoCase(categoryName);
        }

        void ILayoutEditor.NotifyLoaded(bool force)
        {
            // Marks the layout as unmodified, but refills the list only on the first call or when
            // force is set.
            internalInitialize(true, force);
        }

        void ILayoutEditor.Initialize(LayoutEditorInformation information, AllowMarkAsUnmodified allowMarkAsUnmodified,
            bool force)
        {
            this.Information = information;

            // Events stay paused from here until the end of the method, which covers the color
            // seeding and the UI update below.
            if (allowMarkAsUnmodified == AllowMarkAsUnmodified.Yes)
            {
                this.Information.ModificationController.MarkAsUnmodified();
                this.Information.EventsPausingController.PauseEvents();
            }

            // One-time setup, repeated only when force is set: rebuilds the color scheme from the
            // colors used by the layout and variant, plus the project's colors when there is an
            // owning form.
            if (!_wasInitialized || force)
            {
                _wasInitialized = true;

                _colorScheme = new ColorSchemeHolder();
                var usedColors = information.EditingContext.WorkingCopyOfLayout.Value
                    .GetColorSchemeOfAllUsedColors(information.EditingContext.WorkingCopyOfVariant.Value).ToList();
                if (information.GuiInfo.OwningForm != null)
                {
                    usedColors.AddRange(ProjectUsedColors.GetAllColors(information.GuiInfo.OwningForm.WebProject));
                }

                foreach (var color in usedColors)
                {
                    ((ISimpleEditControlOwner)this).AddColorToUsedColors(color, int.MaxValue);
                }

                bindEvents();

                this.PerformUpdateUI(null);
            }

            // Unpauses only in the Yes case, matching the pause above.
            if (allowMarkAsUnmodified == AllowMarkAsUnmodified.Yes)
            {
                this.Information.EventsPausingController.UnpauseEvents();
            }
        }

        void ILayoutEditor.NotifyLayoutChanged(LayoutEditorInformation information)
        {
            this.Information = information;
            _everInternalInitialized = false;
            // force is false, so the refill does not preserve the selection and falls back to the
            // postponed category or the persisted index.
            internalInitialize(true, false);
        }

        void ILayoutEditor.NotifyVariantChanged()
        {
            // Resubscribes to the ValueChanged event of the variant that is now current.
            bindEvents();
        }

        void ILayoutEditor.Refresh()
        {
            // Refreshes the grid synchronously on the control's thread, with events paused around
            // the refresh.
            categoryContentPropertyGridControl.SyncOrAsyncInvoke(AsyncMode.Synchronous, new Action(() =>
            {
                this.Information.EventsPausingController.PauseEvents();
                categoryContentPropertyGridControl.Refresh();
                this.Information.EventsPausingController.UnpauseEvents();
            }));
        }

        void ILayoutEditor.NotifyAfterSwitchTo()
        {
            // Passes false so that switching to this editor does not mark the layout as
            // unmodified.
            internalInitialize(false, false);

            categoryContentPropertyGridControl.SyncOrAsyncInvoke(AsyncMode.Synchronous, new Action(() =>
            {
                this.Information.EventsPausingController.PauseEvents();
                categoryContentPropertyGridControl.Refresh();
                this.Information.EventsPausingController.UnpauseEvents();
            }));
        }

        #endregion

        private void doFillItemToControls(bool preserveSelection)
        {
            // Fills the list without a filter; preserveSelection comes from the force argument of
            // internalInitialize.
            doFillCategoriesList(null, preserveSelection);
        }

        /// <summary>
        /// Rebuilds the list from the working layout's categories for the given filter and then
        /// picks a selection. When preserveSelection is set, it reselects the item with the old
        /// name, or the old index if there was no name, and falls back to 0. Otherwise it uses the
        /// postponed category or the persisted index. For example, with no old name, an old index
        /// of 5 and 3 new items, index 0 is selected.
        /// </summary>
        private void doFillCategoriesList(string filter, bool preserveSelection)
        {
            _ignoreSelectionChanges = true;
            try
            {
                var oldIndex = categoriesListView.SelectedIndex;
                var oldName = (categoriesListView.SelectedItem as LayoutConfigurationCategory)?.Name;

                categoriesListView.Items.Clear();

                IEnumerable<LayoutConfigurationCategory> categories =
                    Information.EditingContext.WorkingCopyOfLayout.Value.Configuration.GetCategories(
                        LayoutElementVisibility.TargetSystemOnly, filter);
                int newIndex = -1;
                foreach (var category in categories)
                {
                    this.addCategoryToList(category);

                    // The newIndex < 0 test keeps the first item with a matching name when several
                    // share it.
                    if (preserveSelection && newIndex < 0 && string.IsNullOrEmpty(oldName) == false &&
                        oldName.EqualsNoCase(category.Name))
                    {
                        newIndex = categoriesListView.Items.Count - 1;
                    }
                }

                if (preserveSelection)
                {
                    if (categoriesListView.Items.Count > 0)
                    {
                        if (string.IsNullOrEmpty(oldName) == false)
                        {
                            // The old name existed but was not found, so newIndex is still -1 and
                            // index 0 is selected.
                            categoriesListView.SelectedIndex = newIndex < categoriesListView.Items.Count && newIndex >= 0
                                ? newIndex
                                : 0;
                        }
                        else
                        {
                            categoriesListView.SelectedIndex = oldIndex < categoriesListView.Items.Count && oldIndex >= 0
                                ? oldIndex
                                : 0;
                        }
                    }
                    else
                    {
                        categoriesListView.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (categoriesListView.Items.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(_postPoneCategoryToSelect))
                        {
                            // The flag is cleared before SelectCategory so that its selection
                            // change reaches the handler, which updates the details and the
                            // preview.
                            _ignoreSelectionChanges = false;
                            ((ILayoutEditor)this).SelectCategory(_postPoneCategoryToSelect);
                        }
                        else
                        {
                            // The restored value defaults to 0, and a value at or beyond the item
                            // count falls back to 0.
                            var index = PersistanceHelper
                                .RestoreValue("DesignerMainForm.LastSelectedCategoryIndex", 0)
                                .ToInt32();
                            if (index >= categoriesListView.Items.Count)
                            {
                                index = 0;
                            }

                            _ignoreSelectionChanges = false;
                            categoriesListView.SelectedIndex = index;
                        }
                    }
                }
            }
            finally
            {
                // Resets the flag even if filling the list throws.
                _ignoreSelectionChanges = false;
            }
        }


        private void internalInitialize(bool allowMarkAsUnmodifiedReal, bool force)
        {
            // Rebinding and the optional unmodified mark run on every call. Filling the list and
            // updating the details run only the first time or when force is set, and they run
            // synchronously on the control's thread.
            bindEvents();

            if (allowMarkAsUnmodifiedReal)
                this.Information.ModificationController.MarkAsUnmodified();

            if (!_everInternalInitialized || force)
            {
                _everInternalInitialized = true;
                this.SyncOrAsyncInvoke(AsyncMode.Synchronous, new Action(() =>
                {
                    doFillItemToControls(force);
                    updateDetails(false);
                }));
            }
        }

        /// <summary>
        /// Sizes the list to its items plus half a row, moves the border panel below it with the
        /// kept gap, and stretches the panel down to the filter box. For example, 4 rows of 21 px
        /// give 84 + 10 = 94, since the half row uses integer division. The grid is then bound to a
        /// provider for the selected category.
        /// </summary>
        private void updateDetails(bool filterChanged)
        {
            _ignoreSize = true;
            try
            {
                var filter = filterTextBox.Text.Trim();

                if (filterChanged)
                {
                    // A filter change refills the list while keeping the current selection where
                    // possible.
                    this.doFillCategoriesList(filter, true);
                }

                if (categoriesListView.Items.Count > 0)
                {
                    int oneItemHeight = getOneItemHeight();
                    categoriesListView.Height = oneItemHeight * categoriesListView.Items.Count + oneItemHeight /2;
                    borderColorPanel.Top = categoriesListView.Bottom + _initialBottomDelta;
                    borderColorPanel.Height = filterTextBox.Top - _initialBottomDelta - borderColorPanel.Top;
                }
                else
                {
                    // With no categories, the panel fills the space from the top down to the gap
                    // above the filter box.
                    borderColorPanel.Top = 0;
                    borderColorPanel.Height = filterTextBox.Top - _initialBottomDelta;
                }

                categoriesListView.Visible = true;

                categoryContentPropertyGridControl.PropertySort = PropertySort.Categorized;

                if (categoriesListView.SelectedIndex >= 0)
                {
                    var selectedItem =
                        (LayoutConfigurationCategory)
                        categoriesListView.SelectedItem;

                    // The provider is built from the variant working copy and the same trimmed
                    // filter text that the list uses.
                    var pp =
                        selectedItem.GetPropertyGridProvider(Information.EditingContext.WorkingCopyOfVariant,
                            LayoutElementVisibility.TargetSystemOnly, filter, true);
                    // The editor reference is placed in the provider's data before the grid
                    // receives the provider.
                    this.connectSelectedObject(pp);
                    _selectedObject = pp;
                    categoryContentPropertyGridControl.SelectedObject = _selectedObject;
                }
                else
                {
                    categoryContentPropertyGridControl.SelectedObject = null;
                }
            }
            finally
            {
                _ignoreSize = false;
            }
        }

        /// <summary>
        /// Measures the first row once and caches the result. If the list is empty or the height is
        /// not positive, it falls back to 21. Any positive value, including the fallback, is reused
        /// afterwards.
        /// </summary>
        private int getOneItemHeight()
        {
            if (_oneItemHeight > 0)
                return _oneItemHeight;

            if (categoriesListView.Items.Count > 0)
            {
                _oneItemHeight = categoriesListView.GetItemRectangle(0).Height;
            }

            if (_oneItemHeight <= 0)
            {
                _oneItemHeight = 21;
            }

            return _oneItemHeight;
        }

        private void connectSelectedObject(BaseLayoutConfigurationDesignerGridProvider pp)
        {
            // Stores this editor under the key "Editor" in the provider's data dictionary.
            pp.Data["Editor"] = this;
        }

        private void userItemDefinitions_ValueChanged(object sender,
            LayoutConfigurationItemValueChangesEventArgs args)
        {
            // Every value change marks the layout as modified and notifies the owning form. The
            // CSS is pushed to the preview directly only when WantNoRender is true.
            bool wantNoRender = args.WantNoRender();

            Information.ModificationController.MarkAsModified(true);
            this.Information.GuiInfo.OwningForm.NotifyValueChanged();

            if (wantNoRender)
            {
                NotifyUiChangedByUser();
            }
        }

        private void addCategoryToList(LayoutConfigurationCategory category)
        {
            categoriesListView.Items.Add(category);
        }

        /// <summary>
        /// Removes the handler before adding it, so repeated calls do not add a second subscription
        /// as long as Remove drops the existing entry.
        /// </summary>
        private void bindEvents()
        {
            if (Information?.EditingContext.WorkingCopyOfVariant?.Value != null)
            {
                Information.EditingContext.WorkingCopyOfVariant.Value.ValueChanged.Remove(userItemDefinitions_ValueChanged);
                Information.EditingContext.WorkingCopyOfVariant.Value.ValueChanged.Add(userItemDefinitions_ValueChanged);
            }
        }

        /// <summary>
        /// Builds the filter "zple:" plus the zpLeEl value, with "#" and the lowercased areaName
        /// appended when present. For example, zpLeEl "abc" and areaName "Header" give
        /// "zple:abc#header". Without zpLeEl the filter is null, which clears the box.
        /// </summary>
        public void NotifyChangeLayoutUI(JObject json)
        {
            if (_insideNotifyChangeLayoutUI)
                return;
            
            // The post-increment makes this true only on the first call, when the count is still
            // 0.
            if (_callCount++ <= 0)
            {
                this.enableFirstTimeControls();
            }

            _currentJsonFromChromium = json;

            _insideNotifyChangeLayoutUI = true;
            try
            {
                // Details are updated before the filter so that they reflect the current
                // selection.
                this.updateDetails(false);

                var zpLeEl = _currentJsonFromChromium?["zpLeEl"]?.ValueLazy<string>();
                var elementFilter = string.IsNullOrEmpty(zpLeEl) ? null : "zple:" + zpLeEl;
                if (!string.IsNullOrEmpty(elementFilter))
                {
                    var area = _currentJsonFromChromium?["areaName"]?.ValueLazy<string>()?.ToLowerInvariant();
                    if (!string.IsNullOrEmpty(area))
                    {
                        elementFilter += "#" + area;
                    }
                }


                if (!filterTextBox.Text.EqualsNoCase(elementFilter))
                {
                    filterTextBox.Text = elementFilter;
                    // Setting Text restarts the debounce timer through EditValueChanged. Calling
                    // the tick directly applies the filter now and stops that timer.
                    this.filterTimer_Tick(null, null);
                }
            }
            finally
            {
                _insideNotifyChangeLayoutUI = false;
            }
        }

        private void disableFirstTimeControls()
        {
        }

        /// <summary>
        /// Enables the owning form's first-time controls and then this editor's list, grid and
        /// filter box.
        /// </summary>
        private void enableFirstTimeControls()
        {
            Information.GuiInfo.OwningForm.EnableFirstTimeControls();

            categoriesListView.Enabled = true;
            categoryContentPropertyGridControl.Enabled = true;
            filterTextBox.Enabled = true;
        }

        private void NotifyUiCategoryChangedByUser(LayoutConfigurationCategory category)
        {
            updateCategoryChangedToLayoutInlineEditing(category);
        }

        private void NotifyUiChangedByUser()
        {
            updateValueChangedToLayoutInlineEditing();
        }

        private void updateFilterChangedToLayoutInlineEditing(string filter)
        {
            // Sends the current element together with the filter that was just applied.
            Information.PreviewController.NotifyInlineEditingScript(
                "layoutUIFilterChanged",
                JsonConvert.SerializeObject(new
                {
                    layoutElement = _currentJsonFromChromium,
                    filter
                }));
        }

        private void updateCategoryChangedToLayoutInlineEditing(LayoutConfigurationCategory category)
        {
            // Sends the category's highlight selector, or an empty string when no category is
            // selected.
            Information.PreviewController.NotifyInlineEditingScript(
                "layoutUIValueSelected",
                JsonConvert.SerializeObject(new
                {
                    layoutElement = _currentJsonFromChromium,
                    category = category?.LayoutEditorHighlightSelector ?? string.Empty
                }));
        }

        private void updateValueChangedToLayoutInlineEditing()
        {
            // Sends the CSS built from the selected category's preview rules, together with the
            // category's name.
            var css = doBuildCss();

            Information.PreviewController.NotifyInlineEditingScript(
                "layoutUIValueChanged",
                JsonConvert.SerializeObject(new
                {
                    layoutElement = _currentJsonFromChromium,
                    css,
                    category = _selectedObject.Category.Name
                }));
        }

        /// <summary>
        /// Collects the preview rules of every item in the selected provider and groups them by
        /// selector. Each rule is expanded, and duplicates within a selector are dropped. Entries
        /// with no selector or no non-empty rule are removed, and then the selectors themselves are
        /// expanded. For example, two rules "color:x" under ".a" produce one entry ".a" with a
        /// single rule.
        /// </summary>
        private object doBuildCss()
        {
            var previewRules = _selectedObject?.Items?.SelectMany(item => item.PreviewRules)?.ToList();
            var current = _currentJsonFromChromium?.ToObject<Dictionary<string, object>>();

            var expander = new InlineLayoutEditingJsonValueExpander(current);
            
            var result = new List<CssInfo>();
            previewRules?.ForEach(pr =>
            {
                // Grouping compares unexpanded selectors, so two raw selectors that expand to the
                // same text stay separate entries.
                var info = result.FirstOrDefault(r => r.CssSelector.EqualsNoCase(pr.CssSelector));
                if (info == null)
                {
                    info = new CssInfo { CssSelector = pr.CssSelector };
                    result.Add(info);
                }

                var expandedRule = expandCssRule(pr.CssRule, expander);
                // The rule array is copied into a new list and written back after each rule is
                // added.
                var list = (info.CssRules == null ? new List<string>() : info.CssRules.ToList());
                if (list.None(rule => rule.EqualsNoCase(expandedRule)))
                {
                    list.Add(expandedRule);
                }

                info.CssRules = list.ToArray();
            });

            // Removal happens before selector expansion, so it checks the raw selector text.
            result.RemoveAll(r => string.IsNullOrEmpty(r.CssSelector) || r.CssRules == null ||
                                  r.CssRules.None() || r.CssRules.All(string.IsNullOrEmpty));
            
            result.ForEach(r => r.CssSelector = expandCssRule(r.CssSelector, expander));

            return result.ToArray();
        }

        /// <summary>
        /// Val macros are expanded through the read controller first, and then the result goes
        /// through the JSON value expander built from the current element.
        /// </summary>
        private string expandCssRule(string rule, InlineLayoutEditingJsonValueExpander expander)
        {
            if (LayoutValExpansionHelper.DoesContainValMacros(rule))
            {
                rule = LayoutValExpansionHelper.ExandValMacros(Information.ReadController, rule);
            }

            return expander.Replace(rule);
        }

        private void categoriesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes made while the list is being rebuilt are ignored; the rebuild
            // handles the details itself.
            if (_ignoreSelectionChanges)
                return;

            base.PerformUpdateUI(null);

            this.updateDetails(false);

            var item = (LayoutConfigurationCategory)categoriesListView.SelectedItem;
            NotifyUiCategoryChangedByUser(item);
        }

        private void filterTextBox_EditValueChanged(object sender, EventArgs e)
        {
            // Restarting the timer on each edit means the tick fires only once typing pauses.
            filterTimer.Stop();
            filterTimer.Start();
        }

        private void filterTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer makes each pause produce a single tick.
            filterTimer.Stop();

            var filter = filterTextBox.Text.Trim().ToLowerInvariant();
            if (_previousFilter == filter)
                return;

            // The filter is recorded before the ignore check, so a change that arrives during a
            // rebuild counts as applied and is not retried.
            _previousFilter = filter;

            if (_ignoreSelectionChanges)
                return;

            SuspendLayout();

            // Layout is suspended while the list and panel are resized, then resumed with a layout
            // pass.
            updateDetails(true);

            base.PerformUpdateUI(null);

            // The preview receives the lowercased filter, while updateDetails reads the trimmed
            // text as typed.
            updateFilterChangedToLayoutInlineEditing(filter);


            ResumeLayout(true);
        }

        private void FullEditor_SizeChanged(object sender, EventArgs e)
        {
            if (!_ignoreSize)
            {
                // Recomputes the list height and panel bounds unless updateDetails itself caused
                // the resize.
                updateDetails(false);
            }
        }

        private void FullEditor_Load(object sender, EventArgs e)
        {
            // The border panel width is matched to the list now and again when the containing form
            // is shown.
            borderColorPanel.Width = categoriesListView.Width;
            borderColorPanel.Refresh();
            
            var f = FindForm();
            if (f != null)
            {
                f.Shown += (a, b) =>
                {
                    borderColorPanel.Width = categoriesListView.Width;
                    borderColorPanel.Refresh();
                };
            }
            
            PerformUpdateUI(null);
        }

        private void categoriesListView_SizeChanged(object sender, EventArgs e)
        {
            borderColorPanel.Width = categoriesListView.Width;
            borderColorPanel.Refresh();
        }

        void ISimpleEditControlOwner.EnsureEditableVariantWorkingCopyAndSelected()
        {
            // Builds a state machine controller from the editor information and asks it to ensure
            // an editable variant working copy is selected.
            var stateMachineControllerHelper = new StateMachineControllerHelper();
            var c = stateMachineControllerHelper.Initialize(Information);
            c.HandleEnsureEditableVariantWorkingCopyAndSelected();
        }


        /// <summary>
        /// Replaced by a new holder during the one-time setup in Initialize; GetUsedColors returns
        /// it.
        /// </summary>
        ColorSchemeHolder _colorScheme = new ColorSchemeHolder();

        IColorScheme ISimpleEditControlOwner.GetUsedColors()
        {
            return _colorScheme;
        }

        void ISimpleEditControlOwner.AddColorToUsedColors(Color color, int maxColors)
        {
            ((IColorScheme)_colorScheme).AddColor(color, maxColors);
        }

        ModificationController ISimpleEditControlOwner.ModificationController =>
            this.Information.ModificationController;

        LayoutConfiguration ISimpleEditControlOwner.LayoutConfiguration =>
            this.Information.EditingContext.WorkingCopyOfLayout.Value.Configuration;

        Ref<LayoutVariant> ISimpleEditControlOwner.Variant => this.Information.EditingContext.WorkingCopyOfVariant;

        /// <summary>
        /// Null when there is no owning form.
        /// </summary>
        WebProject ISimpleEditControlOwner.WebProject => this.Information.GuiInfo.OwningForm?.WebProject;

        /// <summary>
        /// Set by Initialize and NotifyLayoutChanged. Most members use it without a null check, so
        /// one of those two must run first.
        /// </summary>
        LayoutEditorInformation Information { get; set; }

        WebProject IAnotherLayoutEditor.Project => this.Information.WebProject;


        IPersistentPairStorage IAnotherLayoutEditor.WebFontUsageStorage => this.Information.WebFontUsageStorage;

        private void filterTextBox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The clear button empties the filter and applies it at once instead of waiting for
            // the timer.
            filterTextBox.Text = null;
            this.filterTimer_Tick(null, null);

            PerformUpdateUI(null);
        }

        private void filterTextBox_LocationChanged(object sender, EventArgs e)
        {
            // The filter box is docked to the bottom and moves when the editor resizes, so the
            // panel height above it is recomputed.
            if (!_ignoreSize)
            {
                updateDetails(false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the list is docked to the top and the filter box to the bottom. Between
        /// them, the anchored border panel has a padding of 1 and holds a clipping panel. The grid
        /// sits in the clipping panel at -1, -1 and is 2 px larger than it. The panel's design-time
        /// back color is replaced at run time by the skin's thin border color.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var clearButtonAppearance = new DevExpress.Utils.SerializableAppearanceObject();
            this.categoriesListView = new MyListBoxControl();
            this.borderColorPanel = new Panel();
            this.clippingPanel = new Panel();
            this.categoryContentPropertyGridControl = new MyBorderColorPropertyGridControl();
            this.filterTextBox = new MyButtonEdit();
            this.filterTimer = new Timer(this.components);
            ((ISupportInitialize)this.categoriesListView).BeginInit();
            this.borderColorPanel.SuspendLayout();
            this.clippingPanel.SuspendLayout();
            ((ISupportInitialize)this.filterTextBox).BeginInit();
            ((ISupportInitialize)this.filterTextBox.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // categoriesListView
            // 
            this.categoriesListView.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.categoriesListView.Appearance.Options.UseFont = true;
            this.categoriesListView.Dock = DockStyle.Top;
            this.categoriesListView.Location = new Point(0, 0);
            this.categoriesListView.Margin = new Padding(0);
            this.categoriesListView.Name = "categoriesListView";
            this.categoriesListView.Size = new Size(181, 140);
            this.categoriesListView.TabIndex = 0;
            this.categoriesListView.WantDisabledBorder = false;
            this.categoriesListView.SelectedIndexChanged += new EventHandler(this.categoriesListView_SelectedIndexChanged);
            this.categoriesListView.SizeChanged += new EventHandler(this.categoriesListView_SizeChanged);
            // 
            // borderColorPanel
            // 
            this.borderColorPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.borderColorPanel.BackColor = Color.GreenYellow;
            this.borderColorPanel.Controls.Add(this.clippingPanel);
            this.borderColorPanel.Location = new Point(0, 156);
            this.borderColorPanel.Margin = new Padding(0, 16, 0, 0);
            this.borderColorPanel.Name = "borderColorPanel";
            this.borderColorPanel.Padding = new Padding(1);
            this.borderColorPanel.Size = new Size(181, 214);
            this.borderColorPanel.TabIndex = 1;
            // 
            // clippingPanel
            // 
            this.clippingPanel.Controls.Add(this.categoryContentPropertyGridControl);
            this.clippingPanel.Dock = DockStyle.Fill;
            this.clippingPanel.Location = new Point(1, 1);
            this.clippingPanel.Margin = new Padding(0);
            this.clippingPanel.Name = "clippingPanel";
            this.clippingPanel.Size = new Size(179, 212);
            this.clippingPanel.TabIndex = 0;
            // 
            // categoryContentPropertyGridControl
            // 
            this.categoryContentPropertyGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.categoryContentPropertyGridControl.HelpVisible = false;
            this.categoryContentPropertyGridControl.Location = new Point(-1, -1);
            this.categoryContentPropertyGridControl.Margin = new Padding(0);
            this.categoryContentPropertyGridControl.Name = "categoryContentPropertyGridControl";
            this.categoryContentPropertyGridControl.PropertySort = PropertySort.Categorized;
            this.categoryContentPropertyGridControl.Size = new Size(181, 214);
            this.categoryContentPropertyGridControl.TabIndex = 0;
            this.categoryContentPropertyGridControl.ToolbarVisible = false;
            // 
            // filterTextBox
            // 
            this.filterTextBox.CueText = "Filter";
            this.filterTextBox.Dock = DockStyle.Bottom;
            this.filterTextBox.Location = new Point(0, 379);
            this.filterTextBox.Margin = new Padding(0, 9, 0, 0);
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.filterTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.filterTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.filterTextBox.Properties.Appearance.Options.UseFont = true;
            this.filterTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.filterTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.filterTextBox.Properties.AutoHeight = false;
            clearButtonAppearance.ForeColor = Color.FromArgb(54, 59, 67);
            clearButtonAppearance.Options.UseForeColor = true;
            clearButtonAppearance.Options.UseTextOptions = true;
            this.filterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false,
                    DevExpress.XtraEditors.ImageLocation.MiddleCenter, null,
                    new DevExpress.Utils.KeyShortcut(Keys.None), clearButtonAppearance, "Löschen", null, null, true)
            });
            this.filterTextBox.Properties.NullValuePrompt = null;
            this.filterTextBox.Size = new Size(181, 30);
            this.filterTextBox.TabIndex = 2;
            this.filterTextBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.filterTextBox_ButtonClick);
            this.filterTextBox.EditValueChanged += new EventHandler(this.filterTextBox_EditValueChanged);
            this.filterTextBox.LocationChanged += new EventHandler(this.filterTextBox_LocationChanged);
            // 
            // filterTimer
            // 
            this.filterTimer.Tick += new EventHandler(this.filterTimer_Tick);
            // 
            // FullEditor
            // 
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.categoriesListView);
            this.Controls.Add(this.filterTextBox);
            this.Controls.Add(this.borderColorPanel);
            this.Margin = new Padding(0);
            this.Name = "FullEditor";
            this.Size = new Size(181, 409);
            this.Load += new EventHandler(this.FullEditor_Load);
            this.SizeChanged += new EventHandler(this.FullEditor_SizeChanged);
            ((ISupportInitialize)this.categoriesListView).EndInit();
            this.borderColorPanel.ResumeLayout(false);
            this.clippingPanel.ResumeLayout(false);
            ((ISupportInitialize)this.filterTextBox.Properties).EndInit();
            ((ISupportInitialize)this.filterTextBox).EndInit();
            this.ResumeLayout(false);
        }
    }
}
