/*
 * Shows every shop article in a read-only, multi-select DevExpress grid with a text filter and a
 * context menu to edit, delete, duplicate or toggle articles as active or inactive. fillGrid loads
 * all articles through ShopArticleController, wraps each in a view model and binds the resulting
 * ShopArticleViewModelCollection as the grid's data source. Each action changes or stores the
 * underlying models, updates that same collection in place (ResetItem, Add or Remove) rather than
 * reloading, and then calls PerformUpdateUI so DoUpdateUI can reset button states from the
 * selection count. Typing in the filter box restarts a timer, and only its tick applies a LIKE
 * filter to the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.Models;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Helper;

namespace NorvoFen.Main.Shop.Articles
{
	/// <summary>
	/// User control for the article list; all runtime setup is skipped in design mode so the
	/// designer can host it without MainHost or skin data.
	/// </summary>
	public class MainShopArticlesControl : DevExpressXtraUserControlBase
	{
		/// <summary>
		/// Fore color for rows whose model is inactive, applied in articlesGridView_RowCellStyle;
		/// it is only assigned outside design mode.
		/// </summary>
		readonly System.Drawing.Color _grayForeColor;
		/// <summary>
		/// Fore color for rows whose model is active.
		/// </summary>
		readonly System.Drawing.Color _normalForeColor;

		public MainShopArticlesControl()
		{
			InitializeComponent();

			if (!DesignMode)
			{
				_grayForeColor = SkinHelper.DisabledTextColor;
				_normalForeColor = SkinHelper.DialogElementTextColor;

				new PopupMenuCloseHelper(contextPopupMenu);
				articlesGridView.Init();
			}
		}

		#region  UIUpdate

		private void MainShopArticlesControl_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				// Lists are filled before FillItemToControls and PerformUpdateUI so the grid
				// already holds data when the button states are computed.
				InitiallyFillLists();
				FillItemToControls();
				PerformUpdateUI();
			}
		}

		/// <summary>
		/// Delete and toggle need at least one selected row, while edit and duplicate need exactly
		/// one. The edit and duplicate handlers rely on this rule, since the edit handler reads
		/// only the first selected row.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (!DesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);

				buttonDelete.Enabled = articlesGridView.SelectedRowsCount > 0;
				buttonSetActiveInactive.Enabled = articlesGridView.SelectedRowsCount > 0;
                buttonEdit.Enabled = articlesGridView.SelectedRowsCount == 1;
                buttonDuplicateArticle.Enabled = articlesGridView.SelectedRowsCount == 1;

            }
		}
        #endregion

        private System.ComponentModel.IContainer components;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit filterTextBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl articlesGridControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView articlesGridView;
		private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn valueGridColumn;

		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			fillGrid();
		}
        
        private void fillGrid()
		{
			// Replacing the data source would otherwise drop the current selection; the preserver
			// restores it after the reload.
			using (new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.GridViewSelectionPreserver(articlesGridView))
			{
                articlesGridControl.DataSource = new ShopArticleViewModelCollection(new ShopArticleController(MainHost.Instance.ShopContext).GetAll().Select(m => m.ToViewModel(MainHost.Instance.ShopContext)).ToList());
			}

		    // A new data source does not keep the view's filter state, so the current text is
		    // applied again.
		    applyFilter();
		}
        
		/// <summary>
		/// Builds the grid's active filter from the trimmed box text, which is empty or
		/// whitespace-only when no filter is set. The box's first button, the clear button, is
		/// shown only while a filter is active.
		/// </summary>
		private void applyFilter()
		{
			string fs = filterTextBox.Text.Trim();

			if (string.IsNullOrEmpty(fs))
			{
				articlesGridView.ActiveFilterString = string.Empty;
				articlesGridView.ActiveFilterEnabled = false;
				filterTextBox.Properties.Buttons[0].Visible = false;
			}
			else
			{
				// % and _ are bracketed so they match literally, and ' is doubled so it stays
				// inside the string literal. Example: 5%_a'b becomes 5[%][_]a''b, giving
				// [FilterSearchString] LIKE '%5[%][_]a''b%'.
				string escaped = fs;
				escaped = escaped.Replace("%", "[%]");
				escaped = escaped.Replace("_", "[_]");
				escaped = escaped.Replace("'", "''");
                articlesGridView.ActiveFilterString = "[" + "FilterSearchString" + "]" + " LIKE '%" + escaped + "%'";
				articlesGridView.ActiveFilterEnabled = true;
				filterTextBox.Properties.Buttons[0].Visible = true;
			}
		}

        #region edit/new/delete

        private void buttonEdit_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Only the first selected row is used; DoUpdateUI enables this button just for a
			// single selection.
			int selectedRowHandle = articlesGridView.GetSelectedRows()[0];
		    var model = (ShopArticleViewModel)articlesGridView.GetRow(selectedRowHandle);

            using (var dlg = new ShopArticleEditForm())
            {
                // The dialog gets the row's own model object, and after OK that same object is
                // stored, so the grid row shows the edit without a reload.
                dlg.Initialize(model.Model, null);

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    var project = MainHost.Instance.ShopContext;

                    ShopStoreHelper.ProtectStore(() =>
                    {
                        new ShopArticleController(project).Store(model.Model);
                    });

                    // The view model is refilled from the stored model, and ResetItem tells the
                    // bound grid that this one row changed.
                    model.RefillViewModel(project);

                    ((ShopArticleViewModelCollection)articlesGridControl.DataSource).ResetItem(((ShopArticleViewModelCollection)articlesGridControl.DataSource).IndexOf(model));

                    articlesGridView.BeginDataUpdate();

                    // Turning RowAutoHeight off and on again inside the data update makes the view
                    // measure row heights again for the changed content.
                    articlesGridView.OptionsView.RowAutoHeight = false;
                    articlesGridView.OptionsView.RowAutoHeight = true;

                    articlesGridView.EndDataUpdate();
                    PerformUpdateUI();
                }
            }
        }

		private void buttonDelete_ItemClick(object sender, ItemClickEventArgs e)
		{
            // The prompt switches between singular and plural by the selection count, and No is
            // the default button.
            DialogResult result = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
            {
                Owner = this,
                Text = articlesGridView.SelectedRowsCount == 1 ? "Möchten Sie den Artikel wirklich endgültig löschen?" : "Möchten Sie die Artikel wirklich endgültig löschen?",
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, "Artikel löschen").SetButtonText(DialogResult.No, Properties.Resources.CancelButton));

            if (result == DialogResult.Yes)
			{
				using (new EltaTor.WinForms.Common.WaitCursor(this))
				{
                    var controller = new ShopArticleController(MainHost.Instance.ShopContext);

                    // Rows are only collected while iterating and removed from the collection
                    // afterwards, because removing them inside the loop would shift the row
                    // handles still to be read.
                    List<ShopArticleViewModel> deleted = new List<ShopArticleViewModel>();
					foreach (int selectedRowHandle in articlesGridView.GetSelectedRows())
					{
                        ShopArticleViewModel model = (ShopArticleViewModel)articlesGridView.GetRow(selectedRowHandle);
						deleted.Add(model);

                        controller.Delete(model.Model);
                    }

                    deleted.ForEach(u => ((ShopArticleViewModelCollection)articlesGridControl.DataSource).Remove(u));
				}
				PerformUpdateUI();
			}
		}

		/// <summary>
		/// Each selected row is flipped on its own, so a mixed selection swaps states row by row:
		/// an active and an inactive row become inactive and active. All stores run inside one
		/// ProtectStore call.
		/// </summary>
		private void buttonSetActiveInactive_ItemClick(object sender, ItemClickEventArgs e)
        {
		    var project = MainHost.Instance.ShopContext;
            var controller = new ShopArticleController(project);

            ShopStoreHelper.ProtectStore(() =>
            {
                foreach (int selectedRowHandle in articlesGridView.GetSelectedRows())
                {
                    ShopArticleViewModel model = (ShopArticleViewModel)articlesGridView.GetRow(selectedRowHandle);

                    model.Model.IsActive = !model.Model.IsActive;

                    controller.Store(model.Model);
                    model.RefillViewModel(project);

                    ((ShopArticleViewModelCollection)articlesGridControl.DataSource).ResetItem(((ShopArticleViewModelCollection)articlesGridControl.DataSource).IndexOf(model));
                }
            });

		    PerformUpdateUI();
        }

		private void buttonNew_Click(object sender, EventArgs e)
		{
            using (var dlg = new ShopArticleEditForm())
            {
                // The new model is neither stored nor added to the grid unless the dialog returns
                // OK; if the dialog is cancelled, the model is discarded.
                var model = (new ShopArticleModel()).Initialize(MainHost.Instance.ShopContext);

                dlg.Initialize(model, null);

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    ShopStoreHelper.ProtectStore(() =>
                    {
                        new ShopArticleController(MainHost.Instance.ShopContext).Store(model);
                    });

                    ((ShopArticleViewModelCollection)articlesGridControl.DataSource).Add(model.ToViewModel(MainHost.Instance.ShopContext));

                    PerformUpdateUI();
                }
            }
        }
        #endregion

        #region Grid events
        private void articlesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		private void articlesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		/// <summary>
		/// A right-click on a row first makes it the only selection, so the menu actions apply to
		/// that row. A click outside any row shows no menu.
		/// </summary>
		private void articlesGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			var view = (GridView)sender;

			GridHitInfo hitInfo = view.CalcHitInfo(e.Point);
			if (hitInfo.InRow)
			{
				view.SafeSelectSingleRow(hitInfo.RowHandle);

				contextPopupMenu.ShowPopup(Control.MousePosition);
			}
		}

		private void articlesGridView_SingleClick(object sender, SingleClickEventArgs e)
		{
			// The UI update runs first so buttonEdit.Enabled reflects the selection after the
			// click; the editor opens only when exactly one row is selected.
			PerformUpdateUI();

            if (buttonEdit.Enabled)
            {
                buttonEdit.PerformClick();
            }
        }

		private void articlesGridView_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e)
		{
			contextPopupMenu.ShowPopup(e.ScreenPosition);
		}
		#endregion

		#region filter
		/// <summary>
		/// Each change restarts the timer, so the filter is applied only once typing pauses for the
		/// timer's interval.
		/// </summary>
		private void filterTextBox_EditValueChanged(object sender, EventArgs e)
		{
			filterTimer.Stop();
			filterTimer.Start();
		}

		private void filterTextBox_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
            filterTextBox.Text = string.Empty;
            filterTextBox.Properties.Buttons[0].Visible = false;

            // Setting the text above can restart the timer; stopping it here drops that pending
            // tick, because the filter is applied at once below.
            filterTimer.Stop();

            _previousFilter = string.Empty;
            applyFilter();
        }

        /// <summary>
        /// Holds the last applied filter text, trimmed and lowercased; it starts as null, so the
        /// first tick always applies.
        /// </summary>
        private string _previousFilter;
		/// <summary>
		/// Acts as a one-shot timer. Because the comparison is lowercased, a change in case only,
		/// such as Tee to tee, does not apply the filter again.
		/// </summary>
		private void filterTimer_Tick(object sender, EventArgs e)
		{
            filterTimer.Stop();

            var filterValue = filterTextBox.Text.Trim().ToLowerInvariant();
            if (_previousFilter != filterValue)
            {
                _previousFilter = filterValue;

                // Layout is suspended while the filter changes and resumed without forcing an
                // immediate layout pass.
                SuspendLayout();

                applyFilter();

                ResumeLayout(false);
            }
        }
        #endregion

        /// <summary>
        /// Bar items shared by the context menu; DoUpdateUI sets whether they are enabled.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem buttonEdit;
		private DevExpress.XtraBars.BarButtonItem buttonDelete;
		private DevExpress.XtraBars.BarButtonItem buttonSetActiveInactive;

		private void articlesGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
            // Rows of inactive articles are drawn in the disabled text color, and all other rows
            // in the normal dialog color.
            var model = (ShopArticleViewModel)articlesGridView.GetRow(e.RowHandle);

			e.Appearance.ForeColor = model.Model.IsActive ? _normalForeColor : _grayForeColor;
		}
        
		private DevExpress.XtraBars.BarButtonItem buttonDuplicateArticle;

		private DevExpress.XtraGrid.Columns.GridColumn priceGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn activeGridColumn;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu contextPopupMenu;
		/// <summary>
		/// Debounce timer for the filter box; the designer sets no Interval, so the Windows Forms
		/// default applies.
		/// </summary>
		private System.Windows.Forms.Timer filterTimer;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonNew2;
		private DevExpress.XtraGrid.Columns.GridColumn imageGridColumn;

		/// <summary>
		/// Clones each selected row through ShopArticleCloneController and appends the clone's view
		/// model to the bound collection inside one ProtectStore call.
		/// </summary>
		private void buttonDuplicateArticle_ItemClick(object sender, ItemClickEventArgs e)
        {
            var project = MainHost.Instance.ShopContext;
            var clones = new List<ShopArticleViewModel>();

            using (new EltaTor.WinForms.Common.WaitCursor(this, EltaTor.WinForms.Common.WaitCursorOption.ChangeActiveApiWindow))
            {
                ShopStoreHelper.ProtectStore(() =>
                {
                    foreach (int selectedRowHandle in articlesGridView.GetSelectedRows())
                    {
                        ShopArticleViewModel model = (ShopArticleViewModel)articlesGridView.GetRow(selectedRowHandle);

                        ShopArticleModel clone = new ShopArticleCloneController(project).CloneArticle(model.Model);
                        var cloneModel = clone.ToViewModel(project);

                        clones.Add(cloneModel);

                        ((ShopArticleViewModelCollection)articlesGridControl.DataSource).Add(cloneModel);
                    }
                });
            }

            // With a single clone, its row is found by scanning the data rows and then made the
            // sole selection and the focused row. Because buttonEdit reads the first selected row,
            // the editor then opens on the clone, not on the original.
            if (clones.Count == 1)
            {
                var idperienceModel = clones.First();
                for (int rowIndex = 0; rowIndex < articlesGridView.DataRowCount; rowIndex++)
                {
                    var model = (ShopArticleViewModel)articlesGridView.GetRow(rowIndex);
                    if (model == idperienceModel)
                    {
                        articlesGridView.ClearSelection();
                        articlesGridView.SelectRow(rowIndex);
                        articlesGridView.FocusedRowHandle = rowIndex;

                        buttonEdit.PerformClick();

                        break;
                    }
                }
            }
        }

		#region XtraUserControl implementation
		/// <summary>
		/// Disposes the designer's component container, which owns the bar manager, popup menu and
		/// filter timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: it wires every handler used above, makes the grid read-only with
		/// multi-select, and adds the clear button to the filter box as Buttons[0], the index that
		/// applyFilter and the clear handler use.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.buttonEdit = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSetActiveInactive = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonDuplicateArticle = new DevExpress.XtraBars.BarButtonItem();
            this.contextPopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.filterTimer = new System.Windows.Forms.Timer(this.components);
            this.filterTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit();
            this.articlesGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.articlesGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.imageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageRepositoryItemEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.priceGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.activeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonNew2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRepositoryItemEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit
            // 
            this.buttonEdit.Caption = "Bearbeiten";
            this.buttonEdit.Id = 15;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEdit_ItemClick);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Caption = "Löschen";
            this.buttonDelete.Id = 16;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDelete_ItemClick);
            // 
            // buttonSetActiveInactive
            // 
            this.buttonSetActiveInactive.Caption = "Aktiv/inaktiv setzen";
            this.buttonSetActiveInactive.Id = 17;
            this.buttonSetActiveInactive.Name = "buttonSetActiveInactive";
            this.buttonSetActiveInactive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSetActiveInactive_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonEdit,
            this.buttonDelete,
            this.buttonSetActiveInactive,
            this.buttonDuplicateArticle});
            this.barManager.MaxItemId = 19;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(429, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 328);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(429, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 328);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(429, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 328);
            // 
            // buttonDuplicateArticle
            // 
            this.buttonDuplicateArticle.Caption = "Duplizieren";
            this.buttonDuplicateArticle.Id = 18;
            this.buttonDuplicateArticle.Name = "buttonDuplicateArticle";
            this.buttonDuplicateArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDuplicateArticle_ItemClick);
            // 
            // contextPopupMenu
            // 
            this.contextPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSetActiveInactive, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDuplicateArticle)});
            this.contextPopupMenu.Manager = this.barManager;
            this.contextPopupMenu.Name = "contextPopupMenu";
            // 
            // filterTimer
            // 
            this.filterTimer.Tick += new System.EventHandler(this.filterTimer_Tick);
            // 
            // filterTextBox
            // 
            this.filterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterTextBox.CueText = "Filter";
            this.filterTextBox.Location = new System.Drawing.Point(0, 298);
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.filterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filterTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.filterTextBox.Properties.Appearance.Options.UseFont = true;
            this.filterTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.filterTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.filterTextBox.Properties.AutoHeight = false;
            serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            serializableAppearanceObject3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject3.Options.UseForeColor = true;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            serializableAppearanceObject4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject4.Options.UseForeColor = true;
            serializableAppearanceObject4.Options.UseTextOptions = true;
            this.filterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleRight, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, true)});
            this.filterTextBox.Properties.NullValuePrompt = null;
            this.filterTextBox.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.filterTextBox_Properties_ButtonClick);
            this.filterTextBox.Size = new System.Drawing.Size(429, 30);
            this.filterTextBox.TabIndex = 2;
            this.filterTextBox.EditValueChanged += new System.EventHandler(this.filterTextBox_EditValueChanged);
            // 
            // articlesGridControl
            // 
            this.articlesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.articlesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridControl.Location = new System.Drawing.Point(0, 46);
            this.articlesGridControl.MainView = this.articlesGridView;
            this.articlesGridControl.Name = "articlesGridControl";
            this.articlesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.imageRepositoryItemEdit});
            this.articlesGridControl.Size = new System.Drawing.Size(429, 245);
            this.articlesGridControl.TabIndex = 1;
            this.articlesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.articlesGridView});
            // 
            // articlesGridView
            // 
            this.articlesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.imageGridColumn,
            this.nameGridColumn,
            this.valueGridColumn,
            this.priceGridColumn,
            this.activeGridColumn});
            this.articlesGridView.EmptyText = "Keine Elemente";
            this.articlesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.articlesGridView.GridControl = this.articlesGridControl;
            this.articlesGridView.GroupFormat = "[#image]{1} {2}";
            this.articlesGridView.HoverMenuIconVisibleColumnIndex = 1;
            this.articlesGridView.Name = "articlesGridView";
            this.articlesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.articlesGridView.OptionsBehavior.Editable = false;
            this.articlesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.articlesGridView.OptionsCustomization.AllowFilter = false;
            this.articlesGridView.OptionsCustomization.AllowGroup = false;
            this.articlesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.articlesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.articlesGridView.OptionsSelection.MultiSelect = true;
            this.articlesGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.articlesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.articlesGridView.OptionsView.EnableAppearanceOddRow = true;
            this.articlesGridView.OptionsView.RowAutoHeight = true;
            this.articlesGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.articlesGridView.OptionsView.ShowGroupPanel = false;
            this.articlesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.articlesGridView.OptionsView.ShowIndicator = false;
            this.articlesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.articlesGridView.WantHotTrack = true;
            this.articlesGridView.WantHoverMenuIcon = true;
            this.articlesGridView.NeedShowHoverMenu += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.NeedShowHoverMenuEventArgs>(this.articlesGridView_NeedShowHoverMenu);
            this.articlesGridView.SingleClick += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.SingleClickEventArgs>(this.articlesGridView_SingleClick);
            this.articlesGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.articlesGridView_RowCellStyle);
            this.articlesGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.articlesGridView_PopupMenuShowing);
            this.articlesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.articlesGridView_SelectionChanged);
            this.articlesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.articlesGridView_FocusedRowChanged);
            // 
            // imageGridColumn
            // 
            this.imageGridColumn.Caption = "Bild";
            this.imageGridColumn.ColumnEdit = this.imageRepositoryItemEdit;
            this.imageGridColumn.FieldName = "Image";
            this.imageGridColumn.MaxWidth = 72;
            this.imageGridColumn.MinWidth = 72;
            this.imageGridColumn.Name = "imageGridColumn";
            this.imageGridColumn.OptionsColumn.FixedWidth = true;
            this.imageGridColumn.Visible = true;
            this.imageGridColumn.VisibleIndex = 0;
            this.imageGridColumn.Width = 72;
            // 
            // imageRepositoryItemEdit
            // 
            this.imageRepositoryItemEdit.Name = "imageRepositoryItemEdit";
            this.imageRepositoryItemEdit.NullText = " ";
            this.imageRepositoryItemEdit.ZoomAccelerationFactor = 1D;
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.Caption = "Name";
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.Visible = true;
            this.nameGridColumn.VisibleIndex = 1;
            this.nameGridColumn.Width = 108;
            // 
            // valueGridColumn
            // 
            this.valueGridColumn.Caption = "Nr.";
            this.valueGridColumn.FieldName = "Number";
            this.valueGridColumn.MinWidth = 10;
            this.valueGridColumn.Name = "valueGridColumn";
            this.valueGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.valueGridColumn.Visible = true;
            this.valueGridColumn.VisibleIndex = 2;
            this.valueGridColumn.Width = 72;
            // 
            // priceGridColumn
            // 
            this.priceGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.priceGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.priceGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.priceGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.priceGridColumn.Caption = "Preis";
            this.priceGridColumn.FieldName = "Price";
            this.priceGridColumn.Name = "priceGridColumn";
            this.priceGridColumn.OptionsColumn.FixedWidth = true;
            this.priceGridColumn.Visible = true;
            this.priceGridColumn.VisibleIndex = 3;
            this.priceGridColumn.Width = 100;
            // 
            // activeGridColumn
            // 
            this.activeGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.activeGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.activeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.activeGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.activeGridColumn.Caption = "Aktiv";
            this.activeGridColumn.FieldName = "IsActive";
            this.activeGridColumn.Name = "activeGridColumn";
            this.activeGridColumn.OptionsColumn.FixedWidth = true;
            this.activeGridColumn.Visible = true;
            this.activeGridColumn.VisibleIndex = 4;
            // 
            // buttonNew2
            // 
            this.buttonNew2.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonNew2.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonNew2.Appearance.Options.UseFont = true;
            this.buttonNew2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonNew2.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonNew2.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonNew2.Location = new System.Drawing.Point(0, 0);
            this.buttonNew2.Name = "buttonNew2";
            this.buttonNew2.Size = new System.Drawing.Size(110, 28);
            this.buttonNew2.TabIndex = 0;
            this.buttonNew2.Text = "Neuer Artikel";
            this.buttonNew2.WantDrawFocusRectangle = true;
            this.buttonNew2.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // MainShopArticlesControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonNew2);
            this.Controls.Add(this.filterTextBox);
            this.Controls.Add(this.articlesGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MainShopArticlesControl";
            this.Size = new System.Drawing.Size(429, 328);
            this.Load += new System.EventHandler(this.MainShopArticlesControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRepositoryItemEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion XtraUserControl implementation

	    /// <summary>
	    /// Picture editor used by the image column to draw each article's Image field; it shows a
	    /// blank space when there is no image.
	    /// </summary>
	    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit imageRepositoryItemEdit;
	}
}
