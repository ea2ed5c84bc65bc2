/*
 * Provides a modal image editing dialog that puts an ImageEditControl under a single ribbon page
 * of editing commands. Each ribbon item handler forwards to a matching Perform method on the
 * control, and the control reports changes through its NeedUpdateUI event. The form turns that
 * event into a DoUpdateUI pass, which enables or disables every item from the control's Can
 * properties. ImageFilePath and ZoomFactor pass straight through to the control. OK calls
 * CheckSaveImage before the dialog closes with DialogResult.OK, while Cancel, Escape and the Exit
 * item close it with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.UI.Assets.Images.GraphicalEditing
{
    /// <summary>
    /// The form keeps no editing state of its own: the image, undo history and crop mode all sit in
    /// previewControl, and the ribbon only mirrors them.
    /// </summary>
    public class ImageEditForm : SolsaRel.General.Base.DevExpressXtraFormBase
    {
        #region Private fields

        /// <summary>
        /// Disposed only when non-null; InitializeComponent as written never assigns it, so Dispose
        /// normally skips this branch.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SolsaRel.Skinning.CustomRibbonForm.MyRibbonControl ribbon;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl clientPanel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private DevExpress.XtraBars.BarButtonItem buttonExit;
        private DevExpress.XtraBars.Ribbon.RibbonPage imageEditingRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem rotateClockwiseToolStripButton;
        private DevExpress.XtraBars.BarButtonItem rotateAnticlockwiseToolStripButton;
        private DevExpress.XtraBars.BarButtonItem flipHorizontallyToolStripButton;
        private DevExpress.XtraBars.BarButtonItem flipVerticallyToolStripButton;
        private DevExpress.XtraBars.BarButtonItem zoomInToolStripButton;
        private DevExpress.XtraBars.BarButtonItem zoom100PercentToolStripButton;
        private DevExpress.XtraBars.BarButtonItem zoomOutToolStripButton;
        private DevExpress.XtraBars.BarButtonItem undoToolStripButton;
        private DevExpress.XtraBars.BarButtonItem cropToolStripButton;
        private DevExpress.XtraBars.BarButtonItem sharpenToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem increaseBrightnessToolStripButton;
        private DevExpress.XtraBars.BarButtonItem decreaseBrightnessToolStripButton;
        private DevExpress.XtraBars.BarButtonItem smoothToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem increaseContrastToolStripButton;
        private DevExpress.XtraBars.BarButtonItem decreaseContrastToolStripButton;
        private DevExpress.XtraBars.BarButtonItem grayscaleToolStripButton;
        private DevExpress.XtraBars.BarButtonItem resetImageToolStripButton;
        /// <summary>
        /// Drop-down that groups the three preset resize items and the custom resize item; the true
        /// passed for resizeToolStripButton starts a new group inside the menu.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem resizeSmallToolStripButton;
        private DevExpress.XtraBars.BarButtonItem resizeNormalToolStripButton;
        private DevExpress.XtraBars.BarButtonItem resizeLargeToolStripButton;
        private DevExpress.XtraBars.BarButtonItem resizeToolStripButton;
        /// <summary>
        /// Every command and every enabled flag comes from this control, so a change to what the
        /// form can do usually belongs in ImageEditControl.
        /// </summary>
        private ImageEditControl previewControl;
        /// <summary>
        /// Starts hidden through Visibility.Never and is shown only while DoUpdateUI finds
        /// CanCancelCrop true.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem cancelCroppingToolStripMenuItem;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel2;
        private SolsaRel.Skinning.CustomPanel.MyThinBorderPanel myThinBorderPanel1;

        #endregion

        #region Initialization

        public ImageEditForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageEditForm));
            this.ribbon = new SolsaRel.Skinning.CustomRibbonForm.MyRibbonControl();
            this.buttonExit = new DevExpress.XtraBars.BarButtonItem();
            this.rotateClockwiseToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.rotateAnticlockwiseToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.flipHorizontallyToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.flipVerticallyToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.zoomInToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.zoom100PercentToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.zoomOutToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.undoToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.cropToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.sharpenToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.increaseBrightnessToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.decreaseBrightnessToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.smoothToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.increaseContrastToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.decreaseContrastToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.grayscaleToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.resetImageToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.resizeSmallToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.resizeNormalToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.resizeLargeToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.resizeToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.cancelCroppingToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.imageEditingRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.clientPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.myThinBorderPanel1 = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
            this.previewControl = new NorvoFen.Main.UI.Assets.Images.GraphicalEditing.ImageEditControl();
            this.formBottomPanel2 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).BeginInit();
            this.myThinBorderPanel1.SuspendLayout();
            this.formBottomPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            resources.ApplyResources(this.ribbon, "ribbon");
            // 
            // 
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.buttonExit,
            this.rotateClockwiseToolStripButton,
            this.rotateAnticlockwiseToolStripButton,
            this.flipHorizontallyToolStripButton,
            this.flipVerticallyToolStripButton,
            this.zoomInToolStripButton,
            this.zoom100PercentToolStripButton,
            this.zoomOutToolStripButton,
            this.undoToolStripButton,
            this.cropToolStripButton,
            this.sharpenToolStripMenuItem,
            this.increaseBrightnessToolStripButton,
            this.decreaseBrightnessToolStripButton,
            this.smoothToolStripMenuItem,
            this.increaseContrastToolStripButton,
            this.decreaseContrastToolStripButton,
            this.grayscaleToolStripButton,
            this.resetImageToolStripButton,
            this.barSubItem1,
            this.resizeSmallToolStripButton,
            this.resizeNormalToolStripButton,
            this.resizeLargeToolStripButton,
            this.resizeToolStripButton,
            this.cancelCroppingToolStripMenuItem});
            this.ribbon.ItemsVertAlign = DevExpress.Utils.VertAlignment.Center;
            this.ribbon.MaxItemId = 58;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.imageEditingRibbonPage});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2007;
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
            // 
            // buttonExit
            // 
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.Id = 0;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonExit_ItemClick);
            // 
            // rotateClockwiseToolStripButton
            // 
            resources.ApplyResources(this.rotateClockwiseToolStripButton, "rotateClockwiseToolStripButton");
            this.rotateClockwiseToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("rotateClockwiseToolStripButton.Glyph")));
            this.rotateClockwiseToolStripButton.Id = 11;
            this.rotateClockwiseToolStripButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rotateClockwiseToolStripButton.LargeGlyph")));
            this.rotateClockwiseToolStripButton.Name = "rotateClockwiseToolStripButton";
            this.rotateClockwiseToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rotateClockwiseToolStripButton_ItemClick);
            // 
            // rotateAnticlockwiseToolStripButton
            // 
            resources.ApplyResources(this.rotateAnticlockwiseToolStripButton, "rotateAnticlockwiseToolStripButton");
            this.rotateAnticlockwiseToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("rotateAnticlockwiseToolStripButton.Glyph")));
            this.rotateAnticlockwiseToolStripButton.Id = 12;
            this.rotateAnticlockwiseToolStripButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rotateAnticlockwiseToolStripButton.LargeGlyph")));
            this.rotateAnticlockwiseToolStripButton.Name = "rotateAnticlockwiseToolStripButton";
            this.rotateAnticlockwiseToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rotateAnticlockwiseToolStripButton_ItemClick);
            // 
            // flipHorizontallyToolStripButton
            // 
            resources.ApplyResources(this.flipHorizontallyToolStripButton, "flipHorizontallyToolStripButton");
            this.flipHorizontallyToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("flipHorizontallyToolStripButton.Glyph")));
            this.flipHorizontallyToolStripButton.Id = 13;
            this.flipHorizontallyToolStripButton.Name = "flipHorizontallyToolStripButton";
            this.flipHorizontallyToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.flipHorizontallyToolStripButton_ItemClick);
            // 
            // flipVerticallyToolStripButton
            // 
            resources.ApplyResources(this.flipVerticallyToolStripButton, "flipVerticallyToolStripButton");
            this.flipVerticallyToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("flipVerticallyToolStripButton.Glyph")));
            this.flipVerticallyToolStripButton.Id = 14;
            this.flipVerticallyToolStripButton.Name = "flipVerticallyToolStripButton";
            this.flipVerticallyToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.flipVerticallyToolStripButton_ItemClick);
            // 
            // zoomInToolStripButton
            // 
            resources.ApplyResources(this.zoomInToolStripButton, "zoomInToolStripButton");
            this.zoomInToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("zoomInToolStripButton.Glyph")));
            this.zoomInToolStripButton.Id = 27;
            this.zoomInToolStripButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("zoomInToolStripButton.LargeGlyph")));
            this.zoomInToolStripButton.Name = "zoomInToolStripButton";
            this.zoomInToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.zoomInToolStripButton_ItemClick);
            // 
            // zoom100PercentToolStripButton
            // 
            resources.ApplyResources(this.zoom100PercentToolStripButton, "zoom100PercentToolStripButton");
            this.zoom100PercentToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("zoom100PercentToolStripButton.Glyph")));
            this.zoom100PercentToolStripButton.Id = 28;
            this.zoom100PercentToolStripButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("zoom100PercentToolStripButton.LargeGlyph")));
            this.zoom100PercentToolStripButton.Name = "zoom100PercentToolStripButton";
            this.zoom100PercentToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.zoom100PercentToolStripButton_ItemClick);
            // 
            // zoomOutToolStripButton
            // 
            resources.ApplyResources(this.zoomOutToolStripButton, "zoomOutToolStripButton");
            this.zoomOutToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("zoomOutToolStripButton.Glyph")));
            this.zoomOutToolStripButton.Id = 29;
            this.zoomOutToolStripButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("zoomOutToolStripButton.LargeGlyph")));
            this.zoomOutToolStripButton.Name = "zoomOutToolStripButton";
            this.zoomOutToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.zoomOutToolStripButton_ItemClick);
            // 
            // undoToolStripButton
            // 
            resources.ApplyResources(this.undoToolStripButton, "undoToolStripButton");
            this.undoToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("undoToolStripButton.Glyph")));
            this.undoToolStripButton.Id = 30;
            this.undoToolStripButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("undoToolStripButton.LargeGlyph")));
            this.undoToolStripButton.Name = "undoToolStripButton";
            this.undoToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.undoToolStripButton_ItemClick);
            // 
            // cropToolStripButton
            // 
            resources.ApplyResources(this.cropToolStripButton, "cropToolStripButton");
            this.cropToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("cropToolStripButton.Glyph")));
            this.cropToolStripButton.Id = 32;
            this.cropToolStripButton.Name = "cropToolStripButton";
            this.cropToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cropToolStripButton_ItemClick);
            // 
            // sharpenToolStripMenuItem
            // 
            resources.ApplyResources(this.sharpenToolStripMenuItem, "sharpenToolStripMenuItem");
            this.sharpenToolStripMenuItem.Glyph = ((System.Drawing.Image)(resources.GetObject("sharpenToolStripMenuItem.Glyph")));
            this.sharpenToolStripMenuItem.Id = 33;
            this.sharpenToolStripMenuItem.Name = "sharpenToolStripMenuItem";
            this.sharpenToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.sharpenToolStripMenuItem_ItemClick);
            // 
            // increaseBrightnessToolStripButton
            // 
            resources.ApplyResources(this.increaseBrightnessToolStripButton, "increaseBrightnessToolStripButton");
            this.increaseBrightnessToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("increaseBrightnessToolStripButton.Glyph")));
            this.increaseBrightnessToolStripButton.Id = 34;
            this.increaseBrightnessToolStripButton.Name = "increaseBrightnessToolStripButton";
            this.increaseBrightnessToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.increaseBrightnessToolStripButton_ItemClick);
            // 
            // decreaseBrightnessToolStripButton
            // 
            resources.ApplyResources(this.decreaseBrightnessToolStripButton, "decreaseBrightnessToolStripButton");
            this.decreaseBrightnessToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("decreaseBrightnessToolStripButton.Glyph")));
            this.decreaseBrightnessToolStripButton.Id = 35;
            this.decreaseBrightnessToolStripButton.Name = "decreaseBrightnessToolStripButton";
            this.decreaseBrightnessToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.decreaseBrightnessToolStripButton_ItemClick);
            // 
            // smoothToolStripMenuItem
            // 
            resources.ApplyResources(this.smoothToolStripMenuItem, "smoothToolStripMenuItem");
            this.smoothToolStripMenuItem.Glyph = ((System.Drawing.Image)(resources.GetObject("smoothToolStripMenuItem.Glyph")));
            this.smoothToolStripMenuItem.Id = 36;
            this.smoothToolStripMenuItem.Name = "smoothToolStripMenuItem";
            this.smoothToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.smoothToolStripMenuItem_ItemClick);
            // 
            // increaseContrastToolStripButton
            // 
            resources.ApplyResources(this.increaseContrastToolStripButton, "increaseContrastToolStripButton");
            this.increaseContrastToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("increaseContrastToolStripButton.Glyph")));
            this.increaseContrastToolStripButton.Id = 37;
            this.increaseContrastToolStripButton.Name = "increaseContrastToolStripButton";
            this.increaseContrastToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.increaseContrastToolStripButton_ItemClick);
            // 
            // decreaseContrastToolStripButton
            // 
            resources.ApplyResources(this.decreaseContrastToolStripButton, "decreaseContrastToolStripButton");
            this.decreaseContrastToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("decreaseContrastToolStripButton.Glyph")));
            this.decreaseContrastToolStripButton.Id = 38;
            this.decreaseContrastToolStripButton.Name = "decreaseContrastToolStripButton";
            this.decreaseContrastToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.decreaseContrastToolStripButton_ItemClick);
            // 
            // grayscaleToolStripButton
            // 
            resources.ApplyResources(this.grayscaleToolStripButton, "grayscaleToolStripButton");
            this.grayscaleToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("grayscaleToolStripButton.Glyph")));
            this.grayscaleToolStripButton.Id = 39;
            this.grayscaleToolStripButton.Name = "grayscaleToolStripButton";
            this.grayscaleToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.grayscaleToolStripButton_ItemClick);
            // 
            // resetImageToolStripButton
            // 
            resources.ApplyResources(this.resetImageToolStripButton, "resetImageToolStripButton");
            this.resetImageToolStripButton.Glyph = ((System.Drawing.Image)(resources.GetObject("resetImageToolStripButton.Glyph")));
            this.resetImageToolStripButton.Id = 40;
            this.resetImageToolStripButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("resetImageToolStripButton.LargeGlyph")));
            this.resetImageToolStripButton.Name = "resetImageToolStripButton";
            this.resetImageToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.resetImageToolStripButton_ItemClick);
            // 
            // barSubItem1
            // 
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItem1.Glyph")));
            this.barSubItem1.Id = 41;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.resizeSmallToolStripButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.resizeNormalToolStripButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.resizeLargeToolStripButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.resizeToolStripButton, true)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // resizeSmallToolStripButton
            // 
            resources.ApplyResources(this.resizeSmallToolStripButton, "resizeSmallToolStripButton");
            this.resizeSmallToolStripButton.Id = 42;
            this.resizeSmallToolStripButton.Name = "resizeSmallToolStripButton";
            this.resizeSmallToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.resizeSmallToolStripButton_ItemClick);
            // 
            // resizeNormalToolStripButton
            // 
            resources.ApplyResources(this.resizeNormalToolStripButton, "resizeNormalToolStripButton");
            this.resizeNormalToolStripButton.Id = 43;
            this.resizeNormalToolStripButton.Name = "resizeNormalToolStripButton";
            this.resizeNormalToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.resizeNormalToolStripButton_ItemClick);
            // 
            // resizeLargeToolStripButton
            // 
            resources.ApplyResources(this.resizeLargeToolStripButton, "resizeLargeToolStripButton");
            this.resizeLargeToolStripButton.Id = 44;
            this.resizeLargeToolStripButton.Name = "resizeLargeToolStripButton";
            this.resizeLargeToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.resizeLargeToolStripButton_ItemClick);
            // 
            // resizeToolStripButton
            // 
            resources.ApplyResources(this.resizeToolStripButton, "resizeToolStripButton");
            this.resizeToolStripButton.Id = 45;
            this.resizeToolStripButton.Name = "resizeToolStripButton";
            this.resizeToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.resizeToolStripButton_ItemClick);
            // 
            // cancelCroppingToolStripMenuItem
            // 
            resources.ApplyResources(this.cancelCroppingToolStripMenuItem, "cancelCroppingToolStripMenuItem");
            this.cancelCroppingToolStripMenuItem.Glyph = ((System.Drawing.Image)(resources.GetObject("cancelCroppingToolStripMenuItem.Glyph")));
            this.cancelCroppingToolStripMenuItem.Id = 57;
            this.cancelCroppingToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("cancelCroppingToolStripMenuItem.LargeGlyph")));
            this.cancelCroppingToolStripMenuItem.Name = "cancelCroppingToolStripMenuItem";
            this.cancelCroppingToolStripMenuItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.cancelCroppingToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cancelCroppingToolStripMenuItem_ItemClick);
            // 
            // imageEditingRibbonPage
            // 
            this.imageEditingRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup5});
            this.imageEditingRibbonPage.Name = "imageEditingRibbonPage";
            resources.ApplyResources(this.imageEditingRibbonPage, "imageEditingRibbonPage");
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.AllowMinimize = false;
            this.ribbonPageGroup5.ItemLinks.Add(this.undoToolStripButton);
            this.ribbonPageGroup5.ItemLinks.Add(this.cancelCroppingToolStripMenuItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.barSubItem1, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.cropToolStripButton);
            this.ribbonPageGroup5.ItemLinks.Add(this.sharpenToolStripMenuItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.increaseBrightnessToolStripButton);
            this.ribbonPageGroup5.ItemLinks.Add(this.decreaseBrightnessToolStripButton);
            this.ribbonPageGroup5.ItemLinks.Add(this.smoothToolStripMenuItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.increaseContrastToolStripButton);
            this.ribbonPageGroup5.ItemLinks.Add(this.decreaseContrastToolStripButton);
            this.ribbonPageGroup5.ItemLinks.Add(this.grayscaleToolStripButton);
            this.ribbonPageGroup5.ItemLinks.Add(this.resetImageToolStripButton, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.rotateAnticlockwiseToolStripButton, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.rotateClockwiseToolStripButton);
            this.ribbonPageGroup5.ItemLinks.Add(this.flipVerticallyToolStripButton, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.flipHorizontallyToolStripButton);
            this.ribbonPageGroup5.ItemLinks.Add(this.zoomInToolStripButton, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.zoom100PercentToolStripButton);
            this.ribbonPageGroup5.ItemLinks.Add(this.zoomOutToolStripButton);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.ShowCaptionButton = false;
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.myThinBorderPanel1);
            this.clientPanel.Controls.Add(this.formBottomPanel2);
            resources.ApplyResources(this.clientPanel, "clientPanel");
            this.clientPanel.Name = "clientPanel";
            // 
            // myThinBorderPanel1
            // 
            this.myThinBorderPanel1.Controls.Add(this.previewControl);
            resources.ApplyResources(this.myThinBorderPanel1, "myThinBorderPanel1");
            this.myThinBorderPanel1.Name = "myThinBorderPanel1";
            // 
            // previewControl
            // 
            this.previewControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("previewControl.Appearance.BackColor")));
            this.previewControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("previewControl.Appearance.Font")));
            this.previewControl.Appearance.Options.UseBackColor = true;
            this.previewControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.previewControl, "previewControl");
            this.previewControl.ImageFilePath = null;
            this.previewControl.Name = "previewControl";
            this.previewControl.ZoomFactor = 1D;
            this.previewControl.NeedUpdateUI += new System.EventHandler(this.previewControl_NeedUpdateUI);
            // 
            // formBottomPanel2
            // 
            this.formBottomPanel2.Controls.Add(this.buttonOK);
            this.formBottomPanel2.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.formBottomPanel2, "formBottomPanel2");
            this.formBottomPanel2.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel2.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel2.Name = "formBottomPanel2";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // ImageEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImageEditForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbon);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageEditForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageEditFormNew_FormClosing);
            this.Load += new System.EventHandler(this.ImageEditFormNew_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImageEditFormNew_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).EndInit();
            this.myThinBorderPanel1.ResumeLayout(false);
            this.formBottomPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#endregion

		#region Methods

        /// <summary>
        /// The guards run in order: design mode, host shutdown, then UuiController.ShouldProcess.
        /// The base update runs only if all three pass. After that each item's Enabled flag is
        /// copied from the control. Buttons change state only when this method runs, so a new
        /// control operation that changes what is possible must raise NeedUpdateUI, or the ribbon
        /// goes stale.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
		{
			if (DesignMode) { return; }
            // No item state is written while the host reports it is exiting.
            if (MainHost.Current.IsExiting) { return; }
            if (!UuiController.ShouldProcess(information)) { return; }

            base.DoUpdateUI(information);

			rotateClockwiseToolStripButton.Enabled = previewControl.CanRotateClockwise;
			rotateAnticlockwiseToolStripButton.Enabled = previewControl.CanRotateAntiClockwise;
			flipHorizontallyToolStripButton.Enabled = previewControl.CanFlipHorizontally;
			flipVerticallyToolStripButton.Enabled = previewControl.CanFlipVertically;
			undoToolStripButton.Enabled = previewControl.CanUndoEditing;
			resetImageToolStripButton.Enabled = previewControl.CanResetImage;
			resizeSmallToolStripButton.Enabled = previewControl.CanResizeSmall;
			resizeNormalToolStripButton.Enabled = previewControl.CanResizeNormal;
			resizeLargeToolStripButton.Enabled = previewControl.CanResizeLarge;
			resizeToolStripButton.Enabled = previewControl.CanResizeCustom;
			cropToolStripButton.Enabled = previewControl.CanCrop;
			smoothToolStripMenuItem.Enabled = previewControl.CanBlur;
			sharpenToolStripMenuItem.Enabled = previewControl.CanSharpen;
			grayscaleToolStripButton.Enabled = previewControl.CanGrayscale;
			increaseContrastToolStripButton.Enabled = previewControl.CanIncreaseContrast;
			decreaseContrastToolStripButton.Enabled = previewControl.CanDecreaseContrast;
			increaseBrightnessToolStripButton.Enabled = previewControl.CanIncreaseBrightness;
			decreaseBrightnessToolStripButton.Enabled = previewControl.CanDecreaseBrightness;
			zoomInToolStripButton.Enabled = previewControl.CanZoomIn;
			zoom100PercentToolStripButton.Enabled = previewControl.CanZoom100Percent;
			zoomOutToolStripButton.Enabled = previewControl.CanZoomOut;
			// This item switches visibility instead of Enabled, so outside crop mode it disappears
			// rather than showing greyed out.
			cancelCroppingToolStripMenuItem.Visibility = previewControl.CanCancelCrop ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
		}

		/// <summary>
		/// Pure pass-through to the control, so reading it returns whatever the control currently
		/// holds, with no copy kept on the form.
		/// </summary>
		public string ImageFilePath
		{
			get { return this.previewControl.ImageFilePath; }
			set { this.previewControl.ImageFilePath = value; }
		}

		/// <summary>
		/// Also a pass-through; the designer starts the control at 1, and the zoom buttons change
		/// it afterwards.
		/// </summary>
		public double ZoomFactor
		{
			get { return this.previewControl.ZoomFactor; }
			set { this.previewControl.ZoomFactor = value; }
		}

		#endregion

		#region Event Handler
        
        /// <summary>
        /// Setting DialogResult.Cancel before Close gives the caller the same result as the Cancel
        /// button, so it never mistakes Exit for acceptance.
        /// </summary>
        private void buttonExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void rotateClockwiseToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformRotateClockwise();
        }

        private void rotateAnticlockwiseToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformRotateAnticlockwise();
        }

        private void flipVerticallyToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformFlipVertically();
        }

        private void flipHorizontallyToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformFlipHorizontally();
        }

        /// <summary>
        /// Click handlers run before the dialog closes through buttonOK's DialogResult.OK, so the
        /// control saves while the form is still open. This handler leaves DialogResult alone, and
        /// the dialog still ends with OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            previewControl.CheckSaveImage();
        }
        
		private void undoToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformUndoEditing();
        }

        private void resizeSmallToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformResizeSmall();
        }
        
		private void resizeNormalToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformResizeNormal();
        }
        
		private void resizeLargeToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformResizeLarge();
        }

        private void resizeToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformResizeCustom();
        }

        private void cropToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformCrop();
        }

        private void sharpenToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) 
		{
            previewControl.PerformSharpen();
		}

        private void increaseBrightnessToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformIncreaseBrightness();
        }

        private void decreaseBrightnessToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformDecreaseBrightness();
        }

        /// <summary>
        /// The smooth item maps to the control's blur operation, and DoUpdateUI enables it from
        /// CanBlur.
        /// </summary>
        private void smoothToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformBlur();
        }

        private void increaseContrastToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformIncreaseContrast();
        }

        private void decreaseContrastToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformDecreaseContrast();
        }

        private void grayscaleToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformGreyscale();
        }
        
        private void resetImageToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformResetImage();
        }
        
		private void zoomInToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformZoomIn();
        }

        private void zoom100PercentToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformZoom100Percent();
        }
        
		private void zoomOutToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformZoomOut();
        }

		/// <summary>
		/// The zoom-based sizing must run before CenterToParent so that centering uses the final
		/// size. Here 75 is the suggested zoom percentage, and RespectWindowRatio false means the
		/// aspect ratio is not kept.
		/// </summary>
		private void ImageEditFormNew_Load(object sender, System.EventArgs e)
		{
			var ri = new RestoreInformation();
			ri.RespectWindowRatio = false;
			ri.SuggestZoomPercent = 75;
			PersistanceHelper.ZoomForm(this, ri);

			this.CenterToParent();

			// Page headers are hidden through ShowPageHeadersMode.Hide, so selecting the page here
			// is the only way it becomes active.
			ribbon.SelectedPage = imageEditingRibbonPage;
        }
        
		private void ImageEditFormNew_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
        }

        /// <summary>
        /// The control decides which keys it consumes. Handled is true only for those, and other
        /// keys keep their normal form handling, such as the Enter and Escape buttons.
        /// </summary>
        private void ImageEditFormNew_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = previewControl.HandleKeyDown(e.KeyCode);
        }

        private void cancelCroppingToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            previewControl.PerformCancelCrop();
        }

        private void previewControl_NeedUpdateUI(object sender, EventArgs eventArgs)
		{
			// The cast goes through object to the control's own argument type. It throws
			// InvalidCastException if NeedUpdateUI is ever raised with any other EventArgs, so the
			// control must always send this type.
			var args = (ImageEditControl.imageEditNotifyNeedUpdateUIEventArgs)(object)eventArgs;

			// The information carried by the event goes through the same ShouldProcess filter as
			// any other UI update request.
			DoUpdateUI(args.Information);
		}

		#endregion
	}
}
