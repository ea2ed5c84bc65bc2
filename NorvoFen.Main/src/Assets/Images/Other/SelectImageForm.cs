/*
 * Lets the user pick one or several images from the project's albums, or explicitly pick no image.
 * Callers set SelectionMode, EnableNoneButton and optionally SelectedAsset or AssetCategory before
 * showing the dialog, and Load reads them to choose multi-select and the starting album. Album
 * changes are passed to the image list, and each selection change reruns DoUpdateUI, which enables
 * OK by the selection count. On OK the chosen images and album are copied into _selectedAssets and
 * _assetCategory and the album ID is saved for the next opening; callers then read
 * SelectedAsset(s), AssetCategory and WasClosedWithOK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Persistance;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Files.Main;
using NorvoFen.Main.Assets.Images.GenericSelection;
using NorvoFen.Main.Assets.Images.Main;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;

namespace NorvoFen.Main.Assets.Images.Other
{
    /// <summary>
    ///     Dialog zum Auswählen eines Bildes (oder mehrerer) aus den Alben des Projekts.
    /// </summary>
    public class SelectImageForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Holds the preset before showing and the result after closing; SelectedAsset and
        /// SelectedAssets both read from it.
        /// </summary>
        private readonly List<WebImageAsset> _selectedAssets = new List<WebImageAsset>();

        private WebAssetCategory _assetCategory;

        private AlbumListControl albumListControl;
        private ImageSelectionListControl imageListControl;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonNoImage;
        private FormBottomPanel formBottomPanel1;
        private FormTopHorizontalLine formTopHorizontalLine;
        private MySimpleSplitContainerControl splitContainer;

        private IContainer components = null;

        public SelectImageForm()
        {
            InitializeComponent();
        }

        /// <summary>True when the project has no image at all, so that there is nothing to select.</summary>
        public bool HasNothingToSelect => !MainHost.Instance.Project.AssetManager.GetAllImageAssetIDs().Any();

        public AssetSelectionMode SelectionMode { get; set; }

        /// <summary>Read only in Load, so it must be set before the dialog is shown.</summary>
        public bool EnableNoneButton { get; set; } = true;

        public bool WasClosedWithOK { get; private set; }

        /// <summary>The album to open (before showing); the album the dialog was on (after closing).</summary>
        public WebAssetCategory AssetCategory
        {
            get { return _assetCategory; }
            set { _assetCategory = value; }
        }

        /// <summary>The first selected image, or null when nothing is selected.</summary>
        public WebImageAsset SelectedAsset
        {
            get { return _selectedAssets.Count <= 0 ? null : _selectedAssets[0]; }
            set
            {
                _selectedAssets.Clear();
                // An empty asset counts like null and leaves the selection empty, so Load falls
                // back to the preset or remembered album.
                if (value != null && !value.IsEmpty)
                {
                    _selectedAssets.Add(value);
                }
            }
        }

        /// <summary>
        /// ToArray returns a new array, so callers cannot change the dialog's own list through it.
        /// </summary>
        public WebImageAsset[] SelectedAssets => _selectedAssets.ToArray();

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skipped in the designer, during shutdown, or when the controller filters this update
            // out.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                var count = imageListControl.SelectedItemsCount;
                // Multi-select needs at least one image, single mode exactly one; for example, two
                // selected images in single mode keep OK disabled.
                buttonOK.Enabled = SelectionMode == AssetSelectionMode.MultiSelect ? count > 0 : count == 1;
            }
        }

        private void SelectImageForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.ZoomForm(this, new RestoreInformation
            {
                RespectWindowRatio = false,
                SuggestZoomPercent = 60
            });
            CenterToParent();

            imageListControl.MultiSelect = SelectionMode == AssetSelectionMode.MultiSelect;

            // The album of the preset image wins over the preset album, which wins over the one
            // remembered from the last time.
            var categoryID = SelectedAsset != null ? SelectedAsset.CategoryID
                : _assetCategory != null ? _assetCategory.ID
                : Convert.ToInt32(PersistanceHelper.RestoreValue(AlbumListControl.CategoryPersistanceKey, 0));
            albumListControl.Initialize(categoryID, true);
            // Passes the starting album to the image list explicitly, so it shows that album's
            // images right after initialization.
            imageListControl.NotifyAlbumChanged(albumListControl.SelectedAlbum);

            buttonNoImage.Visible = EnableNoneButton;

            PerformUpdateUI(null);
        }

        private void albumListControl_SelectedAlbumChanged(object sender, EventArgs e)
        {
            imageListControl.NotifyAlbumChanged(albumListControl.SelectedAlbum);
            PerformUpdateUI(null);
        }

        private void imageListControl_SelectedImageChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void imageListControl_ImageDoubleClicked(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
            // The double click confirms only when the refreshed OK rule allows it; otherwise it
            // only updates the buttons.
            if (buttonOK.Enabled)
            {
                buttonOK.PerformClick();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _selectedAssets.Clear();
            _selectedAssets.AddRange(imageListControl.SelectedImages);
            // The album open at closing becomes AssetCategory and is stored as the next starting
            // album; a null album leaves the stored value unchanged.
            _assetCategory = albumListControl.SelectedAlbum;

            if (_assetCategory != null)
            {
                PersistanceHelper.SaveValue(AlbumListControl.CategoryPersistanceKey, _assetCategory.ID);
            }

            WasClosedWithOK = true;
        }

        private void buttonNoImage_Click(object sender, EventArgs e)
        {
            // "No image" closes like OK, with an empty selection.
            buttonOK_Click(null, null);
            // Clearing after buttonOK_Click keeps the saved album and WasClosedWithOK as true but
            // leaves SelectedAsset null and SelectedAssets empty.
            _selectedAssets.Clear();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            WasClosedWithOK = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// buttonNoImage also closes with DialogResult.OK, so callers tell "no image" apart from a
        /// real choice by an empty selection, not by the dialog result.
        /// </summary>
        private void InitializeComponent()
        {
            albumListControl = new AlbumListControl();
            imageListControl = new ImageSelectionListControl();
            buttonCancel = AssetManagementFilesForm.MakeButton("buttonCancel", "ABBRECHEN", 520, 93, 2);
            buttonOK = AssetManagementFilesForm.MakeButton("buttonOK", "OK", 421, 93, 1);
            buttonNoImage = AssetManagementFilesForm.MakeButton("buttonNoImage", "&KEIN BILD", 322, 93, 0);
            formBottomPanel1 = new FormBottomPanel();
            formTopHorizontalLine = new FormTopHorizontalLine();
            splitContainer = new MySimpleSplitContainerControl();
            formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            SuspendLayout();
            //
            // albumListControl
            //
            albumListControl.Dock = DockStyle.Fill;
            albumListControl.Location = new System.Drawing.Point(0, 0);
            albumListControl.Name = "albumListControl";
            albumListControl.Size = new System.Drawing.Size(210, 431);
            albumListControl.TabIndex = 0;
            albumListControl.SelectedAlbumChanged += albumListControl_SelectedAlbumChanged;
            //
            // imageListControl
            //
            imageListControl.Dock = DockStyle.Fill;
            imageListControl.Location = new System.Drawing.Point(0, 0);
            imageListControl.Name = "imageListControl";
            imageListControl.Size = new System.Drawing.Size(423, 431);
            imageListControl.TabIndex = 1;
            imageListControl.SelectedImageChanged += imageListControl_SelectedImageChanged;
            imageListControl.ImageDoubleClicked += imageListControl_ImageDoubleClicked;
            //
            // buttonCancel
            //
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Click += buttonCancel_Click;
            //
            // buttonNoImage
            //
            buttonNoImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonNoImage.DialogResult = DialogResult.OK;
            buttonNoImage.Click += buttonNoImage_Click;
            //
            // buttonOK
            //
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Click += buttonOK_Click;
            //
            // formBottomPanel1
            //
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonNoImage);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Location = new System.Drawing.Point(0, 432);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new System.Drawing.Size(634, 44);
            formBottomPanel1.TabIndex = 11;
            //
            // formTopHorizontalLine
            //
            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new System.Drawing.Size(634, 1);
            formTopHorizontalLine.TabIndex = 13;
            //
            // splitContainer
            //
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.FixedPanel = FixedPanel.Panel1;
            splitContainer.Location = new System.Drawing.Point(0, 1);
            splitContainer.Name = "splitContainer";
            splitContainer.Panel1.Controls.Add(albumListControl);
            splitContainer.Panel1MinSize = 210;
            splitContainer.Panel2.Controls.Add(imageListControl);
            splitContainer.Size = new System.Drawing.Size(634, 431);
            splitContainer.SplitterDistance = 210;
            splitContainer.SplitterWidth = 1;
            splitContainer.TabIndex = 14;
            //
            // SelectImageForm
            //
            AcceptButton = buttonOK;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(634, 476);
            Controls.Add(splitContainer);
            Controls.Add(formBottomPanel1);
            Controls.Add(formTopHorizontalLine);
            Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(650, 515);
            Name = "SelectImageForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Bild auswählen";
            Load += SelectImageForm_Load;
            formBottomPanel1.ResumeLayout(false);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
