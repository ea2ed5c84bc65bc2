/*
 * Edits the option list of one ShopArticleModel through an inner control with a list and new, edit
 * and delete buttons. Initialize must run first: it sets the model and guarantees a non-null
 * Options list, which every handler reads. New and edit collect a name and one value per line with
 * ShopNameInputForm. setValues reconciles the option's values and strips dropped ones from the
 * variants. Delete removes the option and every variant reference to it. Each change ends in
 * store, which writes the article only if it already has an id and then rebuilds the list.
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

namespace NorvoFen.Main.Shop.ArticleVariants
{
    /// <summary>
    /// The options of an article (e.g. "Farbe" with "rot, grün") from which its variants are
    /// combined; named in the default legal entity's language. Each change of a stored article is stored with it at once.
    /// </summary>
    public class ShopArticleOptionsForm : ShopContentEditFormBase
    {
        /// <summary>
        /// The list and buttons are public so the enclosing form can wire their events.
        /// </summary>
        private sealed class OptionsControl : DevExpressXtraUserControlBase
        {
            public readonly ListBox OptionsListBox = new ListBox();
            public readonly MySimpleButton ButtonNew = new MySimpleButton();
            public readonly MySimpleButton ButtonEdit = new MySimpleButton();
            public readonly MySimpleButton ButtonDelete = new MySimpleButton();

            public OptionsControl()
            {
                // Sized first: an anchored input keeps its distance from the edge of this size, not of the default 150x150.
                Size = new Size(440, 264);
                ButtonNew.Text = "Neue Option";
                ButtonNew.Bounds = new Rectangle(0, 0, 130, 26);
                ButtonEdit.Text = "Bearbeiten";
                ButtonEdit.Bounds = new Rectangle(136, 0, 110, 26);
                ButtonDelete.Text = "Löschen";
                ButtonDelete.Bounds = new Rectangle(252, 0, 110, 26);
                OptionsListBox.Bounds = new Rectangle(0, 34, 440, 230);
                OptionsListBox.IntegralHeight = false;
                OptionsListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                Controls.AddRange(new Control[] { ButtonNew, ButtonEdit, ButtonDelete, OptionsListBox });
            }
        }

        private readonly OptionsControl _control = new OptionsControl();
        private ShopArticleModel _model;

        public ShopArticleOptionsForm()
        {
            Name = "ShopArticleOptionsForm";
            _control.ButtonNew.Click += buttonNew_Click;
            _control.ButtonEdit.Click += buttonEdit_Click;
            _control.OptionsListBox.DoubleClick += buttonEdit_Click;
            _control.ButtonDelete.Click += buttonDelete_Click;
            _control.OptionsListBox.SelectedIndexChanged += (sender, args) => PerformUpdateUI(null);
            SetContent(_control, "Optionen", new Size(488, 330), null, contentFillsItself: true);
        }

        public void Initialize(ShopArticleModel model)
        {
            _model = model;
            // A null option list becomes empty so Add, Remove and OrderBy work.
            _model.Options = _model.Options ?? new List<ShopArticleOptionModel>();
            fillList();
        }

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            base.DoUpdateUI(information);
            if (DesignModeHelper.IsDesignMode) return;
            // Edit and delete need a selected option.
            _control.ButtonEdit.Enabled = _control.OptionsListBox.SelectedItem != null;
            _control.ButtonDelete.Enabled = _control.OptionsListBox.SelectedItem != null;
        }

        private void fillList()
        {
            var context = MainHost.Instance.ShopContext;
            // Keeps the selection by position, not by identity. If entry 2 of 4 is deleted, index
            // 2 now selects the next option. If the last entry is deleted, the index is out of
            // range and nothing is selected.
            var selected = _control.OptionsListBox.SelectedIndex;
            _control.OptionsListBox.Items.Clear();
            foreach (var option in _model.Options.OrderBy(o => o.OrderPosition))
            {
                var viewModel = option.ToViewModel(context);
                // Each item pairs the option with its text, for example "Farbe: rot, grün";
                // DisplayMember "Value" shows only the text.
                _control.OptionsListBox.Items.Add(new KeyValuePair<ShopArticleOptionModel, string>(option, $"{viewModel.Name}: {viewModel.Values}"));
            }
            _control.OptionsListBox.DisplayMember = "Value";
            if (selected >= 0 && selected < _control.OptionsListBox.Items.Count) _control.OptionsListBox.SelectedIndex = selected;
            PerformUpdateUI(null);
        }

        /// <summary>
        /// SelectedItem is a boxed KeyValuePair; the nullable cast gives null with no selection,
        /// and so does Key.
        /// </summary>
        private ShopArticleOptionModel selectedOption => (_control.OptionsListBox.SelectedItem as KeyValuePair<ShopArticleOptionModel, string>?)?.Key;

        private void buttonNew_Click(object sender, EventArgs e)
        {
            using (var form = new ShopNameInputForm("Neue Option", "Name", string.Empty, "Werte (einer je Zeile)"))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
                var context = MainHost.Instance.ShopContext;
                var option = new ShopArticleOptionModel().Initialize(_model, context);
                option.GetLanguage(context).Name = form.EnteredName;
                setValues(option, form.EnteredLines);
                _model.Options.Add(option);
                store();
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            var option = selectedOption;
            if (option == null) return;
            var context = MainHost.Instance.ShopContext;
            // The existing values are passed as lines in their order, so the dialog shows them one
            // per line.
            var values = option.Values.OrderBy(v => v.OrderPosition).Select(v => v.GetLanguage(context).Name).ToArray();
            using (var form = new ShopNameInputForm("Option", "Name", option.GetLanguage(context).Name, "Werte (einer je Zeile)", values))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
                option.GetLanguage(context).Name = form.EnteredName;
                setValues(option, form.EnteredLines);
                store();
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            var option = selectedOption;
            if (option == null) return;
            if (MessageBox.Show(this, "Möchten Sie die Option wirklich löschen? Varianten verlieren ihren Wert dieser Option.", Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

            // Variants lose values matched either by reference or, for stored values, by their
            // ArticleOptionId.
            _model.Options.Remove(option);
            foreach (var variant in _model.Variants ?? new List<ShopArticleVariantModel>())
            {
                variant.OptionValues?.RemoveAll(v => option.Values.Contains(v) || (v.Id != null && v.ArticleOptionId == option.Id));
            }
            store();
        }

        /// <summary>Keeps the values whose names stay (variants keep choosing them), adds the new ones and drops the others, in the entered order.</summary>
        private void setValues(ShopArticleOptionModel option, string[] names)
        {
            var context = MainHost.Instance.ShopContext;
            var values = new List<ShopArticleOptionValueModel>();
            foreach (var name in names)
            {
                // Reuses an existing value whose name matches the line case-insensitively and is
                // not yet taken. Example: values [Rot, Grün] with lines [Blau, rot] gives new Blau
                // at position 1 and Rot, renamed "rot", at position 2. Grün is dropped. A second
                // "rot" line would create a new value.
                var value = option.Values.FirstOrDefault(v => string.Equals(v.GetLanguage(context).Name, name, StringComparison.CurrentCultureIgnoreCase) && !values.Contains(v))
                            ?? new ShopArticleOptionValueModel().Initialize(option, context);
                value.GetLanguage(context).Name = name;
                value.OrderPosition = values.Count + 1;
                values.Add(value);
            }
            foreach (var variant in _model.Variants ?? new List<ShopArticleVariantModel>())
            {
                // Only values that were on the option and are no longer kept are removed from
                // variants; in the example, Grün.
                variant.OptionValues?.RemoveAll(v => option.Values.Contains(v) && !values.Contains(v));
            }
            // Replaces the list only after the variants were cleaned, because the cleanup compares
            // against the old list.
            option.Values = values;
        }

        private void store()
        {
            // The options (and the ids of new options and values, by which variants refer to them) are stored with the article;
            // a new article keeps them in its model until the article dialog's OK stores it.
            if (_model.Id != null) ShopStoreHelper.ProtectStore(() => new ShopArticleController(MainHost.Instance.ShopContext).Store(_model));
            // Refills even when nothing was written, so a new article's unsaved options show up.
            fillList();
        }
    }
}
