/*
 * Lets a legal entity's model point at three website pages: the terms page, the withdrawal page
 * and the shipment costs page, each picked in its own combo box. Initialize keeps the model and
 * fills the three lists from the project's pages. FillItemToControls then selects each stored page
 * id, and FillControlsToItem writes the selected ids back and validates. Both fill methods use the
 * model, so Initialize must run before them. Each list starts with an empty entry whose id is
 * null, so picking it clears the link. Any change of selection triggers a UI update at once.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Shop.LegalEntities
{
    /// <summary>
    /// What a legal entity's invoices and its shop pages link to: the pages of the website with the
    /// terms (AGB), the right of withdrawal and the shipment costs.
    /// </summary>
    public class ShopLegalEntityMoreEditControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// One list entry: a page's object id and the text shown for it. ToString returns that
        /// text, which is what the combo box displays.
        /// </summary>
        private sealed class PageItem
        {
            public string Oid;
            public string Text;

            public override string ToString()
            {
                return Text;
            }
        }

        private readonly MyComboBoxEdit _agbPageComboBox = new MyComboBoxEdit();
        private readonly MyComboBoxEdit _revocationPageComboBox = new MyComboBoxEdit();
        private readonly MyComboBoxEdit _shipmentCostsPageComboBox = new MyComboBoxEdit();
        private ShopLegalEntityModel _model;

        public ShopLegalEntityMoreEditControl()
        {
            // As wide first as it ends: an anchored input keeps its distance from the edge of this width, not of the default 150.
            Width = 448;
            var y = 0;
            // The rows are laid out 36 px apart, at y 0, 36 and 72, so the control ends 108 px
            // high.
            foreach (var (label, comboBox) in new[]
                     {
                         ("AGB-Seite:", _agbPageComboBox),
                         ("Widerrufs-Seite:", _revocationPageComboBox),
                         ("Versandkosten-Seite:", _shipmentCostsPageComboBox)
                     })
            {
                Controls.Add(new MyLabelControl { Text = label, Location = new Point(0, y + 6), AutoSize = true });
                comboBox.Location = new Point(170, y);
                comboBox.Width = 270;
                comboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                // With the text editor disabled, only entries of the list can be chosen; nothing
                // can be typed in.
                comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                // A new choice marks the UI as needing an update and performs it right away, so a
                // hosting form sees the change at once.
                comboBox.SelectedIndexChanged += (sender, args) =>
                {
                    NotifyNeedUpdateUI();
                    PerformUpdateUI(null);
                };
                Controls.Add(comboBox);
                y += 36;
            }
            Name = "ShopLegalEntityMoreEditControl";
            Size = new Size(448, y);
        }

        /// <summary>
        /// Also fills the page lists: the shop settings form fills and reads this control without
        /// showing its page.
        /// </summary>
        public void Initialize(ShopLegalEntityModel model)
        {
            _model = model;
            InitiallyFillLists();
        }

        /// <summary>
        /// Every choice is allowed, including the empty one.
        /// </summary>
        public bool CanStore => true;

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Takes every page at any depth, whatever its active, dirty or store mode. Each page
            // is turned into its id string and its title or name.
            var pages = MainHost.Instance.Project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All)
                .Select(p => new PageItem { Oid = p.BuildObjectIDString(), Text = p.TitleOrName })
                .Cast<object>()
                .ToArray();
            foreach (var comboBox in new[] { _agbPageComboBox, _revocationPageComboBox, _shipmentCostsPageComboBox })
            {
                // The list is cleared first, so a second call (one from Initialize and one from
                // the host) doesn't add every entry twice.
                comboBox.Properties.Items.Clear();
                // This empty entry has a null id and stands for "no page". It is also where select
                // falls back.
                comboBox.Properties.Items.Add(new PageItem { Oid = null, Text = string.Empty });
                comboBox.Properties.Items.AddRange(pages);
            }
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            select(_agbPageComboBox, _model.AgbPageOid);
            select(_revocationPageComboBox, _model.RevocationPageOid);
            select(_shipmentCostsPageComboBox, _model.ShipmentCostsPageOid);
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // Both a missing selection and the empty entry give a null id.
            _model.AgbPageOid = (_agbPageComboBox.SelectedItem as PageItem)?.Oid;
            _model.RevocationPageOid = (_revocationPageComboBox.SelectedItem as PageItem)?.Oid;
            _model.ShipmentCostsPageOid = (_shipmentCostsPageComboBox.SelectedItem as PageItem)?.Oid;
            ValidateItem();
        }

        /// <summary>
        /// Picks the entry whose id equals oid. A null oid matches the empty entry, because its Oid
        /// is null too. An id that matches no listed page falls back to the first entry, which is
        /// the empty one.
        /// </summary>
        private static void select(MyComboBoxEdit comboBox, string oid)
        {
            comboBox.SelectedItem = comboBox.Properties.Items.OfType<PageItem>().FirstOrDefault(p => p.Oid == oid) ?? comboBox.Properties.Items.OfType<PageItem>().FirstOrDefault();
        }
    }
}
