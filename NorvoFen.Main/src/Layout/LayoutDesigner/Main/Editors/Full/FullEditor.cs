/*
 * A layout configuration editor control with a category list on top, a property grid inside a
 * bordered panel below it, and a filter box at the bottom. The host drives it through
 * ILayoutEditor: Initialize stores the editing information and seeds the used colors.
 * NotifyLoaded, NotifyLayoutChanged and NotifyAfterSwitchTo go through internalInitialize, which
 * binds the variant's ValueChanged event and fills the list once. List selection, the debounced
 * filter and size changes all end in updateDetails, which sizes the list, places the panel and
 * hands a grid provider to the grid. Two flags stop re-entrant handling while the list is refilled
 * or controls are moved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ColorSelection;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors;
using NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Helper;
using NorvoFen.Main.Layout.LayoutDesigner.Main.StateMachine;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full {
	public partial class FullEditor : DevExpressXtraUserControlBase, ILayoutEditor, ISimpleEditControlOwner {
		/// <summary>
		/// Cached row height of the category list; zero means it has not been measured yet.
		/// </summary>
		private int _oneItemHeight;
		/// <summary>
		/// Designer gap between the bordered panel and the filter box; it stays zero in design mode
		/// because the constructor only sets it at runtime.
		/// </summary>
		private readonly int _initialBottomDelta;
		/// <summary>
		/// Gates the one-time fill in internalInitialize; NotifyLayoutChanged clears it to force a
		/// rebuild.
		/// </summary>
		private bool _everInternalInitialized;
		/// <summary>
		/// While set, the list's selection handler does nothing, so clearing and refilling the list
		/// does not rebuild the grid for each step.
		/// </summary>
		private bool _ignoreSelectionChanges;
		/// <summary>
		/// While set, the size and location handlers skip updateDetails, because updateDetails
		/// itself moves and resizes controls.
		/// </summary>
		private bool _ignoreSize;
		/// <summary>
		/// Last applied filter, trimmed and lower-cased; the timer handler compares against it.
		/// </summary>
		private string _previousFilter;
		/// <summary>
		/// The grid provider currently shown, stored when the editor is switched away from with
		/// wantStore set.
		/// </summary>
		private LayoutConfigurationCategoryDesignerGridProvider _selectedObject;
		/// <summary>
		/// Guards the one-time color and event setup in Initialize.
		/// </summary>
		private bool _wasInitialized;
		/// <summary>
		/// Consumed by doFillItemToControls; SelectCategory clears it whenever it runs against a
		/// filled list.
		/// </summary>
		private string _postPoneCategoryToSelect; // nur required because at startup categories is not filled when picked

		public FullEditor() {
			_colorScheme = new ColorSchemeHolder();
			InitializeComponent();
			if (!DesignMode) {
				categoryContentPropertyGridControl.AutoScaleMode = AutoScaleMode.None;
				categoryContentPropertyGridControl.LineColor = SkinHelper.DialogBackgroundColor;
				borderColorPanel.BackColor = SkinHelper.FormElementThinBorderColor;
				borderColorPanel.Width = categoriesListView.Width;
				// Debounce delay for the filter: the system hover time, but never less than 900
				// ms.
				filterTimer.Interval = Math.Max(SystemInformation.MouseHoverTime, 900);
				// Keys.Return and Keys.Enter share one value, so both tests match the same key;
				// marking it as input and then handling it keeps the press inside the filter box.
				filterTextBox.PreviewKeyDown += delegate(object sender, PreviewKeyDownEventArgs e) { e.IsInputKey = e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter; };
				filterTextBox.KeyDown += delegate(object sender, KeyEventArgs e) { e.Handled = e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter; };
				// Captured here so that later layout passes keep this gap constant.
				_initialBottomDelta = filterTextBox.Top - borderColorPanel.Bottom;
			}
		}

		#region Implement abstracts

		private ColorSchemeHolder _colorScheme;

		public override void DoUpdateUI(UpdateUIInformation information) {
			if (!DesignMode) {
				if (!AppHost.MainHost.Instance.IsExiting) {
					// Skips work in design mode, while the application exits, or when the
					// controller declines; the clear button shows only while the filter holds
					// non-blank text.
					if (UuiController.ShouldProcess(information)) {
						base.DoUpdateUI(information);
						filterTextBox.Properties.Buttons[0].Visible = !string.IsNullOrWhiteSpace(filterTextBox.Text);
					}
				}
			}
		}

		#endregion Implement abstracts

		#region Implement interfaces

		void ILayoutEditor.SelectCategory(string category) {
			if (!string.IsNullOrWhiteSpace(category)) {
				// Until the list is filled, the name is kept and applied by the next fill.
				// Matching uses name or unique ID, ignoring case; with no match the first item is
				// selected.
				if (categoriesListView.Items.Count > 0) {
					_postPoneCategoryToSelect = null;
					foreach (var item in categoriesListView.Items) {
						var cat = (LayoutConfigurationCategory)item;
						if (isMatch(cat, category)) {
							categoriesListView.SelectedItem = item;
							return;
						}
					}
					if (categoriesListView.ItemCount > 0) {
						categoriesListView.SelectedIndex = 0;
					}
				} else {
					_postPoneCategoryToSelect = category;
				}
			}
		}

		void ILayoutEditor.NotifyLoaded() {
			internalInitialize(true);
		}

		void ILayoutEditor.Initialize(LayoutEditorInformation information, AllowMarkAsUnmodified allowMarkAsUnmodified) {
			Information = information;
			if (allowMarkAsUnmodified == AllowMarkAsUnmodified.Yes) {
				Information.ModificationController.MarkAsUnmodified();
				Information.EventsPausingController.PauseEvents();
			}
			// Runs once per control; a later Initialize only swaps the information and handles the
			// pause.
			if (!_wasInitialized) {
				_wasInitialized = true;
				_colorScheme = new ColorSchemeHolder();
				var usedColorsInLayout = Information.EditingContext.WorkingCopyOfLayout.Value.GetColorSchemeOfAllUsedColors(Information.EditingContext.WorkingCopyOfVariant.Value).ToList();
				if (Information.GuiInfo.OwningForm != null) {
					usedColorsInLayout.AddRange(ProjectUsedColors.GetAllColors(Information.GuiInfo.OwningForm.WebProject));
				}
				// Colors from the layout, the variant and, if an owning form exists, the project
				// are added with no practical cap, so none is evicted.
				foreach (var color in usedColorsInLayout) {
					((ISimpleEditControlOwner)this).AddColorToUsedColors(color, int.MaxValue);
				}
				bindEvents();
				PerformUpdateUI();
			}
			// Resumes events only when they were paused above.
			if (allowMarkAsUnmodified == AllowMarkAsUnmodified.Yes) {
				Information.EventsPausingController.UnpauseEvents();
			}
		}

		void ILayoutEditor.NotifyLayoutChanged(LayoutEditorInformation information) {
			Information = information;

			// A new layout always rebuilds the category list, even after an earlier fill.
			_everInternalInitialized = false;
			internalInitialize(true);
		}

		void ILayoutEditor.NotifyVariantChanged() {
			// Re-subscribes to the new variant's ValueChanged event.
			bindEvents();
		}

		void ILayoutEditor.Refresh() {
			// when list box loses its selection when it is switched to another editor, and because the property behing this list
			// is the first one that is shown, this editor would always refresh all the properties when it is switched to
			// AS A HACK we will now give the ability to update the current property grid

			FormHelper.SyncOrAsyncInvoke(categoryContentPropertyGridControl, AsyncMode.InBackground, delegate {
				// This is a trick that because it is the only way to force the
				// properties to re-read their underlying value.
				// It doesn't mark the layout as modified.
				Information.EventsPausingController.PauseEvents();
				categoryContentPropertyGridControl.Refresh();
				Information.EventsPausingController.UnpauseEvents();
			});
		}

		/// <summary>
		/// The provider is stored only when asked and only if a category has been shown; the
		/// selected index is saved in either case.
		/// </summary>
		void ILayoutEditor.NotifyBeforeSwitchAwayFrom(bool wantStore) {
			if (wantStore) {
				_selectedObject?.Store();
			}
			persist();
		}

		void ILayoutEditor.NotifyAfterSwitchTo() {
			// Unlike NotifyLoaded, this does not mark the layout unmodified; the grid is then
			// refreshed in the background with events paused.
			internalInitialize(false);
			FormHelper.SyncOrAsyncInvoke(categoryContentPropertyGridControl, AsyncMode.InBackground, delegate {
				// This is a trick that because it is the only way to force the
				// properties to re-read their underlying value.
				// It doesn't mark the layout as modified.
				Information.EventsPausingController.PauseEvents();
				categoryContentPropertyGridControl.Refresh();
				Information.EventsPausingController.UnpauseEvents();
			});
		}
		#endregion Implement interfaces

		#region Implement ISimpleEditControlOwner

		IColorScheme ISimpleEditControlOwner.GetUsedColors() {
			return _colorScheme;
		}

		void ISimpleEditControlOwner.EnsureEditableVariantWorkingCopyAndSelected() {
			new StateMachineControllerHelper().Initialize(Information).HandleEnsureEditableVariantWorkingCopyAndSelected();
		}

		void ISimpleEditControlOwner.AddColorToUsedColors(Color color, int maxColors) {
			// Duplicates are skipped by exact Color equality. When the list is full, its last
			// entry is removed before the new color is appended: with maxColors 3 and [A,B,C],
			// adding D gives [A,B,D].
			bool exists = _colorScheme.UsedColors.Any(usedColor => usedColor == color);
			if (!exists) {
				if (_colorScheme.UsedColors.Count >= maxColors) {
					_colorScheme.UsedColors.RemoveAt(_colorScheme.UsedColors.Count - 1);
				}
				_colorScheme.UsedColors.Add(color);
			}
		}

		LayoutConfiguration ISimpleEditControlOwner.LayoutConfiguration {
			get { return Information.EditingContext.WorkingCopyOfLayout.Value.Configuration; }
		}

		#endregion Implement ISimpleEditControlOwner

		#region Helpers

		private void doFillItemToControls() {
			// Selection handling is off while the list is cleared and refilled with the editable
			// categories.
			_ignoreSelectionChanges = true;
			try {
				categoriesListView.Items.Clear();
				var categories = Information.EditingContext.WorkingCopyOfLayout.Value.Configuration.GetCategories(LayoutElementVisibility.Editable);
				foreach (var category in categories) {
					addCategoryToList(category);
				}
				if (categoriesListView.Items.Count > 0) {
					// The flag is cleared just before the selection, so the normal handler loads
					// the grid; the postponed name wins over the stored index.
					if (!string.IsNullOrEmpty(_postPoneCategoryToSelect)) {
						_ignoreSelectionChanges = false;
						((ILayoutEditor)this).SelectCategory(_postPoneCategoryToSelect);
					} else {
						int prev = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("DesignerMainForm.LastSelectedCategoryIndex", 0));
						// The stored index may come from a layout with more categories: a saved 7
						// with 5 items becomes 0.
						if (prev >= categoriesListView.Items.Count) {
							prev = 0;
						}
						_ignoreSelectionChanges = false;
						categoriesListView.SelectedIndex = prev;
					}
				}
			} finally {
				_ignoreSelectionChanges = false;
			}
		}

		private static bool isMatch(LayoutConfigurationCategory category, string categoryName) {
			// Null names or IDs compare as empty strings.
			return (category.Name ?? string.Empty).EqualsNoCase(categoryName) || (category.UniqueID ?? string.Empty).EqualsNoCase(categoryName);
		}

		private void internalInitialize(bool allowMarkAsUnmodifiedReal) {
			// Binding runs on every call; the unsubscribe inside bindEvents keeps repeated calls
			// from adding handlers.
			bindEvents();
			if (allowMarkAsUnmodifiedReal) {
				Information.ModificationController.MarkAsUnmodified();
			}
			if (!_everInternalInitialized) {
				_everInternalInitialized = true;
				// Filling runs before updateDetails so that a selection exists when the grid
				// provider is chosen.
				FormHelper.SyncOrAsyncInvoke(this, AsyncMode.InBackground, delegate {
					doFillItemToControls();
					updateDetails();
				});
			}
		}

		private void updateDetails() {
			// Each branch below changes heights or positions, which raises the size and location
			// events; the flag keeps those from calling back in.
			_ignoreSize = true;
			try {
				var filter = filterTextBox.Text.Trim();
				if (filter.Length <= 0) {
					// without filter
					if (categoriesListView.Items.Count > 0) {
						int oneItemHeight = getOneItemHeight();
						// The list holds every row plus half a row of slack: with a row height of
						// 21 and 6 items, 6*21 + 10 = 136 pixels.
						int pixelToAdd = oneItemHeight * (categoriesListView.Items.Count) + oneItemHeight / 2;
						categoriesListView.Height = pixelToAdd;
						borderColorPanel.Top = categoriesListView.Bottom + _initialBottomDelta;
						// The panel fills the space down to the filter box, keeping the designer
						// gap at both ends.
						borderColorPanel.Height = filterTextBox.Top - _initialBottomDelta - borderColorPanel.Top;
					} else {
						// With no categories, the panel starts at the top and fills down to the
						// filter box.
						borderColorPanel.Top = 0;
						borderColorPanel.Height = filterTextBox.Top - _initialBottomDelta;
					}

					categoriesListView.Visible = true;
					categoryContentPropertyGridControl.PropertySort = PropertySort.Categorized;
					if (categoriesListView.SelectedIndex >= 0) {
						var category = (LayoutConfigurationCategory)categoriesListView.SelectedItem;
						// Without a filter the provider is built from the selected category, using
						// the trimmed filter text, which is empty here.
						var pp = category.GetPropertyGridProvider(Information.EditingContext.WorkingCopyOfVariant, LayoutElementVisibility.Editable, filter, true);
						connectSelectedObject(pp);
						_selectedObject = pp;
						categoryContentPropertyGridControl.SelectedObject = _selectedObject;
					} else {
						// no category selected
						categoryContentPropertyGridControl.SelectedObject = null;
					}
				} else {
					// with filter
					borderColorPanel.Top = 0;
					borderColorPanel.Height = filterTextBox.Top - _initialBottomDelta;

					// While filtering, the list is hidden, the grid is sorted alphabetically, and
					// the first category's provider is built with the filter text.
					categoriesListView.Visible = false;
					categoryContentPropertyGridControl.PropertySort = PropertySort.Alphabetical;

					// at least one category must be there
					if (categoriesListView.Items.Count > 0) {
						var category = (LayoutConfigurationCategory)categoriesListView.Items[0];

						var pp = category.GetPropertyGridProvider(Information.EditingContext.WorkingCopyOfVariant, LayoutElementVisibility.Editable, filter, true);
						connectSelectedObject(pp);
						_selectedObject = pp;
						categoryContentPropertyGridControl.SelectedObject = _selectedObject;
					} else {
						// no category available
						categoryContentPropertyGridControl.SelectedObject = null;
					}
				}
			} finally {
				_ignoreSize = false;
			}
		}

		private int getOneItemHeight() {
			// The height is measured from the first item only once; 21 is the fallback when no
			// item exists or the measured height is not positive.
			if (_oneItemHeight <= 0) {
				if (categoriesListView.Items.Count > 0) {
					var rect = categoriesListView.GetItemRectangle(0);
					_oneItemHeight = rect.Height;
				}
				if (_oneItemHeight <= 0) {
					_oneItemHeight = 21;
				}
				return _oneItemHeight;
			}
			return _oneItemHeight;
		}

		private void connectSelectedObject(LayoutConfigurationCategoryDesignerGridProvider pp) {
			// Stores this editor in the provider's data under the "Editor" key.
			pp.Data["Editor"] = this;
		}

		private void userItemDefinitions_ValueChanged(object sender, EventArgs args) {
			// Every value change on the variant marks the layout modified and tells the owning
			// form.
			Information.ModificationController.MarkAsModified();
			Information.GuiInfo.OwningForm.NotifyValueChanged();
		}

		private void addCategoryToList(LayoutConfigurationCategory category) {
			categoriesListView.Items.Add(category);
		}

		private void bindEvents() {
			if (Information?.EditingContext.WorkingCopyOfVariant?.Value != null) {
				// Removing before adding leaves exactly one subscription however often this runs.
				Information.EditingContext.WorkingCopyOfVariant.Value.ValueChanged -= userItemDefinitions_ValueChanged;
				Information.EditingContext.WorkingCopyOfVariant.Value.ValueChanged += userItemDefinitions_ValueChanged;
			}
		}

		private void persist() {
			// A missing selection is saved as 0.
			object toStore = categoriesListView.SelectedIndex >= 0 ? (object)categoriesListView.SelectedIndex : 0;
			PersistanceHelper.SaveValue("DesignerMainForm.LastSelectedCategoryIndex", toStore);
		}

		#endregion Helpers

		#region Properties

		public Ref<LayoutVariant> Variant {
			get { return Information.EditingContext.WorkingCopyOfVariant; }
		}

		WebProject ISimpleEditControlOwner.WebProject {
			get { return Information.GuiInfo.OwningForm?.WebProject; }
		}

		ModificationController ISimpleEditControlOwner.ModificationController {
			get { return Information.ModificationController; }
		}

		internal LayoutEditorInformation Information {
			get; private set;
		}

		#endregion Properties

		#region Event handlers

		private void categoriesListView_SelectedIndexChanged(object sender, System.EventArgs e) {
			// The grid is rebuilt only for selections made outside a refill.
			if (!_ignoreSelectionChanges) {
				PerformUpdateUI();
				updateDetails();
			}
		}

		private void filterTextBox_EditValueChanged(object sender, System.EventArgs e) {
			// Restarting on every edit debounces typing, so filtering waits until input pauses.
			filterTimer.Stop();
			filterTimer.Start();
		}

		private void filterTimer_Tick(object sender, System.EventArgs e) {
			filterTimer.Stop();
			string filter = filterTextBox.Text.Trim().ToLowerInvariant();
			// Text that differs only in case or surrounding spaces is not applied again. The
			// stored value is updated before the ignore check, so a change skipped during a refill
			// is not retried.
			if (_previousFilter != filter) {
				_previousFilter = filter;
				if (!_ignoreSelectionChanges) {
					// Layout is suspended so the list hide and grid swap are laid out in one pass.
					SuspendLayout();
					updateDetails();
					PerformUpdateUI();
					ResumeLayout(true);
				}
			}
		}

		private void FullEditor_SizeChanged(object sender, System.EventArgs e) {
			// Resizing recomputes the list height and panel placement unless updateDetails caused
			// the resize itself.
			if (!_ignoreSize) {
				updateDetails();
			}
		}

		private void FullEditor_Load(object sender, System.EventArgs e) {
			// The panel is matched to the list width on load and again once the form is shown.
			borderColorPanel.Width = categoriesListView.Width;
			borderColorPanel.Refresh();

			// when the form is fully shown the width has changed
			var form = FindForm();
			if (form != null) {
				form.Shown += delegate {
					borderColorPanel.Width = categoriesListView.Width;
					borderColorPanel.Refresh();
				};
			}
			PerformUpdateUI();
		}

		private void categoriesListView_SizeChanged(object sender, System.EventArgs e) {
			// Keeps the bordered panel as wide as the list.
			borderColorPanel.Width = categoriesListView.Width;
			borderColorPanel.Refresh();
		}

		private void filterTextBox_ButtonClick(object sender, ButtonPressedEventArgs e) {
			filterTextBox.Text = null;
			// Clearing the text and calling the tick handler directly applies the empty filter
			// without waiting for the timer.
			filterTimer_Tick(null, null);
			PerformUpdateUI();
		}

		#endregion Event handlers

		private void filterTextBox_LocationChanged(object sender, System.EventArgs e) {
			// The filter box moves when the control is resized, so the panel height is recomputed
			// unless updateDetails moved it.
			if (!_ignoreSize) {
				updateDetails();
			}
		}
	}
}
