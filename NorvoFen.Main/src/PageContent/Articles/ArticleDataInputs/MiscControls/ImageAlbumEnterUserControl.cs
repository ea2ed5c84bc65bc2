/*
 * A combo box whose items are pairs of a display name and a category ID string, filled once from
 * the current project's image categories and headed by a "(Kein Album)" entry with an empty ID.
 * Reading ControlValue returns the selected pair's ID, or an empty string when nothing is
 * selected. Setting it fills the list if needed and then selects the item whose ID equals the
 * value's invariant-culture string. Each edit-value change raises both the live and the final
 * value-changed events.
 */
using System;
using System.Globalization;
using System.Linq;
using EltaTor.Common.Collections;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls
{
    /// <summary>
    /// The image album field of an article: one of the project's image categories. The field's value
    /// is the category's ID (empty for none).
    /// </summary>
    public class ImageAlbumEnterUserControl : MyComboBoxEdit, IGetSetValue
    {
        /// <summary>
        /// Set once the items are added so they are never added twice; it stays false while no
        /// project is loaded, so a later call tries again.
        /// </summary>
        private bool _filled;

        public ImageAlbumEnterUserControl()
        {
            Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        }

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        public object ControlValue
        {
            get => (SelectedItem as MyTuple<string, string>)?.Item2 ?? string.Empty;
            set
            {
                // Filling first lets a value that is set before the control is created still find
                // its item.
                checkFill();
                var id = value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
                // An ID with no matching item selects nothing, so the getter then returns an empty
                // string.
                SelectedItem = Properties.Items.Cast<MyTuple<string, string>>().FirstOrDefault(i => i.Item2 == id);
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            checkFill();
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            // The live event is raised before the final one, on every change including changes
            // made through ControlValue.
            EditControlLiveValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
            EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }

        /// <summary>The list: "none" first, then the image categories of the project.</summary>
        private void checkFill()
        {
            var project = MainHost.Instance?.Project;
            if (_filled || project == null)
            {
                return;
            }

            _filled = true;
            Properties.Items.Add(new MyTuple<string, string>("(Kein Album)", string.Empty));
            foreach (var category in project.AssetManager.GetAssetCategoriesByType(AssetType.Image))
            {
                Properties.Items.Add(new MyTuple<string, string>(category.UINameIntelligent, category.ID.ToString(CultureInfo.InvariantCulture)));
            }
        }
    }
}
