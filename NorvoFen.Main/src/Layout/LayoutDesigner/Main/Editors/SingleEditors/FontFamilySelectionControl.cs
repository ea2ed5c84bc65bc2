using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    /// <summary>
    /// The drop-down of a font family item in the layout designer's grid: the layout's preset
    /// fonts and the web fonts used last (from the font usage storage); a click takes the family
    /// and closes the drop-down.
    /// </summary>
    public class FontFamilySelectionControl : DevExpressXtraUserControlBase
    {
        private readonly MyListBoxControl _list = new MyListBoxControl { Dock = DockStyle.Fill };
        private IWindowsFormsEditorService _editService;

        public FontFamilySelectionControl()
        {
            Height = 200;
            Controls.Add(_list);
            _list.Click += (s, e) => take();
            _list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    take();
                }
            };
        }

        /// <summary>The family chosen; the value given to <see cref="Initialize"/> until one is chosen.</summary>
        public string Value { get; private set; }

        public void Initialize(IWindowsFormsEditorService editService, RuntimeBusinessLogic.Layouts.Core.Layout layout,
            WebProject project, string value, IPersistentPairStorage fontUsageStorage)
        {
            _editService = editService;
            Value = value;

            var history = (Convert.ToString(fontUsageStorage?.RetrieveValue("webFontsHistory")) ?? string.Empty)
                .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            var families = (layout?.Configuration.PresetFontNames ?? Enumerable.Empty<string>())
                .Concat(history)
                .Where(f => !string.IsNullOrWhiteSpace(f))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();

            _list.Items.Clear();
            foreach (var family in families)
            {
                _list.Items.Add(family);
            }

            var index = families.FindIndex(f => string.Equals(f, value, StringComparison.OrdinalIgnoreCase));
            if (index >= 0)
            {
                _list.SelectedIndex = index;
            }
        }

        private void take()
        {
            if (_list.SelectedItem is string family)
            {
                Value = family;
                _editService?.CloseDropDown();
            }
        }
    }
}
