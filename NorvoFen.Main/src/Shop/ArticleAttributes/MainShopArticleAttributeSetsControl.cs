/*
 * Lists the shop's attribute sets and lets the user create, rename, delete them or open a set's
 * attributes. The list is built from ShopArticleAttributeSetController.GetAll in the current shop
 * context. Each button handler works on the selected view model and writes through
 * ShopStoreHelper.ProtectStore. It then calls fillList, which rebuilds the list and reselects the
 * previous set by id. Selection changes run the UI update, which enables the rename, attributes
 * and delete buttons only while a set is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;

namespace NorvoFen.Main.Shop.ArticleAttributes
{
    /// <summary>
    /// The shop's attribute sets: a list with new, rename, delete and the editing of a set's
    /// attributes. Each change is stored at once.
    /// </summary>
    public class MainShopArticleAttributeSetsControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Holds ShopArticleAttributeSetViewModel items; the selected property reads them back by
        /// casting SelectedItem.
        /// </summary>
        private readonly ListBox _setsListBox = new ListBox();
        private readonly MySimpleButton _buttonNew = new MySimpleButton();
        private readonly MySimpleButton _buttonRename = new MySimpleButton();
        private readonly MySimpleButton _buttonAttributes = new MySimpleButton();
        private readonly MySimpleButton _buttonDelete = new MySimpleButton();

        /// <summary>
        /// The buttons sit in one row with 6 px gaps (0–150, 156–256, 262–352, 358–448), and the
        /// list starts 8 px below them at y 34.
        /// </summary>
        public MainShopArticleAttributeSetsControl()
        {
            // Sized first: an anchored input keeps its distance from the edge of this size, not of the default 150x150.
            Size = new Size(452, 352);
            _buttonNew.Text = "Neuer Attributsatz";
            _buttonNew.Bounds = new Rectangle(0, 0, 150, 26);
            _buttonNew.Click += buttonNew_Click;
            _buttonRename.Text = "Umbenennen";
            _buttonRename.Bounds = new Rectangle(156, 0, 100, 26);
            _buttonRename.Click += buttonRename_Click;
            _buttonAttributes.Text = "Attribute";
            _buttonAttributes.Bounds = new Rectangle(262, 0, 90, 26);
            _buttonAttributes.Click += buttonAttributes_Click;
            _buttonDelete.Text = "Löschen";
            _buttonDelete.Bounds = new Rectangle(358, 0, 90, 26);
            _buttonDelete.Click += buttonDelete_Click;

            _setsListBox.Bounds = new Rectangle(0, 34, 452, 318);
            _setsListBox.IntegralHeight = false;
            _setsListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Each selection change re-evaluates which buttons are enabled.
            _setsListBox.SelectedIndexChanged += (sender, args) => notifyNeedUpdateUI();
            // Double-click shares the attributes handler, which does nothing when no item is under
            // the selection.
            _setsListBox.DoubleClick += buttonAttributes_Click;

            Controls.AddRange(new Control[] { _buttonNew, _buttonRename, _buttonAttributes, _buttonDelete, _setsListBox });
            Name = "MainShopArticleAttributeSetsControl";
            Load += mainShopArticleAttributeSetsControl_Load;
        }

        /// <summary>
        /// Always true, because every change is already written when it is made.
        /// </summary>
        public bool CanStore => true;

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            fillList();
        }

        /// <summary>
        /// Does nothing in the designer, while the application exits, or when UuiController rejects
        /// the update. Otherwise the three set-dependent buttons follow whether an item is
        /// selected.
        /// </summary>
        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);
            var any = _setsListBox.SelectedItem != null;
            _buttonRename.Enabled = any;
            _buttonAttributes.Enabled = any;
            _buttonDelete.Enabled = any;
        }

        private void mainShopArticleAttributeSetsControl_Load(object sender, EventArgs e)
        {
            // The list is only filled at runtime, since it needs MainHost's shop context.
            if (!DesignModeHelper.IsDesignMode)
            {
                InitiallyFillLists();
                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Null when nothing is selected.
        /// </summary>
        private ShopArticleAttributeSetViewModel selected => _setsListBox.SelectedItem as ShopArticleAttributeSetViewModel;

        /// <summary>
        /// Remembers the selected set's id, rebuilds every view model, and reselects the item with
        /// the same id. For example, if set 7 is renamed, the fresh view model with Id 7 is
        /// selected again. A null id reselects nothing.
        /// </summary>
        private void fillList()
        {
            var context = MainHost.Instance.ShopContext;
            var selectedId = selected?.Model.Id;
            _setsListBox.Items.Clear();
            foreach (var set in new ShopArticleAttributeSetController(context).GetAll())
            {
                var viewModel = set.ToViewModel(context);
                _setsListBox.Items.Add(viewModel);
                if (selectedId != null && set.Id == selectedId) _setsListBox.SelectedItem = viewModel;
            }
            notifyNeedUpdateUI();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Cancelling the name dialog leaves nothing created or stored.
            using (var form = new ShopNameInputForm("Neuer Attributsatz", "Name", string.Empty))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
                var context = MainHost.Instance.ShopContext;
                // The name goes into the language entry that GetLanguage returns for the current
                // context.
                var set = new ShopArticleAttributeSetModel().Initialize(context);
                set.GetLanguage(context).Name = form.EnteredName;
                ShopStoreHelper.ProtectStore(() => new ShopArticleAttributeSetController(context).Store(set));
                fillList();
            }
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            var viewModel = selected;
            if (viewModel == null) return;
            var context = MainHost.Instance.ShopContext;
            using (var form = new ShopNameInputForm("Attributsatz", "Name", viewModel.Name))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
                // The selected view model's model is changed in place; fillList then replaces the
                // view models so the new name shows.
                viewModel.Model.GetLanguage(context).Name = form.EnteredName;
                ShopStoreHelper.ProtectStore(() => new ShopArticleAttributeSetController(context).Store(viewModel.Model));
                fillList();
            }
        }

        private void buttonAttributes_Click(object sender, EventArgs e)
        {
            var viewModel = selected;
            if (viewModel == null) return;
            // The list is refilled after the dialog closes, whatever its result.
            using (var form = new ShopArticleAttributesOfSetForm(viewModel.Model))
            {
                form.ShowDialog(this);
            }
            fillList();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            var viewModel = selected;
            if (viewModel == null) return;
            // The default button is No, so deletion needs an explicit Yes.
            if (MessageBox.Show(this, "Möchten Sie den Attributsatz wirklich endgültig löschen?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            ShopStoreHelper.ProtectStore(() => new ShopArticleAttributeSetController(MainHost.Instance.ShopContext).Delete(viewModel.Model));
            fillList();
        }

        private void notifyNeedUpdateUI()
        {
            // Notifies, then applies the update at once with null information.
            NotifyNeedUpdateUI();
            PerformUpdateUI(null);
        }

        /// <summary>The attributes of one set; each change is stored at once.</summary>
        private sealed class ShopArticleAttributesOfSetForm : ShopContentEditFormBase
        {
            public ShopArticleAttributesOfSetForm(ShopArticleAttributeSetModel set)
            {
                // No store condition is passed (null), unlike the single-attribute edit form.
                var control = new MainShopArticleAttributesControl();
                control.Initialize(set);
                SetContent(control, "Attribute", new Size(520, 420), null, contentFillsItself: true);
            }
        }
    }
}
