/*
 * Lists one shop legal entity's payment methods in a grid and lets the user add, edit, delete and
 * toggle them, storing each change through ShopPaymentMethodController as soon as it is made.
 * Initialize must supply the model before the control loads, because Load, fillGrid and
 * ValidateItem all read _model. Every action rebuilds the grid with fillGrid and then calls
 * PerformUpdateUI, so the button states follow the new rows and selection. ValidateItem and the
 * "new" menu both re-read the entity from the database and fall back to _model when the lookup
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using EltaTor.Tools.Text;
using EltaTor.WinForms.Common;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.Shop.PaymentMethods.Base;
using NorvoFen.Main.Tools;

namespace NorvoFen.Main.Shop.PaymentMethods
{
    public partial class MainShopPaymentMethodsControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Colours for RowCellStyle, taken from the current skin only at run time; in design mode
        /// they keep default(Color).
        /// </summary>
        private readonly Color _grayForeColor;
        private readonly Color _normalForeColor;

        /// <summary>
        /// Null until Initialize is called; the grid, validation and new-item code dereference it
        /// without a check.
        /// </summary>
        private ShopLegalEntityModel _model = null;

        public MainShopPaymentMethodsControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                this._grayForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
                this._normalForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;

                new PopupMenuCloseHelper(this.contextPopupMenu);

                this.paymentMethodsGridView.Init();
            }
        }

        public void Initialize(ShopLegalEntityModel model)
        {
            _model = model;
        }

        public bool CanStore => true;

        private void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            PerformUpdateUI(null);
        }

        private void MainShopPaymentMethodsControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI(null);
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
            {
                // When UuiController says this information needs no pass, the method returns and
                // the button states stay as they were.
                if (!this.UuiController.ShouldProcess(information))
                    return;

                base.DoUpdateUI(information);

                // Delete acts on every selected row, but Edit reads only GetSelectedRows()[0], so
                // it needs exactly one. With three rows selected, Delete is enabled and Edit is
                // disabled.
                this.buttonDelete.Enabled = (this.paymentMethodsGridView.SelectedRowsCount > 0);
                this.buttonEdit.Enabled = (this.paymentMethodsGridView.SelectedRowsCount == 1);

                this.notifyNeedUpdateUI();
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            fillGrid();
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            ValidateItem();
        }

        public override void ValidateItem()
        {
            base.ValidateItem();

            // Re-reads the stored entity because every grid action stores at once. A null Id
            // becomes 0 through GetValueOrDefault, and a null lookup result falls back to the
            // in-memory _model.
            var dbShop = new ShopLegalEntityController(MainHost.Instance.ShopContext).GetLegalEntityById(_model.Id.GetValueOrDefault()) ?? _model;

            var paymentMethods = dbShop.PaymentMethods ?? new List<ShopPaymentMethodModel>();

            // A null or empty list, or a list with only inactive methods, fails here.
            if (paymentMethods.Where(p => p.IsActive).None())
            {
                throw new ValidationException("Bitte geben Sie mindestens eine aktive Zahlungsart an.", paymentMethodsGridView);
            }

            // Counts active methods per type and keeps only the types that occur more than once.
            // For example, two active PayPal and one active Invoice give groups PayPal:2 and
            // Invoice:1, so only PayPal's description remains. Inactive duplicates are not
            // counted.
            var parcelServiceTypes = paymentMethods.Where(p => p.IsActive).Select(p => p.Type)
                .GroupBy(p => p).Select(p => new { Type = p.Key, Count = p.Count() }).Where(p => p.Count > 1)
                .Select(p => p.Type.GetEnumDescription(true)).ToArray();

            // The throw leaves the loop on its first pass, so only the first duplicated type is
            // reported.
            foreach (string description in parcelServiceTypes)
            {
                throw new ValidationException("Der Zahlungsart-Typ " + description + " wurde mehrmals angegeben.", paymentMethodsGridView);
            }
        }

        private void fillGrid()
        {
            // The data source is swapped inside the preserver's scope, so its disposal runs after
            // the new list is bound.
            using (new GridViewSelectionPreserver(paymentMethodsGridView))
            {
                // Each model is projected to a view model. A null PaymentMethods list binds an
                // empty list, and the grid then shows its "Keine Elemente" text.
                paymentMethodsGridControl.DataSource = _model.PaymentMethods?.Select(m => m.ToViewModel(MainHost.Instance.ShopContext)).ToList() ?? new List<ShopPaymentMethodViewModel>();
            }
        }

        private void buttonEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the first selected row is edited; DoUpdateUI enables this button only when
            // exactly one row is selected.
            var rowHandle = paymentMethodsGridView.GetSelectedRows()[0];
            var viewModel = (ShopPaymentMethodViewModel) paymentMethodsGridView.GetRow(rowHandle);

            // The dialog is chosen by the method's type and edits viewModel.Model directly. The
            // model is stored and the grid rebuilt only when the dialog returns OK.
            using (var form = PaymentMethodFormFactory.CreateForm(viewModel.Model.Type))
            {
                form.Initialize(viewModel.Model);

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    new ShopPaymentMethodController(MainHost.Instance.ShopContext).Store(viewModel.Model);

                    fillGrid();
                    PerformUpdateUI(null);
                }
            }
        }

        private void buttonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
            {
                Owner = this,
                Text = "Möchten Sie die Zahlungsart wirklich endgültig löschen?",
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2,
            }
                .SetButtonText(DialogResult.Yes, "Zahlungsart löschen")
                .SetButtonText(DialogResult.No, Resources.CancelButton)) == DialogResult.Yes)
            {
                using (new WaitCursor(this))
                {
                    var controller = new ShopPaymentMethodController(MainHost.Instance.ShopContext);

                    // The grid is rebound only after the loop, so the row handles from
                    // GetSelectedRows keep pointing at the same rows while items are deleted. Each
                    // item is deleted in the database and also removed from _model's list, so the
                    // next fillGrid no longer shows it.
                    foreach (int rowHandle in paymentMethodsGridView.GetSelectedRows())
                    {
                        var viewModel = (ShopPaymentMethodViewModel) paymentMethodsGridView.GetRow(rowHandle);

                        controller.Delete(viewModel.Model);
                        _model.PaymentMethods.Remove(viewModel.Model);
                    }

                    fillGrid();
                }

                PerformUpdateUI(null);
            }
        }

        private void buttonSetActiveInactive_ItemClick(object sender, ItemClickEventArgs e)
        {
            var controller = new ShopPaymentMethodController(MainHost.Instance.ShopContext);

            // Each selected row is flipped on its own. One active and one inactive row become
            // inactive and active, and with nothing selected only the refresh runs.
            foreach (int rowHandle in paymentMethodsGridView.GetSelectedRows())
            {
                var viewModel = (ShopPaymentMethodViewModel) paymentMethodsGridView.GetRow(rowHandle);

                viewModel.Model.IsActive = !viewModel.Model.IsActive;

                controller.Store(viewModel.Model);
            }

            fillGrid();
            PerformUpdateUI(null);
        }

        private void paymentMethodsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void paymentMethodsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void paymentMethodsGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var gridView = (GridView) sender;
            var hitInfo = gridView.CalcHitInfo(e.Point);

            // A right-click on a row selects that row alone before the menu opens, so Edit and
            // Delete act on it. A click outside any row shows no menu.
            if (hitInfo.InRow)
            {
                gridView.SafeSelectSingleRow(hitInfo.RowHandle);
                contextPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        private void paymentMethodsGridView_SingleClick(object sender, SingleClickEventArgs e)
        {
            // Button states are refreshed first so Enabled reflects the clicked selection. The
            // editor opens only when exactly one row is selected.
            PerformUpdateUI(null);

            if (buttonEdit.Enabled)
                buttonEdit.PerformClick();
        }

        private void paymentMethodsGridView_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e)
        {
            // The hover icon opens the same context menu as a right-click, at the reported screen
            // position.
            contextPopupMenu.ShowPopup(e.ScreenPosition);
        }

        private void discountsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Inactive methods are drawn in the skin's disabled text colour and active ones in the
            // normal dialog text colour.
            var viewModel = (ShopPaymentMethodViewModel) paymentMethodsGridView.GetRow(e.RowHandle);

            e.Appearance.ForeColor = (viewModel.Model.IsActive ? _normalForeColor : _grayForeColor);
        }

        private void newPopupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Visibility is recomputed each time the menu opens, so it reflects methods added,
            // deleted or stored since it last opened.
            enableDisablePaymentMethodNewButtons();
        }

        private void doNew(ShopPaymentMethod type)
        {
            using (var form = PaymentMethodFormFactory.CreateForm(type))
            {
                // The new item is built against _model and the shop context. It is added to the
                // list and stored only when the dialog returns OK; on cancel it is dropped.
                var item = new ShopPaymentMethodModel().Initialize(_model, MainHost.Instance.ShopContext);

                form.Initialize(item);

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The list is created on first add when the entity has none yet.
                    if (_model.PaymentMethods == null)
                        _model.PaymentMethods = new List<ShopPaymentMethodModel>
                        {
                            item
                        };
                    else _model.PaymentMethods.Add(item);

                    new ShopPaymentMethodController(MainHost.Instance.ShopContext).Store(item);

                    fillGrid();
                    PerformUpdateUI(null);
                }
            }
        }

        private void enableDisablePaymentMethodNewButtons()
        {
            // Uses the same database re-read and fallback as ValidateItem.
            var dbShop = new ShopLegalEntityController(MainHost.Instance.ShopContext).GetLegalEntityById(_model.Id.GetValueOrDefault()) ?? _model;

            // Types of inactive methods count as existing too, so an inactive PayPal method hides
            // the PayPal entry.
            var existingPaymentMethodTypes = (dbShop.PaymentMethods ?? new List<ShopPaymentMethodModel>()).Select(p => p.Type).ToArray();

            // Each entry is shown only while no method of its type exists. The manual-payment
            // entry is not touched here, so it stays available, though ValidateItem still rejects
            // two active methods of one type.
            buttonNewPaymentMethodCreditCardStripe.SetVisible(existingPaymentMethodTypes.None(p => p == ShopPaymentMethod.CreditCardStripe));
            buttonNewPaymentMethodInvoice.SetVisible(existingPaymentMethodTypes.None(p => p == ShopPaymentMethod.Invoice));
            buttonNewPaymentMethodNachnahme.SetVisible(existingPaymentMethodTypes.None(p => p == ShopPaymentMethod.Nachnahme));
            buttonNewPaymentMethodVorkasse.SetVisible(existingPaymentMethodTypes.None(p => p == ShopPaymentMethod.Vorkasse));
            buttonNewPaymentMethodPayPal.SetVisible(existingPaymentMethodTypes.None(p => p == ShopPaymentMethod.PayPal));
        }

        private void buttonNewPaymentMethodPayPal_ItemClick(object sender, ItemClickEventArgs e)
        {
            doNew(ShopPaymentMethod.PayPal);
        }

        private void buttonNewPaymentMethodCreditCardStripe_ItemClick(object sender, ItemClickEventArgs e)
        {
            doNew(ShopPaymentMethod.CreditCardStripe);
        }

        private void buttonNewPaymentMethodVorkasse_ItemClick(object sender, ItemClickEventArgs e)
        {
            doNew(ShopPaymentMethod.Vorkasse);
        }

        private void buttonNewPaymentMethodInvoice_ItemClick(object sender, ItemClickEventArgs e)
        {
            doNew(ShopPaymentMethod.Invoice);
        }

        private void buttonNewPaymentMethodNachnahme_ItemClick(object sender, ItemClickEventArgs e)
        {
            doNew(ShopPaymentMethod.Nachnahme);
        }

        private void buttonNewPaymentMethodManuell_ItemClick(object sender, ItemClickEventArgs e)
        {
            doNew(ShopPaymentMethod.Manuell);
        }
    }
}
