/*
 * Lists every shop text, wrapped in a ShopTextViewModel, with its name and its value on a single
 * line, filtered by the text in the filter box. The list is loaded on Load and reloaded from
 * ShopTextController on every filter change. The edit button or a double-click opens the HTML
 * editor or the source editor, chosen by the text's Info.IsHtml. After OK, the model is stored and
 * the list is rebuilt, and the selection is restored by the text's key.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;

namespace NorvoFen.Main.Shop.Texts
{
    /// <summary>
    /// The texts of the online shop with their value in the default language: filter, and edit one
    /// (HTML texts in the HTML editor, the others as source). Each change is stored at once.
    /// </summary>
    public class MainShopTextsControl : DevExpressXtraUserControlBase
    {
        private readonly MyTextEdit _filterTextBox = new MyTextEdit();
        private readonly ListView _textsListView = new ListView();
        private readonly MySimpleButton _buttonEdit = new MySimpleButton();

        public MainShopTextsControl()
        {
            // Sized first: an anchored input keeps its distance from the edge of this size, not of the default 150x150.
            Size = new Size(520, 364);
            _filterTextBox.Bounds = new Rectangle(0, 0, 300, 26);
            _filterTextBox.CueText = "Filtern";
            // Each keystroke queries the controller again; nothing is filtered from a cached list.
            _filterTextBox.EditValueChanged += (sender, args) => fillList();
            _buttonEdit.Text = "Bearbeiten";
            _buttonEdit.Bounds = new Rectangle(306, 0, 110, 26);
            _buttonEdit.Click += buttonEdit_Click;

            // The list starts at y 34, below the 26 px filter row; 34 + 330 = 364, the control's
            // height, so the bottom anchor keeps it flush with the bottom edge.
            _textsListView.Bounds = new Rectangle(0, 34, 520, 330);
            _textsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _textsListView.View = View.Details;
            _textsListView.FullRowSelect = true;
            _textsListView.MultiSelect = false;
            _textsListView.HideSelection = false;
            _textsListView.Columns.Add("Name", 220);
            _textsListView.Columns.Add("Text", 280);
            // Selection changes re-evaluate whether the edit button is enabled.
            _textsListView.SelectedIndexChanged += (sender, args) => notifyNeedUpdateUI();
            // A double-click shares the button's handler, which itself does nothing unless exactly
            // one row is selected.
            _textsListView.DoubleClick += buttonEdit_Click;

            Controls.AddRange(new Control[] { _filterTextBox, _buttonEdit, _textsListView });
            Name = "MainShopTextsControl";
            Load += mainShopTextsControl_Load;
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            fillList();
        }

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // Skips the update in the designer, while the application is exiting, or when the
            // UI-update controller declines this request.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);
            // Editing needs exactly one selected row; with MultiSelect off this is true whenever
            // any row is selected.
            _buttonEdit.Enabled = _textsListView.SelectedItems.Count == 1;
        }

        private void mainShopTextsControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                InitiallyFillLists();
                PerformUpdateUI(null);
            }
        }

        private void fillList()
        {
            var context = MainHost.Instance.ShopContext;
            var filter = _filterTextBox.Text.Trim();
            // The selected text's key is captured before the items are cleared, so the same text
            // can be selected again after the rebuild.
            var selectedKey = (_textsListView.SelectedItems.Count == 1 ? _textsListView.SelectedItems[0].Tag as ShopTextViewModel : null)?.Model.Key;

            _textsListView.BeginUpdate();
            _textsListView.Items.Clear();
            // An empty filter keeps every text; otherwise the filter must occur in
            // FilterSearchString, compared case-insensitively in the current culture, so "agb"
            // matches "AGB".
            foreach (var viewModel in new ShopTextController(context).GetAll().Select(t => new ShopTextViewModel(t, context))
                         .Where(t => filter.Length == 0 || t.FilterSearchString.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0))
            {
                // Line breaks become spaces so a multi-line value fits on one row: "a\r\nb"
                // becomes "a  b". A null value shows as empty.
                var item = new ListViewItem(new[] { viewModel.Name, (viewModel.Value ?? string.Empty).Replace("\r", " ").Replace("\n", " ") }) { Tag = viewModel };
                _textsListView.Items.Add(item);
                // The previous selection comes back only if its text still passes the filter;
                // otherwise nothing stays selected.
                if (viewModel.Model.Key == selectedKey) item.Selected = true;
            }
            _textsListView.EndUpdate();
            notifyNeedUpdateUI();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (_textsListView.SelectedItems.Count != 1) return;
            var viewModel = (ShopTextViewModel)_textsListView.SelectedItems[0].Tag;

            DialogResult result;
            // Only Info.IsHtml == true opens the HTML editor; a missing Info or false opens the
            // source editor.
            if (viewModel.Model.Info?.IsHtml == true)
            {
                using (var form = new MainShopTextEditMultiLineHtmlForm())
                {
                    form.Initialize(viewModel);
                    result = form.ShowDialog(this);
                }
            }
            else
            {
                using (var form = new MainShopTextEditMultiLineHtmlSourceForm())
                {
                    form.Initialize(viewModel);
                    result = form.ShowDialog(this);
                }
            }

            // Only OK stores anything. The view model outlives the disposed form, and its Model is
            // stored and then read back by fillList.
            if (result == DialogResult.OK)
            {
                ShopStoreHelper.ProtectStore(() => new ShopTextController(MainHost.Instance.ShopContext).Store(viewModel.Model));
                fillList();
            }
        }

        private void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            PerformUpdateUI(null);
        }
    }
}
