/*
 * A DevExpress WinForms control for choosing an image asset: a read-only text box shows the
 * asset's name and category, a small preview shows its file, and a drop-down button offers import
 * or clear. The choice is kept as a bare ID in _imageObjectID. ImageObjectID and ControlValue
 * expose it in type-prefixed form. The property setter and assignAsset both write that field and
 * then call refreshGuiFields to redraw text, colour and preview. Both then raise
 * EditControlValueChanged, mark the control modified and call PerformUpdateUI, whose DoUpdateUI
 * override shows or hides the clear entry. Runtime work is skipped in design mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.InDialog;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.Main;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui.MiscControls;
using SkinningConfiguration = NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect
{
    [Designer(typeof(MyButtonCustomerDesigner))]
    public class ImageEnterExtendedUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware,
        IImageEnterExtendedUserControl
    {
        /// <summary>
        /// Bare ID without a type prefix; null or empty means no image is chosen, and it starts as
        /// null.
        /// </summary>
        private string _imageObjectID;
        /// <summary>
        /// Stays false until the first setter call, so that call refreshes the UI even if the value
        /// equals the initial null.
        /// </summary>
        private bool _imageObjectIDSet;
        /// <summary>
        /// Set to true by every ImageObjectID assignment and by assignAsset; it is cleared only
        /// through IsModified.
        /// </summary>
        private bool _isModified;
        private MyTextEdit nameTextBox;
        private MyBarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonImportImage2;
        private MyPopupMenu imagePopupMenu;
        private LightweightImagePreviewControl imagePreviewControl;
        private BarButtonItem buttonNoImage;
        private MyInDialogDropDownButton buttonImportImage;
        /// <summary>
        /// Owns the popup menu and bar manager created with it in InitializeComponent, and is
        /// disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        public ImageEnterExtendedUserControl()
        {
            InitializeComponent();

            // The skin colour is read only at run time, because the skin manager is not available
            // to the designer.
            if (!DesignModeHelper.IsDesignMode)
            {
                imagePreviewControl.BackColor = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin
                    .DialogElementAppearanceInfos
                    .TextBoxAppearanceInfos.ReadOnlyTextEditBackgroundColor;
            }
        }

        /// <summary>
        /// Uses the same default margin as MyTextEdit.
        /// </summary>
        protected override Padding DefaultMargin
        {
            get { return MyTextEdit.DefMargin; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override Size MaximumSize
        {
            // The height stays fixed at 30 whatever the designer writes; the values assigned in
            // InitializeComponent go to the base class, but this getter overrides what it reports.
            get { return new Size(16384, 30); }
            set { base.MaximumSize = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override Size MinimumSize
        {
            // The getter reports a minimum of 10 by 30, not the 100 by 30 assigned in
            // InitializeComponent.
            get { return new Size(10, 30); }
            set { base.MinimumSize = value; }
        }

        /// <summary>
        /// EditControlValueChanged is raised by every setter call, by assignAsset and once on load.
        /// </summary>
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        /// <summary>
        /// Takes a local copy so a handler removed on another thread cannot null the event between
        /// the check and the call.
        /// </summary>
        private void notifyEditControlLiveValueChanged()
        {
            var evt = EditControlLiveValueChanged;
            if (evt == null) return;
            evt(this, new EditControlValueChangedEventArgs());
        }

        /// <summary>
        /// Uses the same local-copy pattern as the live notifier above.
        /// </summary>
        private void notifyEditControlValueChanged()
        {
            var evt = EditControlValueChanged;
            if (evt == null) return;
            evt(this, new EditControlValueChangedEventArgs());
        }

        public string ImageObjectID
        {
            get
            {
                // The getter returns the full, type-prefixed ID, while the field holds the bare
                // ID; both setter paths reduce a value to the bare form before it is stored.
                return DesignModeHelper.IsDesignMode ? null : GetImageObjectID(true);
            }
            set
            {
                if (!DesignModeHelper.IsDesignMode)
                {
                    // When the detected type is Image, the out value is what gets stored, so in
                    // that case it carries the bare ID.
                    string objType;
                    // A value with a type prefix other than Image is rejected; a value with no
                    // detectable type is stored as the bare ID.
                    if (WebHelper.DetectObjectType(value, out objType) != ObjectType.Image)
                    {
                        if (!string.IsNullOrEmpty(objType))
                            throw new ZpMainException();
                        else
                            objType = value;
                    }

                    // The guard skips the UI refresh when the ID is unchanged, but the first
                    // assignment always refreshes, even for a null or empty value equal to the
                    // initial field.
                    if (_imageObjectID != objType || !_imageObjectIDSet)
                    {
                        _imageObjectIDSet = true;
                        _imageObjectID = objType;
                        // The field is stored before this call, so the clear entry's visibility is
                        // computed from the new ID.
                        PerformUpdateUI(null);
                    }

                    // These steps run on every set, even when the ID did not change, so each
                    // assignment reports a value change and marks the control modified.
                    refreshGuiFields();
                    notifyEditControlValueChanged();
                    _isModified = true;
                }
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebImageAsset SelectedImage
        {
            get
            {
                if (DesignModeHelper.IsDesignMode)
                {
                    return null;
                }
                else
                {
                    // The asset is looked up again on every read from the bare ID, with no
                    // caching.
                    return AppHost.MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(_imageObjectID);
                }
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ControlValue
        {
            get { return ImageObjectID; }
            // A ControlValue assignment goes through the full ImageObjectID setter, including its
            // type check and possible exception.
            set { ImageObjectID = ConvertHelper.ToString(value); }
        }

        /// <summary>
        /// Read only by buttonImportImage_Click to look up the target width and height for a sized
        /// import.
        /// </summary>
        public string WidthLookupUniqueID { get; set; }
        public string HeightLookupUniqueID { get; set; }

        public bool IsModified
        {
            get => _isModified;
            set => _isModified = value;
        }

        /// <summary>
        /// Nothing is updated in design mode, while the application is exiting, or when
        /// UuiController declines this update.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                // The clear entry is shown only when there is a choice to clear.
                buttonNoImage.Visibility = string.IsNullOrEmpty(_imageObjectID) ? BarItemVisibility.Never : BarItemVisibility.Always;
            }
        }

        private void refreshGuiFields()
        {
            // The preview is updated before the text. The text assignments below raise
            // nameTextBox_TextChanged and hence ValueChanged when the text differs.
            var asset = SelectedImage;
            updatePreview(asset);

            // An ID with no matching asset is shown in red as an invalid choice, unlike an empty
            // ID, which shows only the cue text.
            if (EmptyHelper.IsNullOrEmpty(asset))
            {
                if (string.IsNullOrEmpty(_imageObjectID))
                {
                    nameTextBox.Text = string.Empty;
                    nameTextBox.CueText = Resources.NoImageSelected;
                    nameTextBox.ForeColor = Color.Empty;
                }
                else
                {
                    nameTextBox.Text = Resources.InvalidImageSelected;
                    nameTextBox.CueText = string.Empty;
                    nameTextBox.ForeColor = Color.Red;
                }
            }
            else
            {
                var category = asset.Category;
                // Str_UIPageItems_AlbumName is formatted with the asset name as the first argument
                // and the category name as the second.
                var str = string.Format(Resources.Str_UIPageItems_AlbumName, asset.Name, category.Name);
                nameTextBox.Text = str;
                nameTextBox.CueText = string.Empty;
                // The asset exists but its file is missing, so the name is still shown, in red.
                nameTextBox.ForeColor = asset.DoesFileExist(ImageFileVersion1.ImageFile) ? Color.Empty : Color.Red;
            }
        }

        /// <summary>
        /// Returns null for an empty ID in either form; with full set, the bare ID is wrapped as an
        /// Image object ID string.
        /// </summary>
        public string GetImageObjectID(bool full)
        {
            // For example, a stored "abc" gives "abc" with full false, and with full true it gives
            // the string BuildObjectIDString makes from "abc" and ObjectType.Image.
            if (String.IsNullOrEmpty(_imageObjectID))
                return null;
            if (full)
                return WebHelper.BuildObjectIDString(_imageObjectID, ObjectType.Image);
            else
                return _imageObjectID;
        }

        /// <summary>
        /// ButtonPressed is raised after an import or a clear has been applied. ValueChanged is
        /// raised whenever the display text changes.
        /// </summary>
        public event EventHandler ButtonPressed;
        public event EventHandler ValueChanged;

        /// <summary>
        /// On load, the display and the button visibility are brought in line with any ID set
        /// before the control was shown, and listeners get an initial value notification.
        /// </summary>
        private void ImageEnterExtendedUserControl_Load(object sender, EventArgs e)
        {
            // The load steps are skipped in design mode, where no project or asset manager is
            // read.
            if (!DesignModeHelper.IsDesignMode)
            {
                refreshGuiFields();
                notifyEditControlValueChanged();
                PerformUpdateUI(null);
            }
        }

        protected virtual void OnValueChanged(EventArgs args)
        {
            var handler = ValueChanged;
            if (handler != null) handler(this, args);
        }

        /// <summary>
        /// ValueChanged follows the display text, so it also fires when only the invalid or
        /// missing-file state changes the text.
        /// </summary>
        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            OnValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// The "Auswählen" menu entry runs the same sized import as buttonImportImage_Click.
        /// </summary>
        private void buttonImportImage2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            buttonImportImage_Click(sender, e);
        }

        /// <summary>
        /// Unlike the ImageObjectID setter, this path always calls PerformUpdateUI, and it sets the
        /// modified flag before the display is refreshed.
        /// </summary>
        private void assignAsset(WebImageAsset asset)
        {
            // Null clears the choice. The ID is written directly here, bypassing the ImageObjectID
            // setter and its type check.
            _imageObjectID = asset?.ObjectID;
            _isModified = true;
            refreshGuiFields();
            notifyEditControlValueChanged();
            PerformUpdateUI(null);
        }

        private void updatePreview(WebImageAsset asset)
        {
            // The preview is hidden when there is no asset or its file is missing, so no load is
            // attempted on a missing path.
            if (asset == null || !asset.DoesFileExist(ImageFileVersion1.ImageFile))
            {
                imagePreviewControl.Visible = false;
            }
            else
            {
                // A new loader is made on each refresh. The project's LoadImagesWithColorProfile
                // setting decides whether the colour profile is applied when the file is read.
                var loader = new ZetaImagingLoaderSaver();
                var fileInfo = new ZlpFileInfo(asset.GetFilePath(ImageFileVersion1.ImageFile));
                var bmp = loader.LoadImage(fileInfo, asset.WebProject.SettingsImages.LoadImagesWithColorProfile, null);
                imagePreviewControl.DisplayImage(bmp);
                imagePreviewControl.Visible = true;
            }
        }

        private void buttonImportImage_Click(object sender, EventArgs e)
        {
            // The import is sized to the width and height looked up through the two lookup IDs set
            // by the host.
            var dims = LayoutReadWriteImageHelper.LookupImageDimensions(
                MainHost.Instance.Project, WidthLookupUniqueID, HeightLookupUniqueID);
            // If the import returns null, assignAsset clears the current choice just as the "Kein
            // Bild" entry does.
            var asset = AssetManagementImagesUIHelper.QuickImportImageSized(dims, true);
            assignAsset(asset);
            // ButtonPressed fires after the change has been applied and reported.
            ButtonPressed?.Invoke(this, EventArgs.Empty);
        }

        private void buttonNoImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passing null clears the ID, hides the preview, shows the no-image cue text and hides
            // this menu entry.
            assignAsset(null);
            ButtonPressed?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; child controls are left to the base
            // class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box sits at the left and stretches with the control. The 26 by 26 preview and
        /// the 69 wide drop-down button are anchored right, at x 180 and 212 in the 281 wide
        /// layout. The button's drop-down is imagePopupMenu, with the import entry and the clear
        /// entry after a separator. The MaximumSize and MinimumSize assignments reach the base
        /// setters, while the overridden getters still report heights of 30.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(ImageEnterExtendedUserControl));
            nameTextBox = new MyTextEdit();
            imagePopupMenu = new MyPopupMenu(components);
            buttonImportImage2 = new BarButtonItem();
            buttonNoImage = new BarButtonItem();
            barManager1 = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            imagePreviewControl = new LightweightImagePreviewControl();
            buttonImportImage = new MyInDialogDropDownButton();
            ((ISupportInitialize)nameTextBox).BeginInit();
            ((ISupportInitialize)nameTextBox.Properties).BeginInit();
            ((ISupportInitialize)imagePopupMenu).BeginInit();
            ((ISupportInitialize)barManager1).BeginInit();
            ((ISupportInitialize)imagePreviewControl).BeginInit();
            SuspendLayout();
            // 
            // nameTextBox
            // 
            nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nameTextBox.CueText = null;
            nameTextBox.Location = new Point(0, 0);
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            nameTextBox.Properties.Appearance.Options.UseFont = true;
            nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            nameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            nameTextBox.Properties.AutoHeight = false;
            nameTextBox.Properties.NullValuePrompt = null;
            nameTextBox.Properties.ReadOnly = true;
            nameTextBox.Size = new Size(209, 30);
            nameTextBox.TabIndex = 1;
            nameTextBox.TextChanged += nameTextBox_TextChanged;
            // 
            // imagePopupMenu
            // 
            imagePopupMenu.LinksPersistInfo.AddRange(new[]
            {
                new LinkPersistInfo(buttonImportImage2),
                new LinkPersistInfo(buttonNoImage, true)
            });
            imagePopupMenu.Manager = barManager1;
            imagePopupMenu.Name = "imagePopupMenu";
            // 
            // buttonImportImage2
            // 
            buttonImportImage2.Caption = "Auswählen";
            buttonImportImage2.Id = 0;
            buttonImportImage2.Name = "buttonImportImage2";
            buttonImportImage2.ItemClick += buttonImportImage2_ItemClick;
            // 
            // buttonNoImage
            // 
            buttonNoImage.Caption = "Kein Bild";
            buttonNoImage.Id = 4;
            buttonNoImage.Name = "buttonNoImage";
            buttonNoImage.ItemClick += buttonNoImage_ItemClick;
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { buttonImportImage2, buttonNoImage });
            barManager1.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new Size(281, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 30);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new Size(281, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new Size(0, 30);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(281, 0);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new Size(0, 30);
            // 
            // imagePreviewControl
            // 
            imagePreviewControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            imagePreviewControl.Location = new Point(180, 2);
            imagePreviewControl.Name = "imagePreviewControl";
            imagePreviewControl.Padding = new Padding(10, 16, 16, 16);
            imagePreviewControl.Size = new Size(26, 26);
            imagePreviewControl.TabIndex = 2;
            imagePreviewControl.TabStop = false;
            // 
            // buttonImportImage
            // 
            buttonImportImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonImportImage.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonImportImage.Appearance.Options.UseFont = true;
            buttonImportImage.DropDownArrowStyle = DropDownArrowStyle.Show;
            buttonImportImage.DropDownControl = imagePopupMenu;
            buttonImportImage.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonImportImage.ImageOptions.Location = ImageLocation.MiddleRight;
            buttonImportImage.ImageOptions.SvgImage =
                (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonImportImage.ImageOptions.SvgImage");
            buttonImportImage.InternalCaptionOffset = new Point(0, 0);
            buttonImportImage.InternalImageOffset = new Point(0, 0);
            buttonImportImage.Location = new Point(212, 0);
            buttonImportImage.Name = "buttonImportImage";
            buttonImportImage.ShowFocusRectangle = DefaultBoolean.False;
            buttonImportImage.Size = new Size(69, 30);
            buttonImportImage.TabIndex = 0;
            buttonImportImage.TabStop = false;
            buttonImportImage.Text = "Bild";
            buttonImportImage.WantCenterDropDownArrow = true;
            buttonImportImage.WantDrawFocusRectangle = false;
            // 
            // ImageEnterExtendedUserControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(buttonImportImage);
            Controls.Add(imagePreviewControl);
            Controls.Add(nameTextBox);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            MaximumSize = new Size(2048, 30);
            MinimumSize = new Size(100, 30);
            Name = "ImageEnterExtendedUserControl";
            Size = new Size(281, 30);
            Load += ImageEnterExtendedUserControl_Load;
            ((ISupportInitialize)nameTextBox.Properties).EndInit();
            ((ISupportInitialize)nameTextBox).EndInit();
            ((ISupportInitialize)imagePopupMenu).EndInit();
            ((ISupportInitialize)barManager1).EndInit();
            ((ISupportInitialize)imagePreviewControl).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
