/*
 * Shows, in a grid, the pages a dirty-page manager on the owning form reports as either dirty or
 * due to be built, depending on the mode picked in a combo box. The owner must be set through
 * Initialize before any fill runs, since the fill reads the owner's fill flag and page-ID lists.
 * Changing the mode refills the grid and refreshes the UI. The chosen mode index is stored under
 * the combo box's name when the form closes and restored after the lists are first filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using EltaTor.Common.Collections;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using EltaTor.Tools.Text;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Localization;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.ExtendedControls.Core;

namespace NorvoFen.Main.BuildPublish.Extended.DirtyItems
{
	public class RawDirtyBuildItemsPagesContentControl : DevExpressXtraUserControlBase
	{
		/// <summary>
		/// Owning form; dereferenced on every fill, so it must be non-null before the combo box
		/// selection changes.
		/// </summary>
		private RawDirtyBuildItemsForm _owner;

		public RawDirtyBuildItemsPagesContentControl()
		{
			this.InitializeComponent();
			// Grid setup is skipped in the designer, where the runtime grid initialisation should
			// not run.
			if (!DesignModeHelper.IsDesignMode)
			{
				this.dirtyPagesGridView.Init();
			}
		}

		public void Initialize(RawDirtyBuildItemsForm owner)
		{
			_owner = owner;
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// No UI refresh happens in the designer or while the application shuts down, and
			// otherwise only when the controller accepts this request.
			if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
			{
				if (UuiController.ShouldProcess(information))
				{
					base.DoUpdateUI(information);
				}
			}
		}

		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			dirtyPagesDisplayModeComboBox.Properties.Items.Clear();
			// One item per enum value: Item1 holds the localized description shown through
			// DisplayMember "Item1", and Item2 holds the value that fillDirtyPages reads back.
			foreach (PageFillMode value in Enum.GetValues(typeof(PageFillMode)))
			{
				dirtyPagesDisplayModeComboBox.Properties.Items.Add(new MyTuple<string, PageFillMode>(
					StringHelper.GetEnumDescription(value, true), value));
			}

			// Setting the index raises SelectedIndexChanged, which fills the grid in the first
			// mode.
			dirtyPagesDisplayModeComboBox.SelectedIndex = 0;
		}

		public void PostInitiallyFillLists()
		{
			// Forces a fill even if the restored index below equals the current one and so raises
			// no change event.
			dirtyPagesDisplayModeComboBox_SelectedIndexChanged(null, null);
			// Restores the index saved by NotifyClosing, falling back to the current index when
			// nothing is stored; a different value raises the change event and refills.
			dirtyPagesDisplayModeComboBox.SelectedIndex = ConvertHelper.ToInt32(
				PersistanceHelper.RestoreValue(dirtyPagesDisplayModeComboBox.Name, 
					dirtyPagesDisplayModeComboBox.SelectedIndex));
		}

		private void dirtyPagesDisplayModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			fillDirtyPages();
			PerformUpdateUI();
		}

		private enum PageFillMode
		{
			[LocalizableDescription("Str_PageFillMode_AllDirty", typeof(Resources))]
			AllDirty,

			[LocalizableDescription("Str_PageFillMode_AllToBuild", typeof(Resources))]
			AllToBuild
		}

		/// <summary>
		/// Exposes the page members under the property names that the grid columns use as
		/// FieldName.
		/// </summary>
		private sealed class PageWrapper
		{
			private readonly WebPage _page;

			public PageWrapper(WebPage page)
			{
				_page = page;
			}

			public int ID => _page.ID;
			
			public string Name => _page.Name;
			
			public DateTime Date => _page.ModifyDate;
			
			public string Path => _page.TreePath;
		}

		private void dirtyPagesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		private void dirtyPagesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		private void dirtyPagesGridView_CustomColumnDisplayText(Object sender, CustomColumnDisplayTextEventArgs e)
		{
			// Only the date column gets custom text; the cast expects the cell value to be a
			// DateTime.
			if (e.Column == dirtyPageDateGridColumn)
			{
				e.DisplayText = ProducerStringHelper.FormatDateAndTime((DateTime)e.Value);
			}
		}

		public void NotifyClosing()
		{
			PersistanceHelper.SaveValue(dirtyPagesDisplayModeComboBox.Name, dirtyPagesDisplayModeComboBox.SelectedIndex);
		}

		private void fillDirtyPages()
		{
			// While the owner reports it is filling, the grid keeps its previous contents.
			if (!_owner.IsDuringFill)
			{
				using (new WaitCursor(this))
				{
					MyTuple<string, PageFillMode> myTuple = (MyTuple<string, PageFillMode>)dirtyPagesDisplayModeComboBox.SelectedItem;
					PageFillMode mode = myTuple.Item2;
					
					IntCollection pageIDs;
					switch (mode)
					{
						case PageFillMode.AllDirty:
							pageIDs = new IntCollection(_owner.PageDirtyManager.AllDirtyPageIDs);
							break;

						case PageFillMode.AllToBuild:
							pageIDs = new IntCollection(_owner.PageDirtyManager.AllPageIDsToBuild);
							break;
						
						// Reached only for a mode value outside the two listed.
						default:
							throw new ArgumentOutOfRangeException();
					}

					IEnumerable<WebPage> pages = MainHost.Instance.Project.PageManager.GetPagesWithIDs(pageIDs.ToArray());
					// The pages are materialised into an array, so the grid holds a snapshot
					// rather than the lazy query.
					dirtyPagesGridControl.DataSource = pages.Select(q => new PageWrapper(q)).ToArray();
					
					// Selects the first row when there is one; an empty result leaves the grid
					// showing its empty text.
					if (dirtyPagesGridView.RowCount > 0)
					{
						dirtyPagesGridView.SelectRow(0);
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.dirtyPagesGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
			this.dirtyPagesGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
			this.dirtyPageIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dirtyPageNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dirtyPageDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dirtyPagePathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dirtyPagesDisplayModeComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.dirtyPagesGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dirtyPagesGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dirtyPagesDisplayModeComboBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// dirtyPagesGridControl
			// 
			this.dirtyPagesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
																						| System.Windows.Forms.AnchorStyles.Left)
																						| System.Windows.Forms.AnchorStyles.Right)));
			this.dirtyPagesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dirtyPagesGridControl.Location = new System.Drawing.Point(0, 37);
			this.dirtyPagesGridControl.MainView = this.dirtyPagesGridView;
			this.dirtyPagesGridControl.Name = "dirtyPagesGridControl";
			this.dirtyPagesGridControl.Size = new System.Drawing.Size(412, 313);
			this.dirtyPagesGridControl.TabIndex = 3;
			this.dirtyPagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dirtyPagesGridView});
			// 
			// dirtyPagesGridView
			// 
			this.dirtyPagesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dirtyPagesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dirtyPagesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dirtyPagesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dirtyPagesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dirtyPagesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dirtyPagesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dirtyPagesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dirtyPagesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dirtyPagesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dirtyPagesGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.dirtyPagesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.dirtyPageIDGridColumn,
            this.dirtyPageNameGridColumn,
            this.dirtyPageDateGridColumn,
            this.dirtyPagePathGridColumn});
			this.dirtyPagesGridView.EmptyText = "Keine Elemente";
			this.dirtyPagesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.dirtyPagesGridView.GridControl = this.dirtyPagesGridControl;
			this.dirtyPagesGridView.Name = "dirtyPagesGridView";
			this.dirtyPagesGridView.OptionsBehavior.Editable = false;
			this.dirtyPagesGridView.OptionsCustomization.AllowColumnMoving = false;
			this.dirtyPagesGridView.OptionsCustomization.AllowFilter = false;
			this.dirtyPagesGridView.OptionsCustomization.AllowGroup = false;
			this.dirtyPagesGridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.dirtyPagesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.dirtyPagesGridView.OptionsSelection.UseIndicatorForSelection = false;
			this.dirtyPagesGridView.OptionsView.EnableAppearanceEvenRow = true;
			this.dirtyPagesGridView.OptionsView.EnableAppearanceOddRow = true;
			this.dirtyPagesGridView.OptionsView.ShowGroupPanel = false;
			this.dirtyPagesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			this.dirtyPagesGridView.OptionsView.ShowIndicator = false;
			this.dirtyPagesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
			this.dirtyPagesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.dirtyPagesGridView_SelectionChanged);
			this.dirtyPagesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dirtyPagesGridView_FocusedRowChanged);
			this.dirtyPagesGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dirtyPagesGridView_CustomColumnDisplayText);
			// 
			// dirtyPageIDGridColumn
			// 
			this.dirtyPageIDGridColumn.Caption = "ID";
			this.dirtyPageIDGridColumn.FieldName = "ID";
			this.dirtyPageIDGridColumn.Name = "dirtyPageIDGridColumn";
			this.dirtyPageIDGridColumn.OptionsColumn.AllowMove = false;
			this.dirtyPageIDGridColumn.OptionsColumn.AllowShowHide = false;
			this.dirtyPageIDGridColumn.OptionsColumn.AllowSize = false;
			this.dirtyPageIDGridColumn.OptionsColumn.FixedWidth = true;
			this.dirtyPageIDGridColumn.Visible = true;
			this.dirtyPageIDGridColumn.VisibleIndex = 0;
			this.dirtyPageIDGridColumn.Width = 40;
			// 
			// dirtyPageNameGridColumn
			// 
			this.dirtyPageNameGridColumn.Caption = "Name";
			this.dirtyPageNameGridColumn.FieldName = "Name";
			this.dirtyPageNameGridColumn.Name = "dirtyPageNameGridColumn";
			this.dirtyPageNameGridColumn.Visible = true;
			this.dirtyPageNameGridColumn.VisibleIndex = 1;
			this.dirtyPageNameGridColumn.Width = 86;
			// 
			// dirtyPageDateGridColumn
			// 
			this.dirtyPageDateGridColumn.Caption = "Datum";
			this.dirtyPageDateGridColumn.FieldName = "Date";
			this.dirtyPageDateGridColumn.MinWidth = 140;
			this.dirtyPageDateGridColumn.Name = "dirtyPageDateGridColumn";
			this.dirtyPageDateGridColumn.OptionsColumn.AllowMove = false;
			this.dirtyPageDateGridColumn.OptionsColumn.AllowShowHide = false;
			this.dirtyPageDateGridColumn.OptionsColumn.AllowSize = false;
			this.dirtyPageDateGridColumn.OptionsColumn.FixedWidth = true;
			this.dirtyPageDateGridColumn.Visible = true;
			this.dirtyPageDateGridColumn.VisibleIndex = 2;
			this.dirtyPageDateGridColumn.Width = 140;
			// 
			// dirtyPagePathGridColumn
			// 
			this.dirtyPagePathGridColumn.Caption = "Pfad";
			this.dirtyPagePathGridColumn.FieldName = "Path";
			this.dirtyPagePathGridColumn.Name = "dirtyPagePathGridColumn";
			this.dirtyPagePathGridColumn.Visible = true;
			this.dirtyPagePathGridColumn.VisibleIndex = 3;
			this.dirtyPagePathGridColumn.Width = 144;
			// 
			// dirtyPagesDisplayModeComboBox
			// 
			this.dirtyPagesDisplayModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																							| System.Windows.Forms.AnchorStyles.Right)));
			this.dirtyPagesDisplayModeComboBox.CueText = null;
			this.dirtyPagesDisplayModeComboBox.DisplayMember = "Item1";
			this.dirtyPagesDisplayModeComboBox.Location = new System.Drawing.Point(0, 0);
			this.dirtyPagesDisplayModeComboBox.Name = "dirtyPagesDisplayModeComboBox";
			this.dirtyPagesDisplayModeComboBox.Properties.AllowFocused = false;
			this.dirtyPagesDisplayModeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dirtyPagesDisplayModeComboBox.Properties.Appearance.Options.UseFont = true;
			this.dirtyPagesDisplayModeComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.dirtyPagesDisplayModeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.dirtyPagesDisplayModeComboBox.Properties.AutoHeight = false;
			this.dirtyPagesDisplayModeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dirtyPagesDisplayModeComboBox.Properties.NullValuePrompt = null;
			this.dirtyPagesDisplayModeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.dirtyPagesDisplayModeComboBox.Size = new System.Drawing.Size(412, 30);
			this.dirtyPagesDisplayModeComboBox.TabIndex = 2;
			this.dirtyPagesDisplayModeComboBox.SelectedIndexChanged += new System.EventHandler(this.dirtyPagesDisplayModeComboBox_SelectedIndexChanged);
			// 
			// RawDirtyBuildItemsPagesContentControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.dirtyPagesGridControl);
			this.Controls.Add(this.dirtyPagesDisplayModeComboBox);
			this.Name = "RawDirtyBuildItemsPagesContentControl";
			this.Size = new System.Drawing.Size(412, 350);
			((System.ComponentModel.ISupportInitialize)(this.dirtyPagesGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dirtyPagesGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dirtyPagesDisplayModeComboBox.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components = null;

		private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl dirtyPagesGridControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView dirtyPagesGridView;
		private GridColumn dirtyPageIDGridColumn;
		private GridColumn dirtyPageNameGridColumn;
		private GridColumn dirtyPageDateGridColumn;
		private GridColumn dirtyPagePathGridColumn;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit dirtyPagesDisplayModeComboBox;
	}
}
