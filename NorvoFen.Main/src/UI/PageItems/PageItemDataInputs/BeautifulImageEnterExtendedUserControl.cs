/*
 * Lets the user pick one image asset for a page item, showing a preview, a name label and a
 * drop-down button whose menu offers import, select-existing and no-image. The choice is kept only
 * as a short object ID in _imageObjectID; every path that changes it (the ImageObjectID setter,
 * ControlValue, assignAsset) ends in refreshGuiFields, which resolves the asset through the
 * project's asset manager and redraws preview and label. Hovering shows the button and hides the
 * label, while leaving the control or closing the menu restarts hideTimer (200 ms), whose tick
 * calls doHide. doHide puts the label back only when the cursor is outside the control and not on
 * the popup menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Assets.Images.Main;
using NorvoFen.Main.UI.Assets.Images.Main.Core;
using NorvoFen.Main.UI.Assets.Images.Other;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Tools;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.UI.PageItems.PageItemDataInputs
{
    public partial class BeautifulImageEnterExtendedUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware, IImageEnterExtendedUserControl
    {
        public BeautifulImageEnterExtendedUserControl()
        {
            // Must run before any child control is touched, because nameTextBox and the other
            // fields are created here.
            InitializeComponent();

            // The label starts in the skin's grey text colour; refreshGuiFields later replaces it
            // with Color.Empty or red.
            if (!DesignMode)
                nameTextBox.ForeColor = SkinHelper.GetCurrentSkin().TranslateColor(SystemColors.GrayText);
        }

        // ---------------------------------------------------------

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Updates are skipped in the designer and while the application is exiting, and
            // UuiController decides whether this update information applies to the control.
            if (!DesignMode && !MainHost.Current.IsExiting)
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);
                    // The "no image" entry appears only while an ID is stored, including an ID
                    // that resolves to no asset, so an invalid choice can still be cleared.
                    buttonNoImage.Visibility = string.IsNullOrEmpty(_imageObjectID) ? BarItemVisibility.Never : BarItemVisibility.Always;
                }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Picks one of three label states from the stored ID and the resolved asset. For example,
        /// a null ID gives the no-image text in the default colour, an ID with no matching asset
        /// gives the invalid-image text in red, and a resolved asset gives the album text, red only
        /// when its source file no longer exists.
        /// </summary>
        private void refreshGuiFields()
        {
            WebImageAsset asset = SelectedImage;

            updatePreview(asset);

            if (EmptyHelper.IsNullOrEmpty(asset))
            {
                this.nameTextBox.Text = string.IsNullOrEmpty(_imageObjectID) ? Resources.Str_UIPageItems_NoImageSelected : Resources.Str_UIPageItems_InvalidImageSelected;
                this.nameTextBox.ForeColor = string.IsNullOrEmpty(_imageObjectID) ? Color.Empty : Color.Red;
                // For empty or invalid choices the label is shown only while the button is hidden,
                // so the two never overlap.
                this.nameTextBox.Visible = !buttonImportImage.Visible;
            }
            else
            {
                var category = asset.Category;
                string text = string.Format(Resources.Str_UIPageItems_AlbumName, asset.Name, category.Name);
                this.nameTextBox.Text = text;
                this.nameTextBox.ForeColor = asset.SourceFilePath.Exists ? Color.Empty : Color.Red;
                this.nameTextBox.Visible = false;
            }
        }

        /// <summary>
        /// Holds the ID without its image type prefix; null or empty means no image is chosen.
        /// </summary>
        private string _imageObjectID;
        /// <summary>
        /// Forces the first assignment to run the UI update even when it equals the initial null
        /// value.
        /// </summary>
        private bool _imageObjectIDSet;

        public string ImageObjectID
        {
            get
            {
                if (DesignMode)
                    return null;

                // Callers always get the full, type-prefixed form, or null when no image is
                // chosen.
                return GetImageObjectID(true);
            }
            set
            {
                if (DesignMode)
                    return;

                string temp;

                // A full image ID yields its inner short ID in temp; a value of another object
                // type that still yields an inner ID is rejected, and anything else is stored
                // unchanged as a short ID.
                if (WebHelper.DetectObjectType(value, out temp) != ObjectType.Image)
                {
                    if (!string.IsNullOrEmpty(temp))
                        throw new Exception();

                    temp = value;
                }

                // The UI update runs only on a real change or on the first set, while the refresh
                // below runs on every set.
                if (_imageObjectID != temp || !_imageObjectIDSet)
                {
                    _imageObjectIDSet = true;
                    _imageObjectID = temp;

                    PerformUpdateUI(null);
                }

                refreshGuiFields();
                // Every assignment marks the control modified, whether or not the ID changed.
                IsModified = true;
            }
        }

        /// <summary>
        /// With full true, the short ID is wrapped by BuildObjectIDString as an image ID; an empty
        /// ID gives null in both forms.
        /// </summary>
        public string GetImageObjectID(bool full)
        {
            if (string.IsNullOrEmpty(_imageObjectID))
                return null;

            if (full)
                return WebHelper.BuildObjectIDString(_imageObjectID, ObjectType.Image);
            return _imageObjectID;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public WebImageAsset SelectedImage
        {
            get
            {
                if (DesignMode)
                    return null;

                // The lookup uses the short ID; a result that EmptyHelper treats as empty makes
                // refreshGuiFields show the invalid-image text.
                WebImageAsset asset = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(_imageObjectID);

                return asset;
            }
        }

        // ---------------------------------------------------------

        public event EventHandler ButtonPressed;
        /// <summary>
        /// Raised from the label's TextChanged handler, so it fires when the displayed text changes
        /// rather than on every ID assignment.
        /// </summary>
        public event EventHandler ValueChanged;

        // ---------------------------------------------------------

        #region IGetSetValue Members

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public object ControlValue
        {
            get
            {
                return this.ImageObjectID;
            }
            set
            {
                // The value is turned into a string first, then parsed by the ImageObjectID setter
                // like any other input.
                this.ImageObjectID = ConvertHelper.ToString(value);
            }
        }

        #endregion

        #region IModifyAware Members

        private bool _isModified;

        /// <summary>
        /// A plain flag: the ImageObjectID setter and assignAsset set it to true, and nothing here
        /// resets it.
        /// </summary>
        public bool IsModified
        {
            get
            {
                return _isModified;
            }
            set
            {
                _isModified = value;
            }
        }

        #endregion

        #region IImageEnterExtendedUserControl Members

        /// <summary>
        /// These three settings are passed to LookupImageDimensions to size images on import or
        /// selection.
        /// </summary>
        public string WidthLookupUniqueID { get; set; }
        public string HeightLookupUniqueID { get; set; }

        public WebStyleFieldDefinitionImageSelectExtended.SizeLookupType WidthAndHeightLookupType { get; set; }

        #endregion

        // ---------------------------------------------------------

        private void imageEnterUserControl_Load(object sender, EventArgs e)
        {
            // On load the fields and menu state are refreshed, then doHide leaves the resting view
            // unless the cursor is already over the control.
            if (!DesignMode)
            {
                refreshGuiFields();
                PerformUpdateUI(null);
                doHide();
            }
        }

        protected virtual void OnValueChanged(EventArgs args)
        {
            // Copying the delegate first keeps an unsubscribe between the check and the call from
            // raising a null reference.
            var ev = ValueChanged;
            if (ev != null)
                ev(this, args);
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            OnValueChanged(EventArgs.Empty);
        }

        // ---------------------------------------------------------

        private bool _ignoreHideTimer;

        private void buttonImportImage2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The menu's import entry reuses the drop-down button's click path.
            buttonImportImage_Click(sender, e);
        }

        private void buttonSelectExistingImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The hide countdown is restarted before the modal dialog and again after it, so the
            // button hides once the cursor is away.
            prepareHideContentControls();

            WebImageAsset ass = SelectedImage;

            using (AssetManagementImagesForm form = new AssetManagementImagesForm())
            {
                form.SelectedAsset = ass;
                form.SelectionMode = AssetSelectionMode.SingleSelect;
                // The asset is taken only when ShowDialog returns OK and the form also reports
                // WasClosedWithOK.
                if (form.ShowDialog(this) == DialogResult.OK)
                    if (form.WasClosedWithOK)
                    {
                        Size sz = AssetManagementImagesUIHelper.LookupImageDimensions(WidthAndHeightLookupType, WidthLookupUniqueID, HeightLookupUniqueID);

                        // The chosen asset goes through the sized quick import and the returned
                        // asset is what gets assigned.
                        ass = AssetManagementImagesUIHelper.QuickImportImageSized(sz, form.SelectedAsset);

                        assignAsset(ass);
                    }
                prepareHideContentControls();
                if (ButtonPressed != null)
                    ButtonPressed(this, EventArgs.Empty);
            }
        }

        // ---------------------------------------------------------

        private void assignAsset(WebImageAsset asset)
        {
            // A null asset clears the ID; refreshing the fields before the UI update keeps the
            // label, preview and no-image entry consistent.
            _imageObjectID = asset == null ? null : asset.ObjectID;
            IsModified = true;
            refreshGuiFields();
            PerformUpdateUI(null);
        }

        private void updatePreview(WebImageAsset asset)
        {
            // The preview hides when there is no asset or its file is missing; the Visible checks
            // avoid redundant assignments.
            if (asset == null || !asset.FileExists)
            {
                if (this.imagePreviewControl.Visible)
                    this.imagePreviewControl.Visible = false;
            }
            else
            {
                // The image is loaded from disk on each refresh with an existing file.
                imagePreviewControl.DisplayImage(ImageHelper.LoadImage(asset.SourceFilePath.FullName));
                if (!this.imagePreviewControl.Visible)
                    this.imagePreviewControl.Visible = true;
            }
        }

        private void buttonImportImage_Click(object sender, EventArgs e)
        {
            prepareHideContentControls();

            Size sz = AssetManagementImagesUIHelper.LookupImageDimensions(WidthAndHeightLookupType, WidthLookupUniqueID, HeightLookupUniqueID);

            // The import result goes straight to assignAsset, so a null result clears the current
            // image.
            WebImageAsset ass = AssetManagementImagesUIHelper.QuickImportImageSized(sz);

            assignAsset(ass);
            prepareHideContentControls();
            if (ButtonPressed != null)
                ButtonPressed(this, EventArgs.Empty);
        }

        private void buttonNoImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            prepareHideContentControls();
            assignAsset(null);
            prepareHideContentControls();
            if (ButtonPressed != null)
                ButtonPressed(this, EventArgs.Empty);
        }

        private void nameTextBox_MouseLeave(object sender, EventArgs e)
        {
            prepareHideContentControls();
        }

        private void buttonImportImage_MouseLeave(object sender, EventArgs e)
        {
            prepareHideContentControls();
        }

        private void imagePreviewControl_MouseLeave(object sender, EventArgs e)
        {
            prepareHideContentControls();
        }

        private void imagePreviewControl_MouseMove(object sender, MouseEventArgs e)
        {
            showContentControls();
        }

        private void nameTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            showContentControls();
        }

        private void buttonImportImage_MouseMove(object sender, MouseEventArgs e)
        {
            showContentControls();
        }

        /// <summary>
        /// Stops the timer while the flag blocks ticks, then clears the flag and restarts it, so
        /// doHide runs a full interval after the last call.
        /// </summary>
        private void prepareHideContentControls()
        {
            _ignoreHideTimer = true;
            this.hideTimer.Stop();
            _ignoreHideTimer = false;
            this.hideTimer.Start();
        }

        /// <summary>
        /// Stops the countdown and leaves _ignoreHideTimer true, so the stopped timer stays inert
        /// until prepareHideContentControls runs again.
        /// </summary>
        private void showContentControls()
        {
            _ignoreHideTimer = true;
            this.hideTimer.Stop();

            if (!this.buttonImportImage.Visible)
            {
                this.nameTextBox.Visible = false;
                this.buttonImportImage.Visible = true;
            }
        }

        /// <summary>
        /// Stopping first makes each countdown end in exactly one doHide.
        /// </summary>
        private void hideTimer_Tick(object sender, EventArgs args)
        {
            if (!_ignoreHideTimer)
            {
                this.hideTimer.Stop();
                doHide();
            }
        }

        private void doHide()
        {
            // A 1×1 rectangle at the cursor is tested against the control's screen bounds. For
            // example, a control at screen (100,100) with size 200×80 and the cursor at (150,120)
            // intersect, so the controls stay shown.
            if (this.RectangleToScreen(this.ClientRectangle).IntersectsWith(new Rectangle(Cursor.Position, new Size(1, 1))))
                return;

            if (!this.buttonImportImage.Visible)
                return;

            // An open popup menu with the cursor on it keeps the button visible.
            if (PopupMenuCloseHelper.IsCursorOnMenu(this.imagePopupMenu))
                return;

            // The label comes back only for the no-image text; invalid-image and asset-name texts
            // stay hidden once the button goes.
            if (nameTextBox.Text == Resources.Str_UIPageItems_NoImageSelected)
                this.nameTextBox.Visible = true;
            else
                this.nameTextBox.Visible = false;
            this.buttonImportImage.Visible = false;
        }

        /// <summary>
        /// The panel and each child route enter, move and hover to showContentControls and leave to
        /// prepareHideContentControls, so crossing between them keeps the button shown.
        /// </summary>
        private void myThinBorderColoredPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            showContentControls();
        }

        private void myThinBorderColoredPanel1_MouseLeave(object sender, EventArgs e)
        {
            prepareHideContentControls();
        }

        private void myThinBorderColoredPanel1_MouseHover(object sender, EventArgs e)
        {
            showContentControls();
        }

        private void myThinBorderColoredPanel1_MouseEnter(object sender, EventArgs e)
        {
            showContentControls();
        }

        private void nameTextBox_MouseHover(object sender, EventArgs e)
        {
            showContentControls();
        }

        private void nameTextBox_MouseEnter(object sender, EventArgs e)
        {
            showContentControls();
        }

        private void buttonImportImage_MouseHover(object sender, EventArgs e)
        {
            showContentControls();
        }

        private void buttonImportImage_MouseEnter(object sender, EventArgs e)
        {
            showContentControls();
        }

        private void imagePreviewControl_MouseHover(object sender, EventArgs e)
        {
            showContentControls();
        }

        private void imagePreviewControl_MouseEnter(object sender, EventArgs e)
        {
            showContentControls();
        }

        private void imagePopupMenu_CloseUp(object sender, EventArgs e)
        {
            // Closing the menu restarts the countdown, so the button hides if the cursor left
            // while the menu was open.
            prepareHideContentControls();
        }

    }
}
