/*
 * Shows shop categories as a read-only tree with check boxes above a text filter box. Initialize
 * stores the check mode and the preset IDs, then rebuilds the tree from the shop context's root
 * categories and reapplies the current filter. Typing in the filter box restarts a timer. Its tick
 * calls applyFilter, which sets _filter, and the CustomRowFilter handler reads _filter for each
 * node. Callers read the outcome through HasCheckedItems and GetCheckedGroupIDs. In single-check
 * mode, AfterCheckNode unchecks every other checked node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using MoreLinq;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Optimized;

using ZlpExtensions = ZetaLongPaths.ZlpExtensions;

namespace NorvoFen.Main.Shop.Categories
{
	public class MainShopCategoriesReadOnlySelectControl : DevExpressXtraUserControlBase
	{
		/// <summary>
		/// Fore colour for categories whose model is inactive, used by the cell-style handler.
		/// </summary>
		private readonly Color _grayForeColor;

		/// <summary>
		/// Fore colour for active categories.
		/// </summary>
		private readonly Color _normalForeColor;

		/// <summary>
		/// Last trimmed, lower-cased filter text that the timer applied. It starts null, so the
		/// first tick always filters, even when the text is empty.
		/// </summary>
		private string _previousFilter;

		/// <summary>
		/// Preset category IDs that fillGrid marks as selected. May be null.
		/// </summary>
		private int[] _categoriesToCheck;

		private bool _singleCheck;

		/// <summary>
		/// Re-entrancy guard for the single-check loop in AfterCheckNode.
		/// </summary>
		private bool _insideAfterNodeCheck;

		/// <summary>
		/// Trimmed filter text with its case kept, or null when there is no filter. CustomRowFilter
		/// reads it for every node.
		/// </summary>
		private string _filter;

		private ShopCategoriesTreeList categoriesTreeList;

		private MyButtonEdit filterTextBox;

		private Timer filterTimer;

		private TreeListColumn nameTreeListColumn;

		private TreeListColumn filterSearchStringColumn;

		/// <summary>
		/// Marks the UI as needing an update and then performs the update at once.
		/// </summary>
		private void notifyNeedUpdateUI()
		{
			NotifyNeedUpdateUI();
			PerformUpdateUI();
		}

		private IContainer components = null;

		public MainShopCategoriesReadOnlySelectControl()
		{
			InitializeComponent();
			// Skin colours are read only at runtime. In the designer both stay default, and the
			// cell-style handler would paint with them.
			if (!DesignModeHelper.IsDesignMode)
			{
				_grayForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
				_normalForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			}
		}

		/// <summary>
		/// Sets the check mode and the preset IDs, then rebuilds the tree. A null or empty array
		/// checks nothing in advance.
		/// </summary>
		public void Initialize(bool singleCheck, int[] categoriesToCheck)
		{
			_singleCheck = singleCheck;
			_categoriesToCheck = categoriesToCheck;
			fillGrid();
		}

		private void MainShopCategoriesControl_Load(object sender, EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				InitiallyFillLists();
				FillItemToControls();
				PerformUpdateUI();
			}
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Updates are skipped during shutdown and when the controller declines the
			// information.
			if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);
				notifyNeedUpdateUI();
			}
		}

		/// <summary>
		/// Replaces the whole data source on every call, so earlier checks and view models are
		/// discarded and only the preset IDs are marked again.
		/// </summary>
		private void fillGrid()
		{
			using (new TreeListSelectionPreserver(categoriesTreeList))
			{
				categoriesTreeList.DataSource = new ShopCategoryViewViewModelCollection((from m in new ShopCategoryInListController(MainHost.Instance.ShopContext).GetRootCategories()
					select new ShopCategoryViewViewModel(m)).ToList());
				// The tree builds its hierarchy from the flat list through these two fields. For
				// example, a row with ParentID 3 becomes a child of the row with ID 3.
				categoriesTreeList.KeyFieldName = "ID";
				categoriesTreeList.ParentFieldName = "ParentID";
				// Every level is expanded, so preset checks below collapsed parents are visible.
				categoriesTreeList.ExpandAll();
				// Marking categories in advance sets IsSelected on the view model. ResetItem then
				// notifies the bound list, so the tree picks up the new value for that row.
				int[] categoriesToCheck = _categoriesToCheck;
				if (categoriesToCheck != null && categoriesToCheck.Length > 0)
				{
					categoriesTreeList.Traverse(delegate(ExtendedTreeTraverseInfo ti)
					{
						ShopCategoryViewViewModel viewModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(ti.Node);
						// This is a linear scan of the preset IDs for each node, so the cost is
						// nodes times IDs. IDs not present in the tree are ignored.
						if (_categoriesToCheck.Any((int c) => c == viewModel.ID))
						{
							viewModel.IsSelected = true;
							viewModel.Owner.ResetItem(viewModel.Owner.IndexOf(viewModel));
						}
					});
				}
			}
			// The filter is reapplied after rebinding, so text typed before Initialize still
			// narrows the new data.
			applyFilter();
			// The shop context's in-memory cache is cleared after every rebuild of the tree.
			MainHost.Instance.ShopContext.InMemCache.Clear();
		}

		/// <summary>
		/// Reads CheckedNodes as a List, so an empty list gives false.
		/// </summary>
		public bool HasCheckedItems => categoriesTreeList.CheckedNodes.Count > 0;

		public int[] GetCheckedGroupIDs()
		{
			// Returns the category IDs of the checked nodes. The result is an empty array when
			// nothing is checked, and in single-check mode it holds at most one ID after user
			// interaction.
			return categoriesTreeList.CheckedNodes.Select((TreeListNode n) => ((ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(n)).ID).ToArray();
		}

		/// <summary>
		/// Both branches clear ActiveFilter, so no stored criteria remain and only CustomRowFilter
		/// decides which nodes are visible. Buttons[0] is the single clear button added in
		/// InitializeComponent.
		/// </summary>
		private void applyFilter()
		{
			// Whitespace-only text trims to empty and turns filtering off.
			string text = filterTextBox.Text.Trim();
			if (string.IsNullOrEmpty(text))
			{
				categoriesTreeList.OptionsBehavior.EnableFiltering = false;
				categoriesTreeList.ActiveFilter.Clear();
				_filter = null;
				filterTextBox.Properties.Buttons[0].Visible = false;
			}
			else
			{
				categoriesTreeList.OptionsBehavior.EnableFiltering = true;
				categoriesTreeList.ActiveFilter.Clear();
				_filter = text;
				filterTextBox.Properties.Buttons[0].Visible = true;
			}
			categoriesTreeList.FilterNodes();
		}

		private void CategoriesTreeList_CustomRowFilter(object sender, CustomRowFilterEventArgs e)
		{
			// With no filter every node stays visible, so clearing the text restores the full
			// tree.
			if (string.IsNullOrEmpty(_filter))
			{
				e.Visible = true;
				e.Handled = true;
				return;
			}
			// The value comes from filterSearchStringColumn, which is in the column collection but
			// is never made visible.
			string strVal = e.Node[filterSearchStringColumn.FieldName]?.ToString();
			// Nodes with a null or empty search string are always hidden while a filter is active.
			// Matching ignores case, and FilterMode.ParentBranch keeps the ancestors of matching
			// nodes visible.
			e.Visible = !string.IsNullOrEmpty(strVal) && ZlpExtensions.ContainsNoCase(strVal, _filter);
			e.Handled = true;
		}

		private void filterTextBox_EditValueChanged(object sender, EventArgs e)
		{
			// Restarting the timer on every edit debounces typing: the filter runs once, one timer
			// interval after the last keystroke. The handler is wired to both the editor and its
			// Properties, so it may fire twice per edit, which is harmless.
			filterTimer.Stop();
			filterTimer.Start();
		}

		private void filterTextBox_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			filterTextBox.Text = string.Empty;
			filterTextBox.Properties.Buttons[0].Visible = false;
			// The filter is applied at once here, and the pending tick is dropped so it does not
			// filter a second time.
			filterTimer.Stop();
			_previousFilter = string.Empty;
			applyFilter();
		}

		/// <summary>
		/// The designer sets no Interval, so the WinForms timer default of 100 ms applies. Stopping
		/// the timer first makes each burst of typing produce a single tick.
		/// </summary>
		private void filterTimer_Tick(object sender, EventArgs e)
		{
			filterTimer.Stop();
			// For example, "  Shoe" becomes "shoe" and is compared with _previousFilter.
			string text = filterTextBox.Text.Trim().ToLowerInvariant();
			// The filter is reapplied only when the trimmed, lower-cased text changed, so "Shoe "
			// followed by "shoe" does not filter the tree again.
			if (_previousFilter != text)
			{
				_previousFilter = text;
				// Layout is suspended while nodes are filtered. ResumeLayout(false) then resumes
				// without forcing an immediate layout pass.
				SuspendLayout();
				applyFilter();
				ResumeLayout(false);
			}
		}

		private void categoriesTreeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			ShopCategoryViewViewModel viewModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(e.Node);
			// Inactive categories are drawn grey but stay checkable, because this only changes the
			// fore colour.
			e.Appearance.ForeColor = (viewModel.Model.IsActive ? _normalForeColor : _grayForeColor);
		}

		private void categoriesTreeList_SelectionChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		private void categoriesTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		private void categoriesTreeList_AfterCheckNode(object sender, NodeEventArgs e)
		{
			// This runs for every check change, including the nested unchecks below, so dependent
			// UI refreshes after each one.
			PerformUpdateUI();
			// AutoCheckChilds and AutoCheckParents are off, so checking a node never checks its
			// relatives. Without single-check mode, any number of nodes can stay checked.
			if (_singleCheck && e.Node.Checked && !_insideAfterNodeCheck)
			{
				_insideAfterNodeCheck = true;
				// Single-check mode: unchecking the other nodes raises AfterCheckNode again, and
				// the flag stops those nested calls from running this loop a second time. Nested
				// calls only ever uncheck, so they fail the Checked test anyway.
				IEnumerable<TreeListNode> allOtherCheckedNodes = categoriesTreeList.CheckedNodes.Where((TreeListNode n) => n != e.Node);
				allOtherCheckedNodes.ForEach(delegate(TreeListNode n)
				{
					n.Checked = false;
				});
				_insideAfterNodeCheck = false;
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
		/// Builds the tree, sized 366x292, above the filter box, sized 366x30 at y=300, inside a
		/// 366x330 control. It also wires all handlers. The tree filters in ParentBranch mode and
		/// expands nodes while filtering.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			categoriesTreeList = new NorvoFen.Main.Shop.Categories.ShopCategoriesTreeList();
			nameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			filterSearchStringColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			filterTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit();
			filterTimer = new System.Windows.Forms.Timer(components);
			((System.ComponentModel.ISupportInitialize)categoriesTreeList).BeginInit();
			((System.ComponentModel.ISupportInitialize)filterTextBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)filterTextBox.Properties).BeginInit();
			SuspendLayout();
			categoriesTreeList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			categoriesTreeList.AutoCheckChilds = false;
			categoriesTreeList.AutoCheckParents = false;
			categoriesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { nameTreeListColumn, filterSearchStringColumn });
			categoriesTreeList.Cursor = System.Windows.Forms.Cursors.Default;
			categoriesTreeList.EnableNavigationList = false;
			categoriesTreeList.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			categoriesTreeList.LeftPadding = 0;
			categoriesTreeList.Location = new System.Drawing.Point(0, 0);
			categoriesTreeList.Name = "categoriesTreeList";
			categoriesTreeList.NoItemsMessage = "Keine Elemente";
			categoriesTreeList.OptionsBehavior.AllowBoundCheckBoxesInVirtualMode = true;
			categoriesTreeList.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
			categoriesTreeList.OptionsBehavior.Editable = false;
			categoriesTreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDownFocused;
			categoriesTreeList.OptionsBehavior.ReadOnly = true;
			categoriesTreeList.OptionsCustomization.AllowBandMoving = false;
			categoriesTreeList.OptionsCustomization.AllowBandResizing = false;
			categoriesTreeList.OptionsCustomization.AllowChangeBandParent = true;
			categoriesTreeList.OptionsCustomization.AllowChangeColumnParent = true;
			categoriesTreeList.OptionsCustomization.AllowColumnMoving = false;
			categoriesTreeList.OptionsCustomization.AllowQuickHideColumns = false;
			categoriesTreeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Advanced;
			categoriesTreeList.OptionsFilter.ExpandNodesOnFiltering = true;
			categoriesTreeList.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.ParentBranch;
			categoriesTreeList.OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;
			categoriesTreeList.OptionsFind.ShowClearButton = false;
			categoriesTreeList.OptionsFind.ShowCloseButton = false;
			categoriesTreeList.OptionsFind.ShowFindButton = false;
			categoriesTreeList.OptionsMenu.EnableColumnMenu = false;
			categoriesTreeList.OptionsMenu.EnableFooterMenu = false;
			categoriesTreeList.OptionsMenu.ShowAutoFilterRowItem = false;
			categoriesTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
			categoriesTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			categoriesTreeList.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
			categoriesTreeList.OptionsView.ShowColumns = false;
			categoriesTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
			categoriesTreeList.OptionsView.ShowHorzLines = false;
			categoriesTreeList.OptionsView.ShowIndicator = false;
			categoriesTreeList.OptionsView.ShowVertLines = false;
			categoriesTreeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
			categoriesTreeList.ShowNoItemsMessage = false;
			categoriesTreeList.Size = new System.Drawing.Size(366, 292);
			categoriesTreeList.TabIndex = 1;
			categoriesTreeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(categoriesTreeList_NodeCellStyle);
			categoriesTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(categoriesTreeList_AfterCheckNode);
			categoriesTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(categoriesTreeList_FocusedNodeChanged);
			categoriesTreeList.SelectionChanged += new System.EventHandler(categoriesTreeList_SelectionChanged);
			categoriesTreeList.CustomRowFilter += new DevExpress.XtraTreeList.CustomRowFilterEventHandler(CategoriesTreeList_CustomRowFilter);
			nameTreeListColumn.Caption = "Kategorie";
			nameTreeListColumn.FieldName = "Name";
			nameTreeListColumn.MinWidth = 34;
			nameTreeListColumn.Name = "nameTreeListColumn";
			nameTreeListColumn.OptionsColumn.AllowEdit = false;
			nameTreeListColumn.OptionsColumn.AllowFocus = false;
			nameTreeListColumn.OptionsColumn.AllowMove = false;
			nameTreeListColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
			nameTreeListColumn.OptionsColumn.AllowSort = false;
			nameTreeListColumn.OptionsColumn.ReadOnly = true;
			nameTreeListColumn.Visible = true;
			nameTreeListColumn.VisibleIndex = 0;
			filterSearchStringColumn.Caption = "FilterSearchString";
			filterSearchStringColumn.FieldName = "FilterSearchString";
			filterSearchStringColumn.Name = "filterSearchStringColumn";
			filterTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			filterTextBox.CueText = "Filter";
			filterTextBox.Location = new System.Drawing.Point(0, 300);
			filterTextBox.Name = "filterTextBox";
			filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			filterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			filterTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			filterTextBox.Properties.Appearance.Options.UseFont = true;
			filterTextBox.Properties.Appearance.Options.UseForeColor = true;
			filterTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			filterTextBox.Properties.AutoHeight = false;
			serializableAppearanceObject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			serializableAppearanceObject.Options.UseForeColor = true;
			serializableAppearanceObject.Options.UseTextOptions = true;
			serializableAppearanceObject2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			serializableAppearanceObject2.Options.UseForeColor = true;
			serializableAppearanceObject2.Options.UseTextOptions = true;
			serializableAppearanceObject3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			serializableAppearanceObject3.Options.UseForeColor = true;
			serializableAppearanceObject3.Options.UseTextOptions = true;
			serializableAppearanceObject4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			serializableAppearanceObject4.Options.UseForeColor = true;
			serializableAppearanceObject4.Options.UseTextOptions = true;
			filterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, true, false, editorButtonImageOptions, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)
			});
			filterTextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			filterTextBox.Properties.NullValuePrompt = null;
			filterTextBox.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(filterTextBox_Properties_ButtonClick);
			filterTextBox.Properties.EditValueChanged += new System.EventHandler(filterTextBox_EditValueChanged);
			filterTextBox.Size = new System.Drawing.Size(366, 30);
			filterTextBox.TabIndex = 2;
			filterTextBox.EditValueChanged += new System.EventHandler(filterTextBox_EditValueChanged);
			filterTimer.Tick += new System.EventHandler(filterTimer_Tick);
			base.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			base.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			base.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			base.Appearance.Options.UseBackColor = true;
			base.Appearance.Options.UseFont = true;
			base.Appearance.Options.UseForeColor = true;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(filterTextBox);
			Controls.Add(categoriesTreeList);
			Name = "MainShopCategoriesReadOnlySelectControl";
			Size = new System.Drawing.Size(366, 330);
			base.Load += new System.EventHandler(MainShopCategoriesControl_Load);
			((System.ComponentModel.ISupportInitialize)categoriesTreeList).EndInit();
			((System.ComponentModel.ISupportInitialize)filterTextBox.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)filterTextBox).EndInit();
			ResumeLayout(false);
		}
	}
}
