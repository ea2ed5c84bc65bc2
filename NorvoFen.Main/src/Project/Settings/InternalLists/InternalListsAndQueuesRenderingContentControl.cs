/*
 * Lists render jobs in a read-only grid and lets the user delete the selected jobs or clear the
 * whole render cache. Initialize must run first, then InitiallyFillLists loads the jobs through a
 * RenderFileOperationManager, wraps each in a RenderWrapper and binds the array to the grid. Both
 * remove paths change the stored jobs first and then rebuild the grid from a fresh read, so rows
 * are never edited in place. Grid selection and focus events, as well as each refill, call
 * PerformUpdateUI, and DoUpdateUI derives the two button states from the grid's row and selection
 * counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Container;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBase.Sys;
using DevExpress.XtraEditors.DXErrorProvider;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

namespace NorvoFen.Main.Project.Settings.InternalLists
{
	/// <summary>
	/// Summary description for InternalListsAndQueuesRenderingContentControl.
	/// </summary>
	public class InternalListsAndQueuesRenderingContentControl : DevExpressXtraUserControlBase
	{
		private InternalListsAndQueuesForm _owner;
		private MyPanelControl myPanelControl1;
		private MyGridControl renderingGridControl;
		private MyGridView renderingGridView;
		private GridColumn renderingIDGridColumn;
		private GridColumn renderingTypeGridColumn;
		private GridColumn renderingDateGridColumn;
		private GridColumn renderingSourcePathGridColumn;
		private GridColumn renderingDestinationPathGridColumn;
		private MySimpleButton CmdRemoveRenderQueueItem;
		private MySimpleButton CmdRemoveAllRenderQueueItems;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public InternalListsAndQueuesRenderingContentControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Must run before the control fills its lists, because it initializes the grid view.
		/// </summary>
		public void Initialize(InternalListsAndQueuesForm owner)
		{
			this._owner = owner;
			this.renderingGridView.Init();
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skipped in the designer and while the host is exiting, when MainHost.Instance or its
			// project may not be usable.
			if(DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
				return; // Designer oder Exit-Modus

			// When the update controller rejects this update, the method returns early, so
			// base.DoUpdateUI is skipped and the buttons keep their previous state.
			if(!UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);

			// Remove needs at least one selected row, remove all needs at least one row; both are
			// recomputed on every selection or focus change.
			CmdRemoveRenderQueueItem.Enabled = this.renderingGridView.SelectedRowsCount > 0;
			// Example: three rows and none selected leaves remove disabled and remove all enabled;
			// zero rows disables both.
			CmdRemoveAllRenderQueueItems.Enabled = this.renderingGridView.RowCount > 0;
		}

		public override void InitiallyFillLists()
		{
			// The base fill runs first, and only then is the render list loaded.
			base.InitiallyFillLists();

			// Render
			fillRenderQueueListView();
		}

		/// <summary>
		/// Nothing on this control edits an item, so both transfer methods only defer to the base
		/// class.
		/// </summary>
		public override void FillControlsToItem()
		{
			base.FillControlsToItem();
		}

		public override void FillItemToControls()
		{
			base.FillItemToControls();
		}

		#region - Listviews -

		private void fillRenderQueueListView() 
		{
			#region - Render Container -

			// The manager is disposed right after the jobs are read; the grid keeps only the
			// wrapper array, not the manager.
			using (var __op = new RenderFileOperationManager(MainHost.Instance, MainHost.Instance.Project, StoreInformation.All))
			{
				// StoreInformation.All is passed to the manager; the jobs are read while it is
				// still open.
				var jobs = __op.GetAllDirtyJobsForGui();
				List<RenderWrapper> wrappers = new List<RenderWrapper>();
				// A null job list is treated like an empty one, so the grid is bound to an empty
				// array and shows its empty text.
				if (jobs != null)
				{
					// The Select is lazy, so AddRange enumerates the jobs here, inside the using
					// block, before the manager is disposed.
					wrappers.AddRange(
						jobs
						.Select(renderItem => new RenderWrapper(renderItem))
						);
				}

				// Auffrischung des UIs
				this.renderingGridControl.DataSource = wrappers.ToArray();

				// Selecting the first row after a refill makes the remove button usable right
				// away; with zero rows nothing is selected and both buttons end up disabled.
				if (this.renderingGridView.RowCount > 0)
				{
					this.renderingGridView.SelectRow(0);
				}
			}

			#endregion // - Render Container

			// PerformUpdateUI runs after the new data source is bound, so the button states
			// reflect the refreshed row count and selection.
			PerformUpdateUI();
			// ColumnAutoWidth is off and the path columns start at a width of 20, so fitting after
			// each rebind sizes them to the loaded content.
			this.renderingGridView.BestFitColumns(true);
		}

		#endregion // - Listviews -

		private void CmdRemoveRenderQueueItem_Click(object sender, System.EventArgs e)
		{
			// The wait cursor covers both the deletions and the refill and is released when the
			// using block ends.
			using (new WaitCursor(this))
			{
				// With no row selected the array is empty, so no job is deleted, but the grid is
				// still refilled.
				int[] handles = this.renderingGridView.GetSelectedRows();

				// Row handles are read before any job is deleted, and the grid is refilled only
				// after the loop, so every handle still points at the row it was selected on.
				foreach (var id in handles)
				{
					// The cast holds because the data source is a RenderWrapper array and grouping
					// is switched off, so each handle is a data row.
					var selectedWrapper = (RenderWrapper)this.renderingGridView.GetRow(id);
					// Only the job behind each row is deleted here; the grid keeps showing it
					// until fillRenderQueueListView rebuilds the data source below.
					selectedWrapper.Job.Delete();
				}

				// Auffrischung des UIs
				this.fillRenderQueueListView();
				PerformUpdateUI();
			}
		}

		private void CmdRemoveAllRenderQueueItems_Click(object sender, System.EventArgs e)
		{
			CoreRemoveAllRenderQueueItems();
			PerformUpdateUI();
		}

		/// <summary>
		/// Unlike the button handler, this does not call PerformUpdateUI itself; the refill at the
		/// end does.
		/// </summary>
		internal void CoreRemoveAllRenderQueueItems()
		{
			// Clears the cache for the whole project through a static call, regardless of which
			// rows are selected, then rebuilds the list.
			RenderFileOperationManager.ClearCacheAll(MainHost.Instance.Project);

			// Auffrischung des UIs
			this.fillRenderQueueListView();
		}

		private void renderingGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			// Only the Date column gets custom text; every other column shows its bound value
			// unchanged.
			if (e.Column == this.renderingDateGridColumn)
			{
				// The cast assumes every value in the Date column is a DateTime; any other value
				// would throw here.
				e.DisplayText = ProducerStringHelper.FormatDateAndTime((DateTime)e.Value);
			}
		}

		/// <summary>
		/// Focus and selection changes both refresh the button states, because either can change
		/// SelectedRowsCount.
		/// </summary>
		private void renderingGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		private void renderingGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the grid and buttons are released
			// through the base class as child controls.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.myPanelControl1 = new MyPanelControl();
			this.renderingGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
			this.renderingGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
			this.renderingIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.renderingTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.renderingDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.renderingSourcePathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.renderingDestinationPathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.CmdRemoveRenderQueueItem = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.CmdRemoveAllRenderQueueItems = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();

			((System.ComponentModel.ISupportInitialize)(this.myPanelControl1)).BeginInit();
			this.myPanelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.renderingGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.renderingGridView)).BeginInit();

			this.SuspendLayout();

			// myPanelControl1
			
			this.myPanelControl1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right;
			this.myPanelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.myPanelControl1.Appearance.Options.UseBackColor = true;
			this.myPanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.myPanelControl1.Controls.Add(this.renderingGridControl);
			this.myPanelControl1.Location = new System.Drawing.Point(0, 0);
			this.myPanelControl1.Name = "myPanelControl1";
			this.myPanelControl1.Size = new System.Drawing.Size(416, 344);
			this.myPanelControl1.TabIndex = 3;
			
			// renderingGridControl
			
			this.renderingGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.renderingGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.renderingGridControl.Location = new System.Drawing.Point(0, 0);
			this.renderingGridControl.MainView = this.renderingGridView;
			this.renderingGridControl.Name = "renderingGridControl";
			this.renderingGridControl.Size = new System.Drawing.Size(416, 344);
			this.renderingGridControl.TabIndex = 3;
			this.renderingGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.renderingGridView});
			
			// renderingGridView
			
			this.renderingGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.renderingGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.renderingGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.renderingGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.renderingGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.renderingGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.renderingGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.renderingGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.renderingGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.renderingGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.renderingGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.renderingIDGridColumn,
            this.renderingTypeGridColumn,
            this.renderingDateGridColumn,
            this.renderingSourcePathGridColumn,
            this.renderingDestinationPathGridColumn});
			this.renderingGridView.EmptyText = "Keine Elemente";
			this.renderingGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.renderingGridView.GridControl = this.renderingGridControl;
			this.renderingGridView.Name = "renderingGridView";
			this.renderingGridView.OptionsBehavior.Editable = false;
			this.renderingGridView.OptionsCustomization.AllowColumnMoving = false;
			this.renderingGridView.OptionsCustomization.AllowFilter = false;
			this.renderingGridView.OptionsCustomization.AllowGroup = false;
			this.renderingGridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.renderingGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.renderingGridView.OptionsSelection.UseIndicatorForSelection = false;
			this.renderingGridView.OptionsView.ColumnAutoWidth = false;
			this.renderingGridView.OptionsView.EnableAppearanceEvenRow = true;
			this.renderingGridView.OptionsView.EnableAppearanceOddRow = true;
			this.renderingGridView.OptionsView.ShowGroupPanel = false;
			this.renderingGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			this.renderingGridView.OptionsView.ShowIndicator = false;
			this.renderingGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
			this.renderingGridView.SelectionChanged += renderingGridView_SelectionChanged;
			this.renderingGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.renderingGridView_FocusedRowChanged);
			this.renderingGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.renderingGridView_CustomColumnDisplayText);
			
			// renderingIDGridColumn
			
			this.renderingIDGridColumn.Caption = "ID";
			this.renderingIDGridColumn.FieldName = "ID";
			this.renderingIDGridColumn.Name = "renderingIDGridColumn";
			this.renderingIDGridColumn.OptionsColumn.AllowMove = false;
			this.renderingIDGridColumn.OptionsColumn.AllowShowHide = false;
			this.renderingIDGridColumn.OptionsColumn.AllowSize = false;
			this.renderingIDGridColumn.OptionsColumn.FixedWidth = true;
			this.renderingIDGridColumn.Visible = true;
			this.renderingIDGridColumn.VisibleIndex = 0;
			this.renderingIDGridColumn.Width = 80;

			// renderingTypeGridColumn
			
			this.renderingTypeGridColumn.Caption = "Typ";
			this.renderingTypeGridColumn.FieldName = "Type";
			this.renderingTypeGridColumn.Name = "renderingTypeGridColumn";
			this.renderingTypeGridColumn.OptionsColumn.AllowMove = false;
			this.renderingTypeGridColumn.OptionsColumn.AllowShowHide = false;
			this.renderingTypeGridColumn.OptionsColumn.AllowSize = false;
			this.renderingTypeGridColumn.OptionsColumn.FixedWidth = true;
			this.renderingTypeGridColumn.Visible = true;
			this.renderingTypeGridColumn.VisibleIndex = 1;
			this.renderingTypeGridColumn.Width = 80;

			// renderingDateGridColumn
			
			this.renderingDateGridColumn.Caption = "Datum";
			this.renderingDateGridColumn.FieldName = "Date";
			this.renderingDateGridColumn.MinWidth = 140;
			this.renderingDateGridColumn.Name = "renderingDateGridColumn";
			this.renderingDateGridColumn.OptionsColumn.AllowMove = false;
			this.renderingDateGridColumn.OptionsColumn.AllowShowHide = false;
			this.renderingDateGridColumn.OptionsColumn.AllowSize = false;
			this.renderingDateGridColumn.OptionsColumn.FixedWidth = true;
			this.renderingDateGridColumn.Visible = true;
			this.renderingDateGridColumn.VisibleIndex = 2;
			this.renderingDateGridColumn.Width = 140;
			
			// renderingSourcePathGridColumn
			
			this.renderingSourcePathGridColumn.Caption = "Quellpfad";
			this.renderingSourcePathGridColumn.FieldName = "SourcePath";
			this.renderingSourcePathGridColumn.Name = "renderingSourcePathGridColumn";
			this.renderingSourcePathGridColumn.Visible = true;
			this.renderingSourcePathGridColumn.VisibleIndex = 3;
			this.renderingSourcePathGridColumn.Width = 20;
			
			// renderingDestinationPathGridColumn
			
			this.renderingDestinationPathGridColumn.Caption = "Zielpfad";
			this.renderingDestinationPathGridColumn.FieldName = "DestinationPath";
			this.renderingDestinationPathGridColumn.Name = "renderingDestinationPathGridColumn";
			this.renderingDestinationPathGridColumn.Visible = true;
			this.renderingDestinationPathGridColumn.VisibleIndex = 4;
			this.renderingDestinationPathGridColumn.Width = 20;

			// CmdRemoveRenderQueueItem
			
			this.CmdRemoveRenderQueueItem.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.CmdRemoveRenderQueueItem.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.CmdRemoveRenderQueueItem.Appearance.Options.UseFont = true;
			this.CmdRemoveRenderQueueItem.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((byte)(185)), ((byte)(185)), ((byte)(185)));
			this.CmdRemoveRenderQueueItem.AppearanceDisabled.Options.UseForeColor = true;
			this.CmdRemoveRenderQueueItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.CmdRemoveRenderQueueItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CmdRemoveRenderQueueItem.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.CmdRemoveRenderQueueItem.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.CmdRemoveRenderQueueItem.Location = new System.Drawing.Point(426, 0);
			this.CmdRemoveRenderQueueItem.Name = "CmdRemoveRenderQueueItem";
			this.CmdRemoveRenderQueueItem.Size = new System.Drawing.Size(93, 26);
			this.CmdRemoveRenderQueueItem.TabIndex = 4;
			this.CmdRemoveRenderQueueItem.Text = "&ENTFERNEN";
			this.CmdRemoveRenderQueueItem.WantDrawFocusRectangle = true;
			this.CmdRemoveRenderQueueItem.Click += new System.EventHandler(this.CmdRemoveRenderQueueItem_Click);
			
			// CmdRemoveAllRenderQueueItems
			
			this.CmdRemoveAllRenderQueueItems.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
			this.CmdRemoveAllRenderQueueItems.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.CmdRemoveAllRenderQueueItems.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.CmdRemoveAllRenderQueueItems.Appearance.Options.UseFont = true;
			this.CmdRemoveAllRenderQueueItems.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((byte)(185)), ((byte)(185)), ((byte)(185)));
			this.CmdRemoveAllRenderQueueItems.AppearanceDisabled.Options.UseForeColor = true;
			this.CmdRemoveAllRenderQueueItems.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.CmdRemoveAllRenderQueueItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CmdRemoveAllRenderQueueItems.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.CmdRemoveAllRenderQueueItems.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.CmdRemoveAllRenderQueueItems.Location = new System.Drawing.Point(426, 33);
			this.CmdRemoveAllRenderQueueItems.Name = "CmdRemoveAllRenderQueueItems";
			this.CmdRemoveAllRenderQueueItems.Size = new System.Drawing.Size(93, 26);
			this.CmdRemoveAllRenderQueueItems.TabIndex = 5;
			this.CmdRemoveAllRenderQueueItems.Text = "&ALLE ENTF.";
			this.CmdRemoveAllRenderQueueItems.ToolTip = "Strg+A zum Leeren <i>aller</i> Listen";
			this.CmdRemoveAllRenderQueueItems.WantDrawFocusRectangle = true;
			this.CmdRemoveAllRenderQueueItems.Click += new System.EventHandler(this.CmdRemoveAllRenderQueueItems_Click);
			
			// InternalListsAndQueuesRenderingContentControl
			
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((byte)(79)), ((byte)(79)), ((byte)(79)));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.myPanelControl1);
			this.Controls.Add(this.CmdRemoveRenderQueueItem);
			this.Controls.Add(this.CmdRemoveAllRenderQueueItems);
			this.Name = "InternalListsAndQueuesRenderingContentControl";
			this.Size = new System.Drawing.Size(519, 344);

			((System.ComponentModel.ISupportInitialize)(this.myPanelControl1)).EndInit();
			this.myPanelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.renderingGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.renderingGridView)).EndInit();

			this.ResumeLayout( false );
		}
		#endregion
	}
}
