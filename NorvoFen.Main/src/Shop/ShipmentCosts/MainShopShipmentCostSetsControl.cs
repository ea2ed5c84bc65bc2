/*
 * Shows a legal entity's shipment cost sets in a ListBox, where each entry is a SetItem whose text
 * gives the set's name, its countries and an inactive mark. Initialize keeps the entity model and
 * fills the list. The new, edit and delete handlers open ShopShipmentCostSetEditForm or a
 * confirmation, then refill the list from the model and keep the selection by set Id. Edit and
 * Delete are enabled only while an item is selected: selection changes call notifyNeedUpdateUI,
 * which runs DoUpdateUI straight away. Initialize must run before any click, because every handler
 * and fillList read _model.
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
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.ShipmentCosts
{
    /// <summary>
    /// The shipment cost sets (Versandarten) of a legal entity: a list with new, edit and delete.
    /// Each change is stored at once.
    /// </summary>
    public class MainShopShipmentCostSetsControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Holds SetItem wrappers rather than the models, so the text each row shows comes from
        /// SetItem.ToString.
        /// </summary>
        private readonly ListBox _setsListBox = new ListBox();
        private readonly MySimpleButton _buttonNew = new MySimpleButton();
        private readonly MySimpleButton _buttonEdit = new MySimpleButton();
        private readonly MySimpleButton _buttonDelete = new MySimpleButton();
        /// <summary>
        /// Set by Initialize and read without a null check by fillList and all three click
        /// handlers, so Initialize has to come first.
        /// </summary>
        private ShopLegalEntityModel _model;

        private sealed class SetItem
        {
            public ShopShipmentCostSetModel Set;

            public override string ToString()
            {
                // A catch-all set shows a fixed phrase instead of codes, and a null CountryCodes
                // list gives empty parentheses. For example, an active set "Standard" with codes
                // DE and AT shows as "Standard (DE, AT)", and the same set inactive has " –
                // inaktiv" appended.
                var countries = Set.IsCatchAllCountries ? "alle übrigen Länder" : string.Join(", ", Set.CountryCodes ?? new List<string>());
                return $"{Set.Name} ({countries}){(Set.IsActive ? string.Empty : " – inaktiv")}";
            }
        }

        /// <summary>
        /// Builds the layout in code: three buttons in one row at y 0 (x 0, 166 and 282), with the
        /// list 34 pixels below filling the rest of the 440x234 area.
        /// </summary>
        public MainShopShipmentCostSetsControl()
        {
            // Sized first: an anchored input keeps its distance from the edge of this size, not of the default 150x150.
            Size = new Size(440, 234);
            _buttonNew.Text = "Neue Versandart";
            _buttonNew.Location = new Point(0, 0);
            _buttonNew.Size = new Size(160, 26);
            _buttonNew.Click += buttonNew_Click;
            _buttonEdit.Text = "Bearbeiten";
            _buttonEdit.Location = new Point(166, 0);
            _buttonEdit.Size = new Size(110, 26);
            _buttonEdit.Click += buttonEdit_Click;
            _buttonDelete.Text = "Löschen";
            _buttonDelete.Location = new Point(282, 0);
            _buttonDelete.Size = new Size(110, 26);
            _buttonDelete.Click += buttonDelete_Click;

            _setsListBox.Location = new Point(0, 34);
            _setsListBox.Size = new Size(440, 200);
            // Anchored on all four sides, so the list grows with the control while the buttons
            // stay at the top left.
            _setsListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // With IntegralHeight off, the list keeps exactly its given height instead of snapping
            // to a whole number of rows.
            _setsListBox.IntegralHeight = false;
            _setsListBox.SelectedIndexChanged += (sender, args) => notifyNeedUpdateUI();
            // Double-click reuses the Edit handler, which returns at once when nothing is
            // selected.
            _setsListBox.DoubleClick += buttonEdit_Click;

            Controls.AddRange(new Control[] { _buttonNew, _buttonEdit, _buttonDelete, _setsListBox });
            Name = "MainShopShipmentCostSetsControl";
        }

        /// <summary>Also fills the list: the shop settings form shows this control without filling it.</summary>
        public void Initialize(ShopLegalEntityModel model)
        {
            _model = model;
            InitiallyFillLists();
        }

        /// <summary>The sets are stored as they are changed, so nothing keeps the dialog from storing.</summary>
        public bool CanStore => true;

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            fillList();
        }

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);
            // Both buttons need a selected item, so after a refill that lost the selection, or
            // with an empty list, both are off.
            _buttonEdit.Enabled = _setsListBox.SelectedItem != null;
            _buttonDelete.Enabled = _setsListBox.SelectedItem != null;
        }

        private void fillList()
        {
            // Remembers the selected set's Id before Clear, then reselects the item with the same
            // Id while refilling. After a delete no item matches, so nothing is selected. When
            // nothing was selected, selected is null and no item is reselected.
            var selected = (_setsListBox.SelectedItem as SetItem)?.Set.Id;
            _setsListBox.Items.Clear();
            // A null ShipmentCostSets list leaves the ListBox empty instead of failing.
            foreach (var set in _model.ShipmentCostSets ?? new List<ShopShipmentCostSetModel>())
            {
                var item = new SetItem { Set = set };
                _setsListBox.Items.Add(item);
                if (selected != null && set.Id == selected) _setsListBox.SelectedItem = item;
            }
            // Button states are refreshed because Clear may have dropped the selection.
            notifyNeedUpdateUI();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            var context = MainHost.Instance.ShopContext;
            // A set belongs to a stored legal entity, so a new entity is stored first.
            if (_model.Id.GetValueOrDefault() <= 0)
            {
                ShopStoreHelper.ProtectStore(() => new ShopLegalEntityController(context).Store(_model));
            }

            // Only the entity's first catch-all set starts as catch-all: None is true only when no
            // existing set has the flag. With sets A (catch-all) and B, a new set starts with
            // IsCatchAllCountries false; with no sets it starts true.
            var set = new ShopShipmentCostSetModel
            {
                LegalEntity = _model,
                LegalEntityId = _model.Id.GetValueOrDefault(),
                Name = "Versandart",
                IsCatchAllCountries = (_model.ShipmentCostSets ?? new List<ShopShipmentCostSetModel>()).None(s => s.IsCatchAllCountries),
                ShipmentCosts = new List<ShopShipmentCostModel>()
            };

            using (var form = new ShopShipmentCostSetEditForm())
            {
                form.Initialize(set);
                // The new set joins the entity's list only on OK. On cancel it is dropped,
                // although an entity stored above stays stored.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    (_model.ShipmentCostSets ?? (_model.ShipmentCostSets = new List<ShopShipmentCostSetModel>())).Add(set);
                    fillList();
                }
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (!(_setsListBox.SelectedItem is SetItem item)) return;
            using (var form = new ShopShipmentCostSetEditForm())
            {
                form.Initialize(item.Set);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The form was initialized with item.Set itself, so a refill shows whatever
                    // the form left on that instance.
                    fillList();
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (!(_setsListBox.SelectedItem is SetItem item)) return;
            // No is the default button, so only an explicit Yes goes on to delete.
            if (MessageBox.Show(this, "Möchten Sie die Versandart wirklich endgültig löschen?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

            // Deletes through the controller first, then removes the set from the in-memory list
            // so the refill no longer shows it. ShipmentCostSets is not null here, because a
            // selected item can only come from that list.
            ShopStoreHelper.ProtectStore(() => new ShopShipmentCostSetController(MainHost.Instance.ShopContext).Delete(item.Set));
            _model.ShipmentCostSets.Remove(item.Set);
            fillList();
        }

        private void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            // Runs the update at once with no extra information, so the button states change
            // before the handler returns.
            PerformUpdateUI(null);
        }
    }
}
