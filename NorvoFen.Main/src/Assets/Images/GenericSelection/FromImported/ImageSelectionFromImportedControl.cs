/*
 * Lets the user pick one or more images from the project's image albums: a list of albums on the
 * left drives a thumbnail list on the right. The owning form first calls Initialize(owner,
 * parameters), and then NotifyAfterFirstVisible, which fills the album list and reselects the
 * album saved the last time the form closed. Changing the album passes it to the thumbnail list,
 * and every selection change asks for a UI refresh, which DoUpdateUI forwards to the owner.
 * FillResult turns the selected thumbnails into result items. On form close, the chosen album's ID
 * is saved for the next time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using EltaTor.Common;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromImported
{
    /// <summary>
    /// Represents the user control responsible for imageSelection from imported.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
                     Justification = "Designer generated.")]
    public class ImageSelectionFromImportedControl : DevExpressXtraUserControlBase
    {
        #region Members

        /// <summary>
        /// Set only by Initialize(owner, parameters); its MultiSelect flag decides whether the
        /// thumbnail list allows several selections.
        /// </summary>
        private GenericImageSelectionParameters _parameters;

        /// <summary>
        /// Owning dialog: it receives forwarded UI refreshes, and on double-click it is asked
        /// whether OK is allowed and is then closed with OK, so it must be set before those paths
        /// run.
        /// </summary>
        private GenericImageSelectionForm _owner;

        /// <summary>
        /// Key under which the selected album's ID is saved when the form closes and read back when
        /// the control is first shown.
        /// </summary>
        private const string CategoryPersistanceKey = "LastSelectedFileAssetAlbumID";

        private ImageSelectionListControl imageListView;
        private MySimpleSplitContainerControl mySimpleSplitContainerControl1;
        private MyListBoxWithoutBorderControl categoriesListBox;

        private IContainer components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of theImageSelectionFromImportedControl class.
        /// </summary>
        public ImageSelectionFromImportedControl()
        {
            InitializeComponent();

            // The skin colour is only applied at run time, so the designer keeps the colours set
            // in InitializeComponent.
            if (!DesignModeHelper.IsDesignMode)
            {
                base.BackColor = myBackColor;
                mySimpleSplitContainerControl1.BackColor = myBackColor;
                mySimpleSplitContainerControl1.Panel1.BackColor = myBackColor;
                mySimpleSplitContainerControl1.Panel2.BackColor = myBackColor;
            }
        }

        #endregion

        #region Application related properties

        /// <summary>
        /// Read from the current skin on every access, so each caller gets the colour of whatever
        /// skin is active at that moment.
        /// </summary>
        private System.Drawing.Color myBackColor => NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormElementThinBorderColor;

        #endregion

        #region Updating

        /// <summary>
        /// Implementation of IUpdateable.
        /// </summary>
        /// <param name="information">Some information.</param>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Ignores refreshes in the designer and during shutdown, before the owner reference is
            // used.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
            {
                return;
            }
            if (!UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);
            // Forwards the refresh to the owning form, which is how selection changes here reach
            // the dialog's OK state.
            _owner.PerformUpdateUI();
        }

        #endregion

        #region Methods

        public void Initialize(GenericImageSelectionForm owner, GenericImageSelectionParameters parameters)
        {
            _owner = owner;
            _parameters = parameters;

            // Only the multi-select flag is pushed to the thumbnail list here; the album list is
            // filled later, on first show.
            imageListView.MultiSelect = _parameters.MultiSelect;
        }

        /// <summary>
        /// Fills the given result.
        /// </summary>
        /// <param name="result">The result.</param>
        public void FillResult(GenericImageSelectionResult result)
        {
            result.SelectedTab = GenericImageSelectionTab.Imported;
            var results = new List<GenericImageSelectionResultItem>();
            if (imageListView.SelectedItemsCount > 0)
            {
                results.AddRange(from image in imageListView.SelectedImages
                    select new GenericImageSelectionResultItem
                           {
                               // The full-size source file is handed back, and the suggested
                               // file name comes from the same source version.
                               SelectedFilePath = new ZlpFileInfo(image.GetFilePath(ImageFileVersion.Source)),
                               SelectedImageAssetObjectID = image.ObjectID,
                               SuggestedFileName = image.GetVisualOutputFileName(ImageFileVersion.Source),
                           });
            }

            // When nothing is selected, Results is null rather than an empty array; for example,
            // two selected thumbnails give a two-element array.
            result.Results = results.Count <= 0 ? null : results.ToArray();
        }

        #endregion

        #region Appearance

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Color BackColor
        {
            // The getter always reports the skin colour, and the setter ignores the assigned value
            // and reapplies the skin colour, so callers cannot override the background.
            get => myBackColor;
            // ReSharper disable once ValueParameterNotUsed
            set => base.BackColor = myBackColor;
        }

        #endregion

        public void NotifyAfterFirstVisible()
        {
            // Deferred to first visibility so the album list is read from the project only when
            // the tab is actually shown.
            Initialize();
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedCategoryID
        {
            get
            {
                // With no album selected, 0 is returned; otherwise it is the ID of the first
                // selected album.
                if (categoriesListBox.SelectedItems.Count <= 0)
                {
                    return 0;
                }
                object selectedItem = categoriesListBox.SelectedItems[0];
                // The cast holds because Initialize(int) adds only WebAssetCategory items to the
                // list.
                WebAssetCategory category = (WebAssetCategory)selectedItem;
                return category.ID;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebAssetCategory SelectedAlbum
        {
            get
            {
                if (categoriesListBox.SelectedItems.Count <= 0)
                {
                    return null;
                }
                object selectedItem = categoriesListBox.SelectedItems[0];
                WebAssetCategory category = (WebAssetCategory)selectedItem;
                return category;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedItemsCount => categoriesListBox.SelectedItems.Count;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ItemsCount => categoriesListBox.Items.Count;

        /// <summary>
        /// OK depends on an image being selected in the shown album, as FillResult hands back only those.
        /// </summary>
        public bool CanOK => imageListView.SelectedItemsCount > 0;

        private void Initialize()
        {
            // Restores the album ID saved by form_Closing and converts it to an int before
            // building the list.
            object persistedID = PersistanceHelper.RestoreValue(CategoryPersistanceKey);
            int categoryID = ConvertHelper.ToInt32(persistedID);
            Initialize(categoryID);
        }

        private void Initialize(int categoryID)
        {
            // fill
            categoriesListBox.Items.Clear();
            // Only image albums are requested, and only those that contain images are listed, so
            // each album in the list has something to show.
            WebAssetCategoryCollection categories = MainHost.Instance.Project.AssetManager.GetAssetCategoriesByType(AssetType.Image);
            if (categories != null)
            {
                foreach (WebAssetCategory category in categories)
                {
                    if (category.HasImages())
                    {
                        int index = categoriesListBox.Items.Add(category);
                        if (category.ID == categoryID)
                        {
                            // Setting SelectedIndex raises SelectedIndexChanged, which passes the
                            // album to the thumbnail list during filling.
                            categoriesListBox.SelectedIndex = index;
                        }
                    }
                }
                // Falls back to the first album when no listed album has the restored ID, for
                // example when that album is now empty.
                if (categoriesListBox.SelectedItems.Count <= 0 && categoriesListBox.Items.Count > 0)
                {
                    categoriesListBox.SelectedIndex = 0;
                }
            }

            // With exactly one album, the album list adds nothing, so its panel is collapsed and
            // the thumbnails take the whole width.
            if (categoriesListBox.ItemCount == 1)
            {
                mySimpleSplitContainerControl1.Panel1Collapsed = true;
            }
        }

        #region Event Handling

        /// <summary>
        /// Event handler for loading.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Some event object.</param>
        private void ImageSelectionFromImportedControl_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            PerformUpdateUI();
            Form form = FindForm();
            if (form != null)
            {
                // Hooks the host form's Closing so the current album can be saved; this happens on
                // Load because the form is only found once the control is parented.
                form.Closing += form_Closing;
            }

            // Skin colours are reapplied here, after the control has loaded.
            mySimpleSplitContainerControl1.BackColor = myBackColor;
            mySimpleSplitContainerControl1.Panel1.BackColor = myBackColor;
            mySimpleSplitContainerControl1.Panel2.BackColor = myBackColor;
        }

        /// <summary>
        /// Event handler for closing.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Some event object.</param>
        private void form_Closing(object sender, CancelEventArgs e)
        {
            object selectedItem = categoriesListBox.SelectedItems.Count > 0 ? categoriesListBox.SelectedItems[0] : null;
            WebAssetCategory category = (WebAssetCategory)selectedItem;
            if (category != null)
            {
                // Nothing is saved when no album is selected, so the previously saved ID stays in
                // place.
                PersistanceHelper.SaveValue(CategoryPersistanceKey, category.ID);
            }
        }

        /// <summary>
        /// Event handler for selection change.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Some event object.</param>
        private void categoriesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();

            notifySelectedAlbumChanged();
        }

        private void notifySelectedAlbumChanged()
        {
            WebAssetCategory category = SelectedAlbum;
            // The thumbnail list is refilled from the selected album, or passed null when none is
            // selected.
            imageListView.NotifyAlbumChanged(category);

            PerformUpdateUI();
        }

        private void imageListView_SelectedImageChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void imageListView_ImageDoubleClicked(object sender, EventArgs e)
        {
            PerformUpdateUI();
            // The owner decides whether OK is allowed before the dialog closes, so double-clicking
            // only confirms when the owner reports that OK is possible.
            if (_owner.CanOK)
            {
                _owner.CloseWithOK();
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
                         Justification = "Designer generated.")]
        private void InitializeComponent()
        {
            imageListView = new ImageSelectionListControl();
            mySimpleSplitContainerControl1 = new MySimpleSplitContainerControl();
            categoriesListBox = new MyListBoxWithoutBorderControl();
            ((ISupportInitialize)(mySimpleSplitContainerControl1)).BeginInit();
            mySimpleSplitContainerControl1.Panel1.SuspendLayout();
            mySimpleSplitContainerControl1.Panel2.SuspendLayout();
            mySimpleSplitContainerControl1.SuspendLayout();
            ((ISupportInitialize)(categoriesListBox)).BeginInit();
            SuspendLayout();
            // 
            // imageListView
            // 
            imageListView.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            imageListView.Appearance.Options.UseFont = true;
            imageListView.Dock = DockStyle.Fill;
            imageListView.Location = new System.Drawing.Point(0, 0);
            imageListView.Name = "imageListView";
            imageListView.Size = new System.Drawing.Size(604, 618);
            imageListView.TabIndex = 2;
            imageListView.SelectedImageChanged += imageListView_SelectedImageChanged;
            imageListView.ImageDoubleClicked += imageListView_ImageDoubleClicked;
            // 
            // mySimpleSplitContainerControl1
            // 
            mySimpleSplitContainerControl1.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            mySimpleSplitContainerControl1.Dock = DockStyle.Fill;
            mySimpleSplitContainerControl1.FixedPanel = FixedPanel.Panel1;
            mySimpleSplitContainerControl1.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            mySimpleSplitContainerControl1.Location = new System.Drawing.Point(1, 1);
            mySimpleSplitContainerControl1.Name = "mySimpleSplitContainerControl1";
            // 
            // mySimpleSplitContainerControl1.Panel1
            // 
            mySimpleSplitContainerControl1.Panel1.Controls.Add(categoriesListBox);
            // 
            // mySimpleSplitContainerControl1.Panel2
            // 
            mySimpleSplitContainerControl1.Panel2.Controls.Add(imageListView);
            mySimpleSplitContainerControl1.Size = new System.Drawing.Size(805, 618);
            mySimpleSplitContainerControl1.SplitterDistance = 200;
            mySimpleSplitContainerControl1.SplitterWidth = 1;
            mySimpleSplitContainerControl1.TabIndex = 60;
            // 
            // categoriesListBox
            // 
            categoriesListBox.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            categoriesListBox.Appearance.Options.UseFont = true;
            categoriesListBox.BorderStyle = BorderStyles.NoBorder;
            categoriesListBox.Dock = DockStyle.Fill;
            categoriesListBox.Location = new System.Drawing.Point(0, 0);
            categoriesListBox.Name = "categoriesListBox";
            categoriesListBox.Size = new System.Drawing.Size(200, 618);
            categoriesListBox.TabIndex = 61;
            categoriesListBox.SelectedIndexChanged += categoriesListBox_SelectedIndexChanged;
            // 
            // ImageSelectionFromImportedControl
            // 
            Appearance.BackColor = System.Drawing.SystemColors.ControlDark;
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(mySimpleSplitContainerControl1);
            Name = "ImageSelectionFromImportedControl";
            Padding = new Padding(1);
            Size = new System.Drawing.Size(807, 620);
            Load += ImageSelectionFromImportedControl_Load;
            mySimpleSplitContainerControl1.Panel1.ResumeLayout(false);
            mySimpleSplitContainerControl1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(mySimpleSplitContainerControl1)).EndInit();
            mySimpleSplitContainerControl1.ResumeLayout(false);
            ((ISupportInitialize)(categoriesListBox)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
