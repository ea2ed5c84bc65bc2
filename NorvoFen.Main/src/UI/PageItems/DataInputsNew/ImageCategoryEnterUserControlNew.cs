#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Windows.Common;

using NorvoFen.Main.Code.AppHost;

using NorvoFen.RuntimeBase.Model;

using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Webbing.Packages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Resources;

using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeGui.BaseControls;

#endregion

namespace NorvoFen.Main.UI.PageItems.DataInputsNew
{
    [Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public partial class ImageCategoryEnterUserControlNew : DevExpressXtraUserControlBase, Ralvenor.EnterpriseLibrary.Windows.Common.IGetSetValue, NorvoFen.RuntimeGui.MiscControls.IModifyAware
    {
        public ImageCategoryEnterUserControlNew()
        {
            InitializeComponent();

            // The combo box has to exist before it can be filled, so this runs after
            // InitializeComponent.
            InitiallyFillLists();
        }

        /// <summary>
        /// Rebuilds the entries from the project's image categories, each labelled with its image
        /// count. One image uses the singular text, and any other count uses the plural text; for
        /// example, a category with 3 images gets the plural text filled with its name and 3. The
        /// entry stores the category ID as its value.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            this.extendedComboBox1.Properties.Items.Clear();

            NorvoFen.RuntimeBusinessLogic.Webbing.Assets.WebAssetCategoryCollection assetCategoryCollection =
                MainHost.Current.WebProject.AssetManager.GetAssetCategoriesByType(NorvoFen.RuntimeBusinessLogic.Webbing.Assets.AssetType.Image);

            if (assetCategoryCollection != null)
            {
                foreach (NorvoFen.RuntimeBusinessLogic.Webbing.Assets.WebAssetCategory assetCategory in assetCategoryCollection)
                {
                    int countAssets = MainHost.Current.WebProject.AssetManager.CountAssetsInCategory(assetCategory);
                    Ralvenor.EnterpriseLibrary.Common.Collections.Pair<string, int> pair = new Ralvenor.EnterpriseLibrary.Common.Collections.Pair<string, int>();

                    if (countAssets == 1)
                        pair.First = string.Format(NorvoFen.Main.Properties.Resources.Str_UIPageItems_1Image, assetCategory.UINameIntelligent);
                    else
                        pair.First = string.Format(NorvoFen.Main.Properties.Resources.Str_UIPageItems_MultipleImages,
                            assetCategory.UINameIntelligent, countAssets);

                    pair.Second = assetCategory.ID;
                    this.extendedComboBox1.Properties.Items.Add(pair);
                }

                // After a refill nothing is selected and the control counts as unchanged; this
                // only happens when a category collection came back.
                this.extendedComboBox1.SelectedIndex = -1;
                this._isModified = false;
            }
        }

        /// <summary>
        /// Does nothing while the application exits or when the update controller skips this
        /// update.
        /// </summary>
        public override void DoUpdateUI(NorvoFen.RuntimeGui.Code.UIUpdating.UpdateUIInformation information)
        {
            if (MainHost.Current.IsExiting || !this.UuiController.ShouldProcess(information))
                return;
            base.DoUpdateUI(information);

            this.button1.Enabled = this.extendedComboBox1.SelectedItem != null &&
                ConvertHelper.ToInt32(((Ralvenor.EnterpriseLibrary.Common.Collections.Pair<string, int>)this.extendedComboBox1.SelectedItem).Second, 0) > 0;
        }

        public string ImageCategoryObjectID
        {
            get
            {
                int id = this.extendedComboBox1.SelectedItem == null ? 0 :
                    ConvertHelper.ToInt32(((Ralvenor.EnterpriseLibrary.Common.Collections.Pair<string, int>)this.extendedComboBox1.SelectedItem).Second, 0);

                return string.Format("oid://assetcategory/{0}", id);
            }
            set
            {
                int id;
                if (!string.IsNullOrEmpty(value) && value.StartsWith("oid://assetcategory/"))
                    id = ConvertHelper.ToInt32(value.Substring("oid://assetcategory/".Length));
                else
                    id = ConvertHelper.ToInt32(value);

                this.selectByID(id);
                this._isModified = true;
            }
        }

        /// <summary>
        /// Selects the first entry whose ID matches. An empty list or an unknown ID, such as 0,
        /// leaves nothing selected.
        /// </summary>
        private void selectByID(int id)
        {
            if (this.extendedComboBox1.Properties.Items.Count <= 0)
            {
                this.extendedComboBox1.SelectedIndex = -1;
                return;
            }

            foreach (Ralvenor.EnterpriseLibrary.Common.Collections.Pair<string, int> rel in this.extendedComboBox1.Properties.Items)
            {
                if (rel.Second == id)
                {
                    this.extendedComboBox1.SelectedItem = rel;
                    return;
                }
            }

            this.extendedComboBox1.SelectedIndex = -1;
        }

        /// <summary>
        /// With no selection the ID 0 is passed to the asset manager; what comes back for it
        /// depends on GetAssetCategoryByID.
        /// </summary>
        public NorvoFen.RuntimeBusinessLogic.Webbing.Assets.WebAssetCategory ImageCategory
        {
            get
            {
                int id = this.extendedComboBox1.SelectedItem == null ? 0 :
                    ConvertHelper.ToInt32(((Ralvenor.EnterpriseLibrary.Common.Collections.Pair<string, int>)this.extendedComboBox1.SelectedItem).Second, 0);

                return NorvoFen.Main.Code.AppHost.MainHost.Current.WebProject.AssetManager.GetAssetCategoryByID(id);
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)]
        public object ControlValue
        {
            get { return this.ImageCategoryObjectID; }
            // Any value that is not a string reaches the setter as null.
            set { this.ImageCategoryObjectID = value as string; }
        }

        private bool _isModified = false;
        public bool IsModified
        {
            get { return _isModified; }
            set { _isModified = value; }
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Handlers are told first and the UI is refreshed afterwards, so the button state reflects
        /// the new selection.
        /// </summary>
        protected virtual void OnValueChanged(EventArgs args)
        {
            if (this.ValueChanged != null)
                this.ValueChanged(this, args);

            PerformUpdateUI();
        }

        /// <summary>
        /// Both the selected-index and edit-value events of the combo come here, so one change of
        /// selection can raise ValueChanged more than once.
        /// </summary>
        private void extendedComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OnValueChanged(EventArgs.Empty);
            PerformUpdateUI();
        }

        private void extendedComboBox1_TextUpdate(object sender, EventArgs e)
        {
            this.OnValueChanged(EventArgs.Empty);
            PerformUpdateUI();
        }

        private void ImageCategoryEnterUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
                PerformUpdateUI();
        }

        /// <summary>
        /// Only a dialog that returned OK and reports WasClosedWithOK changes anything. The list is
        /// then rebuilt so the image counts are current, and the returned category is reselected by
        /// ID; a null or empty category gives 0, which clears the selection.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            NorvoFen.RuntimeBusinessLogic.Webbing.Assets.WebAssetCategory assetCategory = this.ImageCategory;

            using (NorvoFen.Main.UI.Assets.ImagesNew.Main.AssetManagementImagesFormNew dialog = new NorvoFen.Main.UI.Assets.ImagesNew.Main.AssetManagementImagesFormNew())
            {
                dialog.AssetCategory = assetCategory;
                if (dialog.ShowDialog (this) == DialogResult.OK && dialog.WasClosedWithOK)
                {
                    assetCategory = dialog.AssetCategory;

                    int id = EmptyHelper.IsNullOrEmpty(assetCategory) ? 0 : assetCategory.ID;
                    this._isModified = true;
                    this.InitiallyFillLists();
                    this.selectByID(id);
                    PerformUpdateUI();
                }
            }
        }
    }
}
