/*
 * Lists the change-log entries of one provider in a sortable four-column list view and shows the
 * single selected entry in a read-only details panel. Initialize stores the provider and hooks the
 * host form's Shown event. When the form is shown, the list is cleared, a background worker
 * fetches the entries and reports each one, and the progress handler appends a row per entry.
 * Selecting a row refreshes the UI, which shows the panel only for exactly one selection, and
 * copies that row into the text boxes. The list view's saved state is restored on load and saved
 * when the form closes.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Tools;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.ChangeLog;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeGui.Progress;
#endregion

namespace NorvoFen.Main.UI.ChangeLog
{
	public class ItemChangeLogUserControl : DevExpressXtraUserControlBase
	{
		#region Helper Types

		/// <summary>
		/// Carries one entry from the background worker to the progress handler, along with its
		/// position and the size of the collection.
		/// </summary>
		private class Info
		{
			public WebChangeLogItem ChangeLogItem;
			public int Index;
			public int Count;
		}

		#endregion

		#region Construction, Initialization and Early Destruction
		
		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public ItemChangeLogUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// form_Shown calls this before loading, because it empties the list and would discard rows
		/// added earlier.
		/// </summary>
		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			this.changeLogListView.Items.Clear();
			this.changeLogListView.ColumnTypes = new Type[]
			{
				typeof(DateTime), typeof(string), typeof(string), typeof(string)
			};
		}

		/// <summary>
		/// Nothing happens while the host is exiting or when the controller filters this update
		/// out. MultiSelect is false, so the selected count is zero or one and the panel toggles
		/// between hidden and shown.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (!MainHost.Current.IsExiting)
			{
				if (UuiController.ShouldProcess(information))
				{
					base.DoUpdateUI(information);

					this.detailsPanel.Visible = (this.changeLogListView.SelectedItems.Count == 1);
				}
			}
		}

		/// <summary>
		/// Set by Initialize and read inside the worker delegate in form_Shown.
		/// </summary>
		private IWebChangeLogProvider _item;

		public void Initialize(IWebChangeLogProvider item)
		{
			_item = item;

			// FindForm returns null if the control is not yet on a form. In that case no Shown
			// handler is attached and the list is never filled, so call Initialize after the
			// control is placed.
			Form form = this.FindForm();

			if (form != null)
			{
				form.Shown += new EventHandler(this.form_Shown);
			}
		}

		private void AddItemToList(WebChangeLogItem changeLogItem)
		{
			ListViewItem item = new ListViewItem();
			updateItemInList(item, changeLogItem);
			this.changeLogListView.Items.Add(item);
		}

		private static void updateItemInList(ListViewItem item, WebChangeLogItem changeLogItem)
		{
			// A new ListViewItem starts with one sub-item, and padding to four keeps the indexed
			// writes below in range.
			while (item.SubItems.Count < 4)
			{
				item.SubItems.Add(string.Empty);
			}

			item.SubItems[0].Text = ProducerStringHelper.FormatDateAndTime(changeLogItem.DateOfOperation);
			// Keeps the raw DateTime next to the formatted text, matching the DateTime column type
			// set in InitiallyFillLists.
			item.SubItems[0].Tag = changeLogItem.DateOfOperation;
			item.SubItems[1].Text = changeLogItem.UserSamName;
			item.SubItems[2].Text = StringHelper.GetEnumDescription(changeLogItem.OperationType);
			// For example, TableID 42 and TableName "Orders" give "42, Orders".
			item.SubItems[3].Text = string.Format("{0}, {1}", changeLogItem.TableID, changeLogItem.TableName);

			item.Tag = changeLogItem;

			// The keys name images in changeLogImageList. EditItem keeps the default colour, and
			// any other operation type gets no image.
			switch (changeLogItem.OperationType)
			{
				case WebChangeLogOperationType.NewItem:
					{
						item.ImageKey = "changelog-new";
						item.ForeColor = Color.Green;
					}
					break;

				case WebChangeLogOperationType.EditItem:
					{
						item.ImageKey = "changelog-edit";
					}
					break;

				case WebChangeLogOperationType.DeleteItem:
					{
						item.ImageKey = "changelog-delete";
						item.ForeColor = Color.Red;
					}
					break;
			}
		}

		#endregion

		#region Work

		private void UpdateDetailsPanel()
		{
			if (this.changeLogListView.SelectedItems.Count == 1)
			{
				ListViewItem viewItem = this.changeLogListView.SelectedItems[0];
				// The Tag holds the entry set by updateItemInList, so the table ID and name come
				// from it rather than from the combined fourth column.
				WebChangeLogItem wcli = (WebChangeLogItem)viewItem.Tag;

				this.detailsDateTextBox.Text = viewItem.SubItems[0].Text;
				this.detailsUserTextBox.Text = viewItem.SubItems[1].Text;
				this.detailsOperationTextBox.Text = viewItem.SubItems[2].Text;

				this.detailsTableIDTextBox.Text = wcli.TableID.ToString();
				this.detailsTableNameTextBox.Text = wcli.TableName;
			}
		}

		#endregion

		#region Event Handling

		private void ItemChangeLogUserControl_Load(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				PersistanceHelper.RestoreState(this.changeLogListView);

				// Pairs with the restore above so the list view's state is saved when the form
				// closes.
				this.FindForm().FormClosing += new FormClosingEventHandler(this.ItemChangeLogUserControl_FormClosing);

				PerformUpdateUI();
			}
		}

		private void ItemChangeLogUserControl_FormClosing(object sender, FormClosingEventArgs e)
		{
			PersistanceHelper.SaveState(this.changeLogListView);
		}

		private void changeLogListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				// Runs the UI update first so the panel's visibility matches the selection. When
				// nothing is selected, the text boxes keep their old values behind the hidden
				// panel.
				base.PerformUpdateUI();
				UpdateDetailsPanel();
			}
		}

		private void form_Shown(object sender_, EventArgs e_)
		{
			InitiallyFillLists();

			// Redrawing of the list view is paused for the whole using block while rows are added.
			using (TemporaryRedrawPauser trp = new TemporaryRedrawPauser(this.changeLogListView))
			{
				// The work is supplied as two delegates. The first fetches and reports entries,
				// and the second receives each report.
				using (
					BackgroundWorkerLongProgressGui bwlp =
						new BackgroundWorkerLongProgressGui(MainHost.Current,
						delegate(object sender, DoWorkEventArgs e)
						{
							BackgroundWorkerLongProgress p =
								(BackgroundWorkerLongProgress)sender;

							WebChangeLogItemCollection wclic =
								MainHost.Current.WebProject.ChangeLogManager.GetItemsForProvider(_item);

							if (wclic != null)
							{
								int index = 0;
								foreach (WebChangeLogItem wcli in wclic)
								{
									// Checked before each entry. On cancel, the remaining entries
									// are not reported and the rows already added stay.
									if (p.CancellationPending)
									{
										e.Cancel = true;
										return;
									}

									// The percentage is always 0 and the entry travels in
									// UserState. The sleep costs at least a millisecond per entry.
									p.ReportProgress(0, new Info { Count = wclic.Count, Index = index, ChangeLogItem = wcli });
									Thread.Sleep(1);

									index++;
								}
							}
						},
						delegate(object sender, ProgressChangedEventArgs e)
						{
							Info inf = (Info)e.UserState;

							// Only ChangeLogItem is read, and each report appends exactly one row.
							this.AddItemToList(inf.ChangeLogItem);
						},
						BackgroundWorkerLongProgressGui.CancellationMode.Default))
				{
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Content
		
		#region Designer generated code

		/// <summary>
		/// Required method for Windows Forms Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ItemChangeLogUserControl));
			this.changeLogImageList = new ImageList(this.components);
			this.changeLogListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
			this.detailsPanel = new DevExpress.XtraEditors.PanelControl();
			this.detailsTableNameTextBox = new DevExpress.XtraEditors.TextEdit();
			this.detailsTableIDTextBox = new DevExpress.XtraEditors.TextEdit();
			this.detailsOperationTextBox = new DevExpress.XtraEditors.TextEdit();
			this.label4 = new DevExpress.XtraEditors.LabelControl();
			this.detailsUserTextBox = new DevExpress.XtraEditors.TextEdit();
			this.label3 = new DevExpress.XtraEditors.LabelControl();
			this.detailsDateTextBox = new DevExpress.XtraEditors.TextEdit();
			this.label2 = new DevExpress.XtraEditors.LabelControl();
			this.label1 = new DevExpress.XtraEditors.LabelControl();
			((ISupportInitialize)(this.groupBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)(this.detailsPanel)).BeginInit();
			this.detailsPanel.SuspendLayout();
			((ISupportInitialize)(this.detailsTableNameTextBox.Properties)).BeginInit();
			((ISupportInitialize)(this.detailsTableIDTextBox.Properties)).BeginInit();
			((ISupportInitialize)(this.detailsOperationTextBox.Properties)).BeginInit();
			((ISupportInitialize)(this.detailsUserTextBox.Properties)).BeginInit();
			((ISupportInitialize)(this.detailsDateTextBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// changeLogImageList
			// 
			this.changeLogImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("changeLogImageList.ImageStream")));
			this.changeLogImageList.TransparentColor = Color.Transparent;
			this.changeLogImageList.Images.SetKeyName(0, "changelog-delete");
			this.changeLogImageList.Images.SetKeyName(1, "changelog-edit");
			this.changeLogImageList.Images.SetKeyName(2, "changelog-new");
			this.changeLogImageList.Images.SetKeyName(3, "changelog-release");
			// 
			// changeLogListView
			// 
			this.changeLogListView.AccessibleDescription = null;
			this.changeLogListView.AccessibleName = null;
			resources.ApplyResources(this.changeLogListView, "changeLogListView");
			this.changeLogListView.AutoCheckSelected = true;
			this.changeLogListView.BackgroundImage = null;
			this.changeLogListView.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
			this.changeLogListView.ColumnTypes = null;
			this.changeLogListView.Font = null;
			this.changeLogListView.FullRowSelect = true;
			this.changeLogListView.HideSelection = false;
			this.changeLogListView.MultiSelect = false;
			this.changeLogListView.Name = "changeLogListView";
			this.changeLogListView.ShowItemToolTips = true;
			this.changeLogListView.SmallImageList = this.changeLogImageList;
			this.changeLogListView.UseCompatibleStateImageBehavior = false;
			this.changeLogListView.UseTriStateCheckBoxes = false;
			this.changeLogListView.View = View.Details;
			this.changeLogListView.SelectedIndexChanged += new EventHandler(this.changeLogListView_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.detailsPanel);
			this.groupBox1.Name = "groupBox1";
			// 
			// detailsPanel
			// 
			this.detailsPanel.AccessibleDescription = null;
			this.detailsPanel.AccessibleName = null;
			resources.ApplyResources(this.detailsPanel, "detailsPanel");
			this.detailsPanel.Appearance.BackColor = Color.Transparent;
			this.detailsPanel.Appearance.Options.UseBackColor = true;
			this.detailsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.detailsPanel.Controls.Add(this.detailsTableNameTextBox);
			this.detailsPanel.Controls.Add(this.detailsTableIDTextBox);
			this.detailsPanel.Controls.Add(this.detailsOperationTextBox);
			this.detailsPanel.Controls.Add(this.label4);
			this.detailsPanel.Controls.Add(this.detailsUserTextBox);
			this.detailsPanel.Controls.Add(this.label3);
			this.detailsPanel.Controls.Add(this.detailsDateTextBox);
			this.detailsPanel.Controls.Add(this.label2);
			this.detailsPanel.Controls.Add(this.label1);
			this.detailsPanel.Name = "detailsPanel";
			// 
			// detailsTableNameTextBox
			// 
			resources.ApplyResources(this.detailsTableNameTextBox, "detailsTableNameTextBox");
			this.detailsTableNameTextBox.BackgroundImage = null;
			this.detailsTableNameTextBox.EditValue = null;
			this.detailsTableNameTextBox.Name = "detailsTableNameTextBox";
			this.detailsTableNameTextBox.Properties.AccessibleDescription = null;
			this.detailsTableNameTextBox.Properties.AccessibleName = null;
			this.detailsTableNameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("detailsTableNameTextBox.Properties.AutoHeight")));
			this.detailsTableNameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsTableNameTextBox.Properties.Mask.AutoComplete")));
			this.detailsTableNameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsTableNameTextBox.Properties.Mask.BeepOnError")));
			this.detailsTableNameTextBox.Properties.Mask.EditMask = resources.GetString("detailsTableNameTextBox.Properties.Mask.EditMask");
			this.detailsTableNameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsTableNameTextBox.Properties.Mask.IgnoreMaskBlank")));
			this.detailsTableNameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsTableNameTextBox.Properties.Mask.MaskType")));
			this.detailsTableNameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsTableNameTextBox.Properties.Mask.PlaceHolder")));
			this.detailsTableNameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsTableNameTextBox.Properties.Mask.SaveLiteral")));
			this.detailsTableNameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsTableNameTextBox.Properties.Mask.ShowPlaceHolders")));
			this.detailsTableNameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsTableNameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
			this.detailsTableNameTextBox.Properties.NullValuePrompt = resources.GetString("detailsTableNameTextBox.Properties.NullValuePrompt");
			this.detailsTableNameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsTableNameTextBox.Properties.NullValuePromptShowForEmptyValue")));
			this.detailsTableNameTextBox.Properties.ReadOnly = true;
			this.detailsTableNameTextBox.TabStop = false;
			// 
			// detailsTableIDTextBox
			// 
			resources.ApplyResources(this.detailsTableIDTextBox, "detailsTableIDTextBox");
			this.detailsTableIDTextBox.BackgroundImage = null;
			this.detailsTableIDTextBox.EditValue = null;
			this.detailsTableIDTextBox.Name = "detailsTableIDTextBox";
			this.detailsTableIDTextBox.Properties.AccessibleDescription = null;
			this.detailsTableIDTextBox.Properties.AccessibleName = null;
			this.detailsTableIDTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("detailsTableIDTextBox.Properties.AutoHeight")));
			this.detailsTableIDTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsTableIDTextBox.Properties.Mask.AutoComplete")));
			this.detailsTableIDTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsTableIDTextBox.Properties.Mask.BeepOnError")));
			this.detailsTableIDTextBox.Properties.Mask.EditMask = resources.GetString("detailsTableIDTextBox.Properties.Mask.EditMask");
			this.detailsTableIDTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsTableIDTextBox.Properties.Mask.IgnoreMaskBlank")));
			this.detailsTableIDTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsTableIDTextBox.Properties.Mask.MaskType")));
			this.detailsTableIDTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsTableIDTextBox.Properties.Mask.PlaceHolder")));
			this.detailsTableIDTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsTableIDTextBox.Properties.Mask.SaveLiteral")));
			this.detailsTableIDTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsTableIDTextBox.Properties.Mask.ShowPlaceHolders")));
			this.detailsTableIDTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsTableIDTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
			this.detailsTableIDTextBox.Properties.NullValuePrompt = resources.GetString("detailsTableIDTextBox.Properties.NullValuePrompt");
			this.detailsTableIDTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsTableIDTextBox.Properties.NullValuePromptShowForEmptyValue")));
			this.detailsTableIDTextBox.Properties.ReadOnly = true;
			this.detailsTableIDTextBox.TabStop = false;
			// 
			// detailsOperationTextBox
			// 
			resources.ApplyResources(this.detailsOperationTextBox, "detailsOperationTextBox");
			this.detailsOperationTextBox.BackgroundImage = null;
			this.detailsOperationTextBox.EditValue = null;
			this.detailsOperationTextBox.Name = "detailsOperationTextBox";
			this.detailsOperationTextBox.Properties.AccessibleDescription = null;
			this.detailsOperationTextBox.Properties.AccessibleName = null;
			this.detailsOperationTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("detailsOperationTextBox.Properties.AutoHeight")));
			this.detailsOperationTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsOperationTextBox.Properties.Mask.AutoComplete")));
			this.detailsOperationTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsOperationTextBox.Properties.Mask.BeepOnError")));
			this.detailsOperationTextBox.Properties.Mask.EditMask = resources.GetString("detailsOperationTextBox.Properties.Mask.EditMask");
			this.detailsOperationTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsOperationTextBox.Properties.Mask.IgnoreMaskBlank")));
			this.detailsOperationTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsOperationTextBox.Properties.Mask.MaskType")));
			this.detailsOperationTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsOperationTextBox.Properties.Mask.PlaceHolder")));
			this.detailsOperationTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsOperationTextBox.Properties.Mask.SaveLiteral")));
			this.detailsOperationTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsOperationTextBox.Properties.Mask.ShowPlaceHolders")));
			this.detailsOperationTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsOperationTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
			this.detailsOperationTextBox.Properties.NullValuePrompt = resources.GetString("detailsOperationTextBox.Properties.NullValuePrompt");
			this.detailsOperationTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsOperationTextBox.Properties.NullValuePromptShowForEmptyValue")));
			this.detailsOperationTextBox.Properties.ReadOnly = true;
			this.detailsOperationTextBox.TabStop = false;
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// detailsUserTextBox
			// 
			resources.ApplyResources(this.detailsUserTextBox, "detailsUserTextBox");
			this.detailsUserTextBox.BackgroundImage = null;
			this.detailsUserTextBox.EditValue = null;
			this.detailsUserTextBox.Name = "detailsUserTextBox";
			this.detailsUserTextBox.Properties.AccessibleDescription = null;
			this.detailsUserTextBox.Properties.AccessibleName = null;
			this.detailsUserTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("detailsUserTextBox.Properties.AutoHeight")));
			this.detailsUserTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsUserTextBox.Properties.Mask.AutoComplete")));
			this.detailsUserTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsUserTextBox.Properties.Mask.BeepOnError")));
			this.detailsUserTextBox.Properties.Mask.EditMask = resources.GetString("detailsUserTextBox.Properties.Mask.EditMask");
			this.detailsUserTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsUserTextBox.Properties.Mask.IgnoreMaskBlank")));
			this.detailsUserTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsUserTextBox.Properties.Mask.MaskType")));
			this.detailsUserTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsUserTextBox.Properties.Mask.PlaceHolder")));
			this.detailsUserTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsUserTextBox.Properties.Mask.SaveLiteral")));
			this.detailsUserTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsUserTextBox.Properties.Mask.ShowPlaceHolders")));
			this.detailsUserTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsUserTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
			this.detailsUserTextBox.Properties.NullValuePrompt = resources.GetString("detailsUserTextBox.Properties.NullValuePrompt");
			this.detailsUserTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsUserTextBox.Properties.NullValuePromptShowForEmptyValue")));
			this.detailsUserTextBox.Properties.ReadOnly = true;
			this.detailsUserTextBox.TabStop = false;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// detailsDateTextBox
			// 
			resources.ApplyResources(this.detailsDateTextBox, "detailsDateTextBox");
			this.detailsDateTextBox.BackgroundImage = null;
			this.detailsDateTextBox.EditValue = null;
			this.detailsDateTextBox.Name = "detailsDateTextBox";
			this.detailsDateTextBox.Properties.AccessibleDescription = null;
			this.detailsDateTextBox.Properties.AccessibleName = null;
			this.detailsDateTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("detailsDateTextBox.Properties.AutoHeight")));
			this.detailsDateTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsDateTextBox.Properties.Mask.AutoComplete")));
			this.detailsDateTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsDateTextBox.Properties.Mask.BeepOnError")));
			this.detailsDateTextBox.Properties.Mask.EditMask = resources.GetString("detailsDateTextBox.Properties.Mask.EditMask");
			this.detailsDateTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsDateTextBox.Properties.Mask.IgnoreMaskBlank")));
			this.detailsDateTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsDateTextBox.Properties.Mask.MaskType")));
			this.detailsDateTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsDateTextBox.Properties.Mask.PlaceHolder")));
			this.detailsDateTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsDateTextBox.Properties.Mask.SaveLiteral")));
			this.detailsDateTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsDateTextBox.Properties.Mask.ShowPlaceHolders")));
			this.detailsDateTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsDateTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
			this.detailsDateTextBox.Properties.NullValuePrompt = resources.GetString("detailsDateTextBox.Properties.NullValuePrompt");
			this.detailsDateTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsDateTextBox.Properties.NullValuePromptShowForEmptyValue")));
			this.detailsDateTextBox.Properties.ReadOnly = true;
			this.detailsDateTextBox.TabStop = false;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// ItemChangeLogUserControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.changeLogListView);
			this.Name = "ItemChangeLogUserControl";
			this.Load += new EventHandler(this.ItemChangeLogUserControl_Load);
			((ISupportInitialize)(this.groupBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((ISupportInitialize)(this.detailsPanel)).EndInit();
			this.detailsPanel.ResumeLayout(false);
			this.detailsPanel.PerformLayout();
			((ISupportInitialize)(this.detailsTableNameTextBox.Properties)).EndInit();
			((ISupportInitialize)(this.detailsTableIDTextBox.Properties)).EndInit();
			((ISupportInitialize)(this.detailsOperationTextBox.Properties)).EndInit();
			((ISupportInitialize)(this.detailsUserTextBox.Properties)).EndInit();
			((ISupportInitialize)(this.detailsDateTextBox.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Properties

		#endregion
		
		#region Fields
		
		private System.ComponentModel.IContainer components;

		private ImageList changeLogImageList;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl changeLogListView;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;

		private DevExpress.XtraEditors.GroupControl groupBox1;
		private DevExpress.XtraEditors.PanelControl detailsPanel;
		private DevExpress.XtraEditors.TextEdit detailsTableNameTextBox;
		private DevExpress.XtraEditors.TextEdit detailsTableIDTextBox;
		private DevExpress.XtraEditors.TextEdit detailsOperationTextBox;
		private DevExpress.XtraEditors.LabelControl label4;
		private DevExpress.XtraEditors.TextEdit detailsUserTextBox;
		private DevExpress.XtraEditors.LabelControl label3;
		private DevExpress.XtraEditors.TextEdit detailsDateTextBox;
		private DevExpress.XtraEditors.LabelControl label2;
		private DevExpress.XtraEditors.LabelControl label1;
		#endregion
		#endregion
	}
}
