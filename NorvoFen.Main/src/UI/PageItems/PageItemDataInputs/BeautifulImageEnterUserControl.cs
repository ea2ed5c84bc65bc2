/*
 * A DevExpress/WinForms control for choosing one image asset for a page item. It stores the
 * asset's bare ID and shows either a preview of the image or a status label. A value arrives
 * either through ImageObjectID/ControlValue, which strip a typed object-ID string down to its bare
 * ID, or through the three popup-menu actions (quick import, pick from the asset dialog, clear),
 * which go through assignAsset. Each change re-runs refreshGuiFields for the label and preview,
 * and PerformUpdateUI so DoUpdateUI can toggle the "no image" item. Hover handlers show the
 * drop-down import button, and a 200 ms timer hides it again through doHide.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Windows.Common;
using SolsaRel.General.Base;
using SolsaRel.General.Base.Interfaces;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.Main.Code.AppHost;
using SolsaRel.Skinning;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Assets.Images.Main;
using Zeta.EnterpriseLibrary.Common;
using NorvoFen.RuntimeBase.Model;
using Zeta.EnterpriseLibrary.Tools;
using System.Drawing;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.Main.UI.Assets.Images.Other;

namespace NorvoFen.Main.UI.PageItems.PageItemDataInputs
{
    public class BeautifulImageEnterUserControl : DevExpressXtraUserControlBase, IGetSetValue, NorvoFen.RuntimeGui.MiscControls.IModifyAware, IImageEnterUserControl
    {
        /// <summary>
        /// Bare asset ID with no type prefix; null or empty means no image. GetImageObjectID(true)
        /// rebuilds the typed form.
        /// </summary>
        private string _imageObjectID;
        /// <summary>
        /// Makes the first setter call run PerformUpdateUI even when the new ID equals the initial
        /// null.
        /// </summary>
        private bool _imageObjectIDSet;
        /// <summary>
        /// Set to true by every setter call and every menu action, even when the ID does not
        /// change; only outside code clears it, through IsModified.
        /// </summary>
        private bool _isModified;

        public BeautifulImageEnterUserControl()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                nameTextBox.ForeColor = SkinHelper.GetCurrentSkin().TranslateColor(SystemColors.GrayText);
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!this.DesignMode)
            {
                // Skips the UI refresh once the host is shutting down.
                if (MainHost.Current.IsExiting)
                {
                    return;
                }
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    // The "no image" menu item appears only when there is a selection to clear.
                    this.buttonNoImage.Visibility = string.IsNullOrEmpty(this._imageObjectID)
                       ? DevExpress.XtraBars.BarItemVisibility.Never
                       : DevExpress.XtraBars.BarItemVisibility.Always;
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Picks one of three states. With no ID, the label shows the "no image" text in the
        /// default color. With an ID the lookup cannot resolve, it shows the "invalid" text in red.
        /// With a resolved asset, it shows the image and category names and is hidden, because the
        /// preview takes its place.
        /// </summary>
        private void refreshGuiFields()
        {
            var image = this.SelectedImage;
            this.updatePreview(image);
            if (EmptyHelper.IsNullOrEmpty(image))
            {
                if (string.IsNullOrEmpty(this._imageObjectID))
                {
                    this.nameTextBox.Text = Resources.Str_UIPageItems_NoImageSelected;
                    this.nameTextBox.ForeColor = Color.Empty;
                }
                else
                {
                    this.nameTextBox.Text = Resources.Str_UIPageItems_InvalidImageSelected;
                    this.nameTextBox.ForeColor = Color.Red;
                }
                // Keeps the label and the hover import button from being visible at the same time.
                this.nameTextBox.Visible = !this.buttonImportImage.Visible;
            }
            else
            {
                WebAssetCategory category = image.Category;
                string text = string.Format(Resources.Str_UIPageItems_AlbumName, image.Name, category.Name);
                this.nameTextBox.Text = text;
                // Red marks an asset whose source file no longer exists on disk.
                this.nameTextBox.ForeColor = image.SourceFilePath.Exists ? Color.Empty : Color.Red;
                this.nameTextBox.Visible = false;
            }
        }

        public string ImageObjectID
        {
            get
            {
                if (this.DesignMode)
                {
                    return null;
                }
                return this.GetImageObjectID(true);
            }
            set
            {
                if (!this.DesignMode)
                {
                    // If the value parses as a typed image ID, id receives its bare part. If it
                    // parses as some other object type (id non-empty), the setter throws. If
                    // nothing is recognized, the raw value itself is used as the bare ID.
                    if (WebHelper.DetectObjectType(value, out string id) != ObjectType.TAssetImage)
                    {
                        if (!string.IsNullOrEmpty(id))
                        {
                            throw new Exception();
                        }
                        id = value;
                    }
                    // UI update only on a real change or on the first assignment; the refresh and
                    // the modified flag run on every call.
                    if ((this._imageObjectID != id) || (!this._imageObjectIDSet))
                    {
                        this._imageObjectIDSet = true;
                        this._imageObjectID = id;
                        base.PerformUpdateUI(null);
                    }
                    this.refreshGuiFields();

                    this._isModified = true;
                }
            }
        }

        /// <summary>
        /// With full true, the ID is wrapped as a TAssetImage object-ID string; with full false,
        /// the bare ID is returned. An empty ID gives null either way.
        /// </summary>
        public string GetImageObjectID(bool full)
        {
            if (string.IsNullOrEmpty(this._imageObjectID))
            {
                return null;
            }
            else
            {
                return
                   full
                      ? WebHelper.BuildObjectIDString(this._imageObjectID, ObjectType.TAssetImage)
                      : this._imageObjectID;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public WebImageAsset SelectedImage
        {
            get
            {
                if (this.DesignMode)
                {
                    return null;
                }
                // Resolved from the project's asset manager on every read rather than cached, so a
                // deleted asset shows up as invalid on the next refresh.
                return MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(this._imageObjectID);
            }
        }

        public string FilterCategory { get; set; }
        public string FilterName { get; set; }

        /// <summary>
        /// Raised after each import, select or clear action, whether the user confirmed or
        /// cancelled and whether the value changed.
        /// </summary>
        public event EventHandler ButtonPressed;

        public event EventHandler ValueChanged;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ControlValue
        {
            get
            {
                return this.ImageObjectID;
            }
            set
            {
                // Goes through the ImageObjectID setter, so the same parsing, and the same
                // exception for a foreign object type, apply.
                this.ImageObjectID = ConvertHelper.ToString(value);
            }
        }

        public bool IsModified
        {
            get
            {
                return this._isModified;
            }
            set
            {
                this._isModified = value;
            }
        }

        /// <summary>
        /// Runs doHide last so the import button starts hidden unless the mouse is already over the
        /// control.
        /// </summary>
        private void imageEnterUserControl_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.refreshGuiFields();
                this.PerformUpdateUI(null);
                this.doHide();
            }
        }

        protected virtual void OnValueChanged(EventArgs args)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, args);
            }
        }

        /// <summary>
        /// ValueChanged is tied to the label's text, so it reports changes in the displayed status
        /// rather than every assignment.
        /// </summary>
        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            this.OnValueChanged(EventArgs.Empty);
        }

        private void buttonImportImage2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.buttonImportImage_Click(sender, e);
        }

        private void buttonSelectExistingImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Restarting the hide timer before and after the modal dialog lets the button hide
            // once the dialog closes and the mouse has moved away.
            this.prepareHideContentControls();

            var image = this.SelectedImage;
            using (AssetManagementImagesForm form = new AssetManagementImagesForm())
            {
                form.SelectedAsset = image;
                form.SelectionMode = AssetSelectionMode.SingleSelect;
                // The selection is taken only when ShowDialog returns OK and the form also reports
                // WasClosedWithOK.
                if ((form.ShowDialog(this) == DialogResult.OK) && form.WasClosedWithOK)
                {
                    this.assignAsset(form.SelectedAsset);
                }

                this.prepareHideContentControls();

                if (this.ButtonPressed != null)
                {
                    this.ButtonPressed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Stores asset.ObjectID directly, bypassing the setter's parsing; null clears the
        /// selection. It does not touch _imageObjectIDSet.
        /// </summary>
        private void assignAsset(WebImageAsset asset)
        {
            this._imageObjectID = asset == null ? null : asset.ObjectID;
            this._isModified = true;
            this.refreshGuiFields();
            this.PerformUpdateUI(null);
        }

        private void updatePreview(WebImageAsset asset)
        {
            // The preview is hidden both when no asset exists and when its file is missing;
            // otherwise the file is loaded from SourceFilePath.
            if ((asset == null) || (!asset.FileExists))
            {
                this.imagePreviewControl.Visible = false;
                return;
            }
            this.imagePreviewControl.DisplayImage(ImageHelper.LoadImage(asset.SourceFilePath.FullName));
            this.imagePreviewControl.Visible = true;
        }

        private void buttonImportImage_Click(object sender, EventArgs e)
        {
            this.prepareHideContentControls();

            WebImageAsset image = AssetManagementImagesUIHelper.QuickImportImage();
            // A null result from QuickImportImage clears the current selection through
            // assignAsset.
            this.assignAsset(image);

            this.prepareHideContentControls();

            if (this.ButtonPressed != null)
            {
                this.ButtonPressed(this, EventArgs.Empty);
            }
        }

        private void buttonNoImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.prepareHideContentControls();

            this.assignAsset(null);

            this.prepareHideContentControls();

            if (this.ButtonPressed != null)
            {
                this.ButtonPressed(this, EventArgs.Empty);
            }
        }

        #region Hover Show/Hide
        /// <summary>
        /// Set by showContentControls so that stray ticks are ignored while the mouse is inside;
        /// prepareHideContentControls clears it before restarting the timer.
        /// </summary>
        private bool _ignoreHideTimer;

        private void nameTextBox_MouseLeave(object sender, EventArgs e)
        {
            this.prepareHideContentControls();
        }

        private void buttonImportImage_MouseLeave(object sender, EventArgs e)
        {
            this.prepareHideContentControls();
        }

        private void imagePreviewControl_MouseLeave(object sender, EventArgs e)
        {
            this.prepareHideContentControls();
        }

        private void imagePreviewControl_MouseMove(object sender, MouseEventArgs e)
        {
            this.showContentControls();
        }

        private void nameTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            this.showContentControls();
        }

        private void buttonImportImage_MouseMove(object sender, MouseEventArgs e)
        {
            this.showContentControls();
        }

        /// <summary>
        /// Stop followed by Start restarts the 200 ms countdown from zero, so several MouseLeave
        /// events in a row still give one hide after the last.
        /// </summary>
        private void prepareHideContentControls()
        {
            this._ignoreHideTimer = true;
            this.hideTimer.Stop();
            this._ignoreHideTimer = false;
            this.hideTimer.Start();
        }

        /// <summary>
        /// Leaves the ignore flag set and the timer stopped. The label and button are swapped only
        /// when the button is hidden, so repeated MouseMove calls change nothing.
        /// </summary>
        private void showContentControls()
        {
            this._ignoreHideTimer = true;
            this.hideTimer.Stop();
            if (!this.buttonImportImage.Visible)
            {
                this.nameTextBox.Visible = false;
                this.buttonImportImage.Visible = true;
            }
        }

        private void hideTimer_Tick(object sender, EventArgs args)
        {
            if (this._ignoreHideTimer)
            {
                return;
            }

            // Stopping before doHide makes each countdown fire at most once.
            this.hideTimer.Stop();

            this.doHide();
        }

        private void doHide()
        {
            // Compares screen coordinates with a 1x1 rectangle at the cursor. A MouseLeave raised
            // while moving between child controls (for example from the label onto the button)
            // leaves the cursor inside, so nothing is hidden.
            Rectangle controlRectangle = this.RectangleToScreen(this.ClientRectangle);
            if (controlRectangle.IntersectsWith(new Rectangle(MousePosition, new Size(1, 1))))
            {
                return;
            }

            if (!this.buttonImportImage.Visible)
            {
                return;
            }

            // Keeps the button visible while the cursor is over its open drop-down menu.
            if (PopupMenuCloseHelper.IsCursorOnMenu(this.imagePopupMenu))
            {
                return;
            }

            // The label returns only for the "no image" text. With an invalid ID, the red label
            // stays hidden after the first hover, until refreshGuiFields runs again.
            this.nameTextBox.Visible = this.nameTextBox.Text == Resources.Str_UIPageItems_NoImageSelected;
            this.buttonImportImage.Visible = false;
        }
        #endregion

        #region Hover Show/Hide 2
        private void myThinBorderColoredPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            this.showContentControls();
        }

        private void myThinBorderColoredPanel1_MouseLeave(object sender, EventArgs e)
        {
            this.prepareHideContentControls();
        }

        private void myThinBorderColoredPanel1_MouseHover(object sender, EventArgs e)
        {
            this.showContentControls();
        }

        private void myThinBorderColoredPanel1_MouseEnter(object sender, EventArgs e)
        {
            this.showContentControls();
        }

        private void nameTextBox_MouseHover(object sender, EventArgs e)
        {
            this.showContentControls();
        }

        private void nameTextBox_MouseEnter(object sender, EventArgs e)
        {
            this.showContentControls();
        }

        private void buttonImportImage_MouseHover(object sender, EventArgs e)
        {
            this.showContentControls();
        }

        private void buttonImportImage_MouseEnter(object sender, EventArgs e)
        {
            this.showContentControls();
        }

        private void imagePreviewControl_MouseHover(object sender, EventArgs e)
        {
            this.showContentControls();
        }

        private void imagePreviewControl_MouseEnter(object sender, EventArgs e)
        {
            this.showContentControls();
        }

        /// <summary>
        /// Closing the menu restarts the countdown, so the button hides if the mouse has left.
        /// </summary>
        private void imagePopupMenu_CloseUp(object sender, EventArgs e)
        {
            this.prepareHideContentControls();
        }
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomPanel.MyThinBorderColoredPanel myThinBorderColoredPanel1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonImportImage2;
        private DevExpress.XtraBars.BarButtonItem buttonSelectExistingImage;
        private DevExpress.XtraBars.BarButtonItem buttonNoImage;
        private DevExpress.XtraBars.PopupMenu imagePopupMenu;
        private SolsaRel.Skinning.CustomDropDownButton.MyDropDownButton buttonImportImage;
        private NorvoFen.Main.UI.Assets.Images.Main.Core.ImagePreviewUserControl imagePreviewControl;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl nameTextBox;
        private System.Windows.Forms.Timer hideTimer;

        /// <summary>
        /// The components container owns the popup menu, bar manager and hide timer, so disposing
        /// it releases all three.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeautifulImageEnterUserControl));
            this.myThinBorderColoredPanel1 = new SolsaRel.Skinning.CustomPanel.MyThinBorderColoredPanel();
            this.buttonImportImage = new SolsaRel.Skinning.CustomDropDownButton.MyDropDownButton();
            this.imagePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.buttonImportImage2 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSelectExistingImage = new DevExpress.XtraBars.BarButtonItem();
            this.buttonNoImage = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.nameTextBox = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.imagePreviewControl = new NorvoFen.Main.UI.Assets.Images.Main.Core.ImagePreviewUserControl();
            this.hideTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderColoredPanel1)).BeginInit();
            this.myThinBorderColoredPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // myThinBorderColoredPanel1
            // 
            this.myThinBorderColoredPanel1.Controls.Add(this.buttonImportImage);
            this.myThinBorderColoredPanel1.Controls.Add(this.nameTextBox);
            this.myThinBorderColoredPanel1.Controls.Add(this.imagePreviewControl);
            resources.ApplyResources(this.myThinBorderColoredPanel1, "myThinBorderColoredPanel1");
            this.myThinBorderColoredPanel1.Name = "myThinBorderColoredPanel1";
            this.myThinBorderColoredPanel1.MouseEnter += new System.EventHandler(this.myThinBorderColoredPanel1_MouseEnter);
            this.myThinBorderColoredPanel1.MouseLeave += new System.EventHandler(this.myThinBorderColoredPanel1_MouseLeave);
            this.myThinBorderColoredPanel1.MouseHover += new System.EventHandler(this.myThinBorderColoredPanel1_MouseHover);
            this.myThinBorderColoredPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.myThinBorderColoredPanel1_MouseMove);
            // 
            // buttonImportImage
            // 
            resources.ApplyResources(this.buttonImportImage, "buttonImportImage");
            this.buttonImportImage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonImportImage.Appearance.Font")));
            this.buttonImportImage.Appearance.Options.UseFont = true;
            this.buttonImportImage.DropDownControl = this.imagePopupMenu;
            this.buttonImportImage.Name = "buttonImportImage";
            this.buttonImportImage.Click += new System.EventHandler(this.buttonImportImage_Click);
            this.buttonImportImage.MouseEnter += new System.EventHandler(this.buttonImportImage_MouseEnter);
            this.buttonImportImage.MouseLeave += new System.EventHandler(this.buttonImportImage_MouseLeave);
            this.buttonImportImage.MouseHover += new System.EventHandler(this.buttonImportImage_MouseHover);
            this.buttonImportImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonImportImage_MouseMove);
            // 
            // imagePopupMenu
            // 
            this.imagePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.buttonImportImage2),
                new DevExpress.XtraBars.LinkPersistInfo(this.buttonSelectExistingImage),
                new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoImage, true)});
            this.imagePopupMenu.Manager = this.barManager1;
            this.imagePopupMenu.Name = "imagePopupMenu";
            this.imagePopupMenu.CloseUp += new System.EventHandler(this.imagePopupMenu_CloseUp);
            // 
            // buttonImportImage2
            // 
            resources.ApplyResources(this.buttonImportImage2, "buttonImportImage2");
            this.buttonImportImage2.Id = 0;
            this.buttonImportImage2.Name = "buttonImportImage2";
            this.buttonImportImage2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonImportImage2_ItemClick);
            // 
            // buttonSelectExistingImage
            // 
            resources.ApplyResources(this.buttonSelectExistingImage, "buttonSelectExistingImage");
            this.buttonSelectExistingImage.Id = 1;
            this.buttonSelectExistingImage.Name = "buttonSelectExistingImage";
            this.buttonSelectExistingImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSelectExistingImage_ItemClick);
            // 
            // buttonNoImage
            // 
            resources.ApplyResources(this.buttonNoImage, "buttonNoImage");
            this.buttonNoImage.Id = 4;
            this.buttonNoImage.Name = "buttonNoImage";
            this.buttonNoImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonNoImage_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.buttonImportImage2,
                this.buttonSelectExistingImage,
                this.buttonNoImage});
            this.barManager1.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("nameTextBox.Appearance.BackColor")));
            this.nameTextBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Appearance.Font")));
            this.nameTextBox.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("nameTextBox.Appearance.ForeColor")));
            this.nameTextBox.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.nameTextBox.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.nameTextBox.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.nameTextBox.AutoEllipsis = true;
            this.nameTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            this.nameTextBox.MouseEnter += new System.EventHandler(this.nameTextBox_MouseEnter);
            this.nameTextBox.MouseLeave += new System.EventHandler(this.nameTextBox_MouseLeave);
            this.nameTextBox.MouseHover += new System.EventHandler(this.nameTextBox_MouseHover);
            this.nameTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.nameTextBox_MouseMove);
            // 
            // imagePreviewControl
            // 
            this.imagePreviewControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("imagePreviewControl.Appearance.BackColor")));
            this.imagePreviewControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imagePreviewControl.Appearance.Font")));
            this.imagePreviewControl.Appearance.Options.UseBackColor = true;
            this.imagePreviewControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.imagePreviewControl, "imagePreviewControl");
            this.imagePreviewControl.Image = null;
            this.imagePreviewControl.Name = "imagePreviewControl";
            this.imagePreviewControl.MouseEnter += new System.EventHandler(this.imagePreviewControl_MouseEnter);
            this.imagePreviewControl.MouseLeave += new System.EventHandler(this.imagePreviewControl_MouseLeave);
            this.imagePreviewControl.MouseHover += new System.EventHandler(this.imagePreviewControl_MouseHover);
            this.imagePreviewControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imagePreviewControl_MouseMove);
            // 
            // hideTimer
            // 
            this.hideTimer.Interval = 200;
            this.hideTimer.Tick += new System.EventHandler(this.hideTimer_Tick);
            // 
            // BeautifulImageEnterUserControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BeautifulImageEnterUserControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myThinBorderColoredPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "BeautifulImageEnterUserControl";
            this.Load += new System.EventHandler(this.imageEnterUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderColoredPanel1)).EndInit();
            this.myThinBorderColoredPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
