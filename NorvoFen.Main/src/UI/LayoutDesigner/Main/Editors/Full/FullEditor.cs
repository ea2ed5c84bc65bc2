/*
 * Shows a layout's configuration as a list of categories with a property grid for the chosen
 * category. It serves as one of the designer's editors through ILayoutEditor, and as the owner
 * that simple edit controls ask for colors and configuration. Initialize stores the working copy
 * and seeds the used colors. NotifyLoaded, NotifyAfterSwitchTo and NotifyLayoutChanged all go
 * through internalInitialize, which fills the list and grid once per layout on a deferred UI call.
 * Selection changes, the debounced filter box and resizes all end in updateDetails, which
 * positions the list and border panel and rebuilds the grid provider.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using Zeta.EnterpriseLibrary.Windows.Common;
using SolsaRel.Skinning;
using SolsaRel.General.Base;
using TellaRa.Runtime.ColorSchemes;
using NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple.Editors;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.UserItems;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using Zeta.EnterpriseLibrary.Common;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full
{
	public partial class FullEditor : DevExpressXtraUserControlBase, ILayoutEditor, ISimpleEditControlOwner
    {
		#region Fields (8) 

		/// <summary>
		/// Replaced by a fresh instance in Initialize; holds the colors offered to color edit
		/// controls, oldest first.
		/// </summary>
		private Main.Editors.Simple.SimpleEditor.ColorScheme _colorScheme = new Simple.SimpleEditor.ColorScheme();
		private Layout _workingCopyOfLayout;
		/// <summary>
		/// Set while the category list is refilled in code, so SelectedIndexChanged and the filter
		/// timer do not rebuild the grid halfway through the fill.
		/// </summary>
		private bool _ignoreSelectionChanges = false;
		/// <summary>
		/// Provider currently shown in the grid; its Store is called on closing or switching away
		/// when storing is requested.
		/// </summary>
		private LayoutConfigurationCategoryDesignerGridProvider _selectedObject;
		/// <summary>
		/// Makes Initialize do its setup only on the first call.
		/// </summary>
		private bool _wasInitialized = false;
		/// <summary>
		/// Makes internalInitialize fill the list only once per layout; NotifyLayoutChanged clears
		/// it to force a refill.
		/// </summary>
		private bool _everInternalInitialized = false;
		private bool _isModified;
		/// <summary>
		/// Last applied filter, trimmed and lowercased; starts as null, so the first timer tick
		/// always counts as a change, even for empty text.
		/// </summary>
		private string _previousFilter;
		/// <summary>
		/// Vertical gap between the border panel's bottom and the filter box's top, measured once
		/// in the constructor and kept when the panel moves; stays 0 in design mode.
		/// </summary>
		private readonly int _initialBottomDelta;
		/// <summary>
		/// Set while updateDetails moves and resizes controls, so the SizeChanged it causes does
		/// not call updateDetails again.
		/// </summary>
		private bool _ignoreSize;

		#endregion Fields 

		#region Constructors (1) 

		public FullEditor()
        {
			InitializeComponent();
			// The designer host gets no runtime skin setup or event wiring.
			if (!DesignMode)
			{
				categoryContentPropertyGridControl.AutoScaleMode = AutoScaleMode.None;
				categoryContentPropertyGridControl.LineColor = SkinHelper.DialogBackgroundColor;
				borderColorPanel.BackColor = SkinHelper.FormElementThinBorderColor;
				borderColorPanel.Width = categoriesListView.Width;
				// Debounce delay for the filter: the system hover time, but never less than 900
				// ms.
				filterTimer.Interval = Math.Max(SystemInformation.MouseHoverTime, 900);
				// Treating Return/Enter as an input key here and marking it handled in KeyDown
				// keeps the key inside the filter box instead of letting the form process it as a
				// dialog key.
				filterTextBox.PreviewKeyDown += delegate(Object sender, PreviewKeyDownEventArgs e)
				{
					e.IsInputKey = (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter);
				};
				filterTextBox.KeyDown += delegate(Object sender, KeyEventArgs e)
				{
					e.Handled = (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter);
				};
				_initialBottomDelta = filterTextBox.Top - borderColorPanel.Bottom;
			}
		}
		
		#endregion Constructors 

		#region Properties (4) 

		/// <summary>
		/// Returns the same instance that AddColorToUsedColors changes, so callers see later
		/// additions.
		/// </summary>
		IColorScheme ISimpleEditControlOwner.GetUsedColors()
		{
			return _colorScheme;
		}

		/// <summary>
		/// Adds a color only if absent; when the list already holds maxColors entries the oldest
		/// one (index 0) is dropped first. Example with maxColors 3: [A,B,C] plus D gives [B,C,D];
		/// adding B again leaves the list unchanged.
		/// </summary>
		void ISimpleEditControlOwner.AddColorToUsedColors(Color color, int maxColors)
		{
			bool isContained = false;
			foreach (var cmpCol in _colorScheme.UsedColors)
			{
				if (cmpCol == color)
				{
					isContained = true;
					break;
				}
			}
			if (!isContained)
			{
				if (_colorScheme.UsedColors.Count >= maxColors)
				{
					_colorScheme.UsedColors.RemoveAt(0);
				}
				_colorScheme.UsedColors.Add(color);
			}
		}

		/// <summary>
		/// Reads the working copy, so it is only usable after Initialize has stored one.
		/// </summary>
		LayoutConfiguration ISimpleEditControlOwner.LayoutConfiguration
		{
			get
			{
				return _workingCopyOfLayout.Configuration;
			}
		}

		#endregion Properties 

		#region Methods (26) 

		// Private Methods (24) 

		private void doFillItemToControls()
		{
			// Suppresses selection handling while the list is rebuilt; the caller runs
			// updateDetails afterwards.
			_ignoreSelectionChanges = true;
			try
			{
				categoriesListView.Items.Clear();
				// Only categories visible as public or advanced are listed.
				foreach (var category in _workingCopyOfLayout.Configuration.GetCategories(LayoutElementVisibility.IsPublicOrAdvanced))
				{
					addCategoryToList(category);
				}

				if (categoriesListView.Items.Count > 0)
				{
					// Restores the index saved by persist, defaulting to 0; a saved index beyond
					// the list, e.g. 5 with three categories, falls back to 0.
					int index = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("DesignerMainForm.LastSelectedCategoryIndex", 0));
					if (index >= categoriesListView.Items.Count)
					{
						index = 0;
					}
					categoriesListView.SelectedIndex = index;
				}
			}
			finally
			{
				// Cleared in finally so a failing fill does not leave selection changes ignored.
				_ignoreSelectionChanges = false;
			}
		}

		bool ILayoutEditor.IsModified
		{
			get
			{
				// True only after a user item value changed since the last reset; edits are
				// detected solely through that event.
				return _isModified;
			}
		}

		void ILayoutEditor.MarkAsUnmodified()
		{
			_isModified = false;
		}

		void ILayoutEditor.NotifyLoaded()
		{
			internalInitialize();
		}

		/// <summary>
		/// bindEvents removes the handler before adding it, so repeated calls leave a single
		/// subscription.
		/// </summary>
		private void internalInitialize()
		{
			bindEvents();
			_isModified = false;
			if (!_everInternalInitialized)
			{
				_everInternalInitialized = true;
				// The fill is queued onto the UI thread and happens once until NotifyLayoutChanged
				// clears the flag.
				this.SyncBeginInvoke((MethodInvoker)delegate()
				{
					doFillItemToControls();
					updateDetails();
				});
			}
		}

		/// <summary>
		/// Two modes: with filter text the category list is hidden and the grid shows the first
		/// category's provider filtered and sorted alphabetically; without it the list is shown and
		/// sized to its items and the grid shows the selected category by category groups.
		/// </summary>
		private void updateDetails()
		{
			_ignoreSize = true;
			try
			{
				string filter = filterTextBox.Text.Trim();
				if (filter.Length > 0)
				{
					borderColorPanel.Top = 0;
					// The border panel then spans from the top down to the gap above the filter
					// box.
					borderColorPanel.Height = filterTextBox.Top - _initialBottomDelta;

					categoriesListView.Visible = false;
					categoryContentPropertyGridControl.PropertySort = PropertySort.Alphabetical;

					if (categoriesListView.Items.Count > 0)
					{
						// The filter is applied to the first category's provider only.
						LayoutConfigurationCategory category = (LayoutConfigurationCategory)categoriesListView.Items[0];
						var pp = category.GetPropertyGridProvider(LayoutElementVisibility.IsPublicOrAdvanced, filter, SkinHelper.IsRealFontInstalled);
						connectSelectedObject(pp);
						_selectedObject = pp;
						categoryContentPropertyGridControl.SelectedObject = _selectedObject;
					}
					else
					{
						categoryContentPropertyGridControl.SelectedObject = null;
					}
				}
				else
				{
					// size correction of the category list, if it changed its size
					if (categoriesListView.Items.Count > 0)
					{
						// Height is rows times row height plus half a row, e.g. 20 px rows and 5
						// categories give 20*5+10 = 110.
						int singleHeight = categoriesListView.GetItemRectangle(0).Height;
						int height = singleHeight * categoriesListView.Items.Count + singleHeight / 2;
						categoriesListView.Height = height;

						// The panel starts one gap below the list and ends one gap above the
						// filter box: list bottom 110, gap 6, filter top 400 give top 116 and
						// height 400-6-116 = 278.
						borderColorPanel.Top = categoriesListView.Bottom + _initialBottomDelta;
						borderColorPanel.Height = filterTextBox.Top - _initialBottomDelta - borderColorPanel.Top;
					}
					else
					{
						borderColorPanel.Top = 0;
						borderColorPanel.Height = filterTextBox.Top - _initialBottomDelta;
					}
					categoriesListView.Visible = true;
					categoryContentPropertyGridControl.PropertySort = PropertySort.Categorized;
					if (categoriesListView.SelectedIndex >= 0)
					{
						LayoutConfigurationCategory category = (LayoutConfigurationCategory)categoriesListView.SelectedItem;
						var pp = category.GetPropertyGridProvider(LayoutElementVisibility.IsPublicOrAdvanced, filter, SkinHelper.IsRealFontInstalled);
						connectSelectedObject(pp);
						_selectedObject = pp;
						categoryContentPropertyGridControl.SelectedObject = _selectedObject;
					}
					else
					{
						categoryContentPropertyGridControl.SelectedObject = null;
					}
				}
			}
			finally
			{
				// Cleared in finally so later resizes are handled even if building the provider
				// throws.
				_ignoreSize = false;
			}
		}

		/// <summary>
		/// Puts this editor into the provider's Data under the key "Editor", which makes the editor
		/// reachable from the provider.
		/// </summary>
		private void connectSelectedObject(LayoutConfigurationCategoryDesignerGridProvider pp)
		{
			pp.Data["Editor"] = this;
		}

		private void userItemDefinitions_ValueChanged(object sender, LayoutUserItemDefinitionValueChangedEventArgs args)
		{
			// Any user item value change marks the editor modified until MarkAsUnmodified or a
			// reinitialization.
			_isModified = true;
		}

		private void addCategoryToList(LayoutConfigurationCategory category)
		{
			categoriesListView.Items.Add(category);
		}

		/// <summary>
		/// The modified flag is reset on every call; the color seeding and layout capture happen
		/// only on the first.
		/// </summary>
		void ILayoutEditor.Initialize(Layout workingCopyOfLayout, LayoutDesignerMainForm owningForm)
		{
			_isModified = false;
			if (!_wasInitialized)
			{
				_wasInitialized = true;
				_colorScheme = new Simple.SimpleEditor.ColorScheme();
				var schemeOfAllUsedColors = workingCopyOfLayout.ColorSchemeOfAllUsedColors;
				foreach (var col in schemeOfAllUsedColors.Colors)
				{
					((ISimpleEditControlOwner)this).AddColorToUsedColors(col.Color, Int32.MaxValue);
				}

				_workingCopyOfLayout = workingCopyOfLayout;
				bindEvents();
			}
		}

		private void bindEvents()
		{
			_workingCopyOfLayout.UserItemDefinitions.ValueChanged -= new LayoutUserItemDefinitionValueChangedEventHandler(userItemDefinitions_ValueChanged);
			_workingCopyOfLayout.UserItemDefinitions.ValueChanged += new LayoutUserItemDefinitionValueChangedEventHandler(userItemDefinitions_ValueChanged);
		}

		void ILayoutEditor.NotifyLayoutChanged(Layout layout)
		{
			// Clearing the flag makes internalInitialize refill the list and grid for the new
			// layout.
			_workingCopyOfLayout = layout;
			_everInternalInitialized = false;
			internalInitialize();
		}

		void ILayoutEditor.Refresh()
		{
			// The repaint is queued on the grid's UI thread rather than run immediately.
			categoryContentPropertyGridControl.SyncBeginInvoke((MethodInvoker)delegate()
			{
				categoryContentPropertyGridControl.Refresh();
			});
		}

		void ILayoutEditor.NotifyClosing(bool wantStore)
		{
			// Grid edits are stored only when requested and a provider exists; the category index
			// is saved either way.
			if (wantStore && _selectedObject != null)
			{
				_selectedObject.Store();
			}
			persist();
		}

		private void persist()
		{
			// With no selection (-1) index 0 is saved.
			object lastIndex = categoriesListView.SelectedIndex >= 0 ? categoriesListView.SelectedIndex : 0;
			PersistanceHelper.SaveValue("DesignerMainForm.LastSelectedCategoryIndex", lastIndex);
		}

		void ILayoutEditor.NotifyBeforeSwitchAwayFrom(bool wantStore)
		{
			// Same handling as closing: store if requested, then save the selected category index.
			if (wantStore && _selectedObject != null)
			{
				_selectedObject.Store();
			}
			persist();
		}

		void ILayoutEditor.NotifyAfterSwitchTo()
		{
			// Re-runs initialization so the event binding is in place, then queues a grid repaint
			// to show values changed elsewhere.
			internalInitialize();
			categoryContentPropertyGridControl.SyncBeginInvoke((MethodInvoker)delegate()
			{
				categoryContentPropertyGridControl.Refresh();
			});
		}

		#endregion Methods 

		private void categoriesListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignored during programmatic refills by doFillItemToControls.
			if (!_ignoreSelectionChanges)
			{
				PerformUpdateUI(null);
				updateDetails();
			}
		}

		private void filterTextBox_EditValueChanged(object sender, EventArgs e)
		{
			// Restarting the timer on every edit means updateDetails runs only once typing pauses
			// for the interval.
			filterTimer.Stop();
			filterTimer.Start();
		}
		
		private void filterTimer_Tick(object sender, EventArgs e)
		{
			filterTimer.Stop();
			// Comparing trimmed, lowercased text skips rebuilds for case- or whitespace-only
			// edits.
			string filter = filterTextBox.Text.Trim().ToLowerInvariant();
			if (_previousFilter != filter)
			{
				_previousFilter = filter;
				if (!_ignoreSelectionChanges)
				{
					// Layout is suspended so the list, panel and grid changes are applied in one
					// pass.
					SuspendLayout();
					updateDetails();
					ResumeLayout(true);
				}
			}
		}

		private void FullEditor_SizeChanged(object sender, EventArgs e)
		{
			// Skips size changes caused by updateDetails itself.
			if (!_ignoreSize)
			{
				updateDetails();
			}
		}

		private void FullEditor_Load(object sender, EventArgs e)
		{
			// A little trick to correct the width of the border
			borderColorPanel.Width = categoriesListView.Width;
			// The width is set again when the parent form is first shown, once final sizes are
			// known.
			borderColorPanel.Refresh();
			var form = FindForm();
			if (form != null)
			{
				form.Shown += delegate(Object a, EventArgs b)
				{
					borderColorPanel.Width = categoriesListView.Width;
					borderColorPanel.Refresh();
				};
			}
		}

		private void categoriesListView_SizeChanged(object sender, EventArgs e)
		{
			// this is to satisfy calculation of position of bottom panel
			borderColorPanel.Width = categoriesListView.Width;
			// Keeps the border panel exactly as wide as the category list whenever the list
			// resizes.
			borderColorPanel.Refresh();
		}
	}
}
