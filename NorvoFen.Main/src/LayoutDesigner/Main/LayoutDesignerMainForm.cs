/*
 * Runs a modal dialog for choosing and editing a layout and its variant next to a preview pane.
 * Initialize must run before the dialog is shown: it records the starting layout and variant and
 * substitutes the host's default layout or the default snapshot for missing ones. On OK,
 * FillControlsToItem refreshes the automatic snapshot through the select controller and then hands
 * the host's web project to each registered action. Closing notifies the select, preview and
 * editor controllers in that order, then shuts the preview down. Once it has closed, callers read
 * the outcome through getters whose answers depend on DialogResult.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using NorvoFen.Main.Html.InternetExplorer;
using NorvoFen.Main.LayoutDesigner.Main.Editors.Full;
using NorvoFen.Main.LayoutDesigner.Main.Editors.Simple;
using NorvoFen.Main.Main;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomBar;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomForm.CustomDialog;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomSplitContainer;
using SolsaRel.Specialized.LayoutDesigner;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Frontend;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.LayoutDesigner.Main
{
    public partial class LayoutDesignerMainForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Each controller is created in the constructor before InitializeComponent and is told
        /// about closing in DesignerMainForm_FormClosing.
        /// </summary>
        readonly MainLayoutDesignerEditorController _editorController;
        readonly MainLayoutDesignerPreviewController _previewController;
        readonly MainLayoutDesignerLayoutAndVariantSelectController _selectController;

        /// <summary>
        /// Filled by AddWebProjectActionToDoOnOK and run in insertion order on every
        /// FillControlsToItem call, including each OK click.
        /// </summary>
        readonly List<Action<WebProject>> _actions = new List<Action<WebProject>>();

        /// <summary>
        /// Created only outside design mode; it sends mouse-wheel input to the preview control
        /// through wheelSupport_GetChildControl.
        /// </summary>
        readonly WheelSupport _wheelSupport;
        LayoutConfigurationInformation _configurationInformation;
        LayoutEditingTemporaryContext _editingContext;

        bool _initiallyExpandLayoutSelection;
        /// <summary>
        /// Set at the start of FormClosing and exposed through GetIsClosing.
        /// </summary>
        bool _isClosing;

        /// <summary>
        /// Captured in Initialize; _originalVariant supplies the variant file name when the dialog
        /// is not confirmed.
        /// </summary>
        Layout _originalLayout;
        LayoutSnapshot _originalVariant;

        IContainer components;
        MySimpleButton buttonCancel;
        MySimpleButton buttonOK;
        NorvoFenInternetExplorerWebBrowserControl previewControl;
        MyPanelControl panelControl1;
        MySimpleSplitContainerControl previewSplitContainer;
        MySimpleButton buttonSimpleOrFull;
        SimpleEditor simpleEditor;
        FullEditor fullEditor;
        FormBottomPanel formBottomPanel1;
        MyBarManager barManager;
        BarDockControl barDockControlTop;
        BarDockControl barDockControlBottom;
        BarDockControl barDockControlLeft;
        BarDockControl barDockControlRight;
        BarButtonItem barButtonItem2;
        BarButtonItem barButtonItem3;
        BarButtonItem barButtonItem4;
        BarButtonItem buttonDeleteLayout;
        MyPopupMenu variantsRightClickPopupMenu;
        MyThinBorderPanel myThinBorderPanel1;
        LayoutDesignerHeaderPanel layoutDesignerHeaderPanel;
        LayoutDesignerHeaderExpandCollapseWithVariantsPanel variantsAndExpandCollapsePanel;
        LayoutExpandCollapseHyperLink expandCollapseHyperLink;
        LayoutDesignerVariantHorizontalSelectionControl variantsControl;
        GalleryControlGallery galleryControlGallery1;
        CombinedLargeLayoutSelectionControl layoutsListView;
        ImageCollection simpleFullImages;

        public
            LayoutDesignerMainForm()
        {
            _editorController = new MainLayoutDesignerEditorController();
            _previewController = new MainLayoutDesignerPreviewController();

            _selectController = new MainLayoutDesignerLayoutAndVariantSelectController();

            // This call is required by the WinForms Designer.
            InitializeComponent();

            // The designer also runs this constructor, so runtime-only wiring such as skin colours
            // and wheel support is skipped there.
            if (!DesignMode)
            {
                // Buttons
                AcceptButton = buttonOK;
                CancelButton = buttonCancel;
                variantsControl.BackColor = SkinHelper.FormHeaderAreaBackgroundColor;

                _wheelSupport = new WheelSupport(this);
                _wheelSupport.OnGetChildControl.Add(wheelSupport_GetChildControl);
            }
        }

        /// <summary>
        /// Always returns the preview control, whatever the sender.
        /// </summary>
        void wheelSupport_GetChildControl(object sender, WheelSupport.GetChildControlEventArgs args)
        {
            args.ControlOutput = previewControl;
        }


        /// <summary>
        /// A null configuration becomes a fresh LayoutConfigurationInformation, and a null layout
        /// becomes the default layout of MainHost.Current.
        /// </summary>
        public
            void Initialize(
            Layout layout,
            LayoutSnapshot variant,
            bool initiallyExpandLayoutSelection,
            LayoutConfigurationInformation configurationInformation)
        {
            _initiallyExpandLayoutSelection = initiallyExpandLayoutSelection;
            _configurationInformation = configurationInformation ?? new LayoutConfigurationInformation();

            if (layout == null)
            {
                layout = new LayoutController().GetDefaultLayout(MainHost.Current);
            }

            _originalLayout = layout;
            _originalVariant = variant;

            bool weNeedToTakeActionAndDefaultSnapshot;
            LayoutSnapshot defaultSnapshot;
            // The default-variant check runs for every layout, but its snapshot is used only when
            // the caller passed no variant; a given variant is kept.
            new LayoutSnapshotController(layout).CheckCreateDefaultVariant(
                out weNeedToTakeActionAndDefaultSnapshot,
                out defaultSnapshot);
            if (variant == null)
            {
                _originalVariant = defaultSnapshot;
            }
        }

        /// <summary>
        /// Controllers are notified before the preview is shut down, and the editor is told whether
        /// the dialog was confirmed.
        /// </summary>
        void DesignerMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _isClosing = true;

            _selectController.NotifyClosing();
            _previewController.NotifyClosing();
            _editorController.NotifyClosing(DialogResult == DialogResult.OK);

            _previewController.Shutdown();
            _wheelSupport.Close();
        }

        /// <summary>
        /// Readable only after OK; any other result throws instead of handing back a layout the
        /// user did not accept.
        /// </summary>
        public
            Layout GetNewLayout()
        {
            if (DialogResult == DialogResult.OK)
            {
                return _editingContext.WorkingCopyOfLayout;
            }
            else
            {
                throw new NotSupportedException(
                    "Not supported to read the layout when the layout select dialog was canceled.");
            }
        }

        /// <summary>
        /// After OK this is the select controller's current variant. Otherwise it is just the file
        /// name of the original variant, without its folder, for example "v1.xml" from a path
        /// ending in "\v1.xml", or null if there was none.
        /// </summary>
        public
            string GetNewVariantFileName()
        {
            if (DialogResult == DialogResult.OK)
            {
                return _selectController.CurrentVariantFileName;
            }
            else
            {
                if (_originalVariant != null)
                {
                    return _originalVariant.VariantXmlFilePath.Name;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Cancelling yields false even if the user switched layouts or variants before cancelling.
        /// </summary>
        public
            bool GetHasEverChangedLayoutOrVariant()
        {
            return DialogResult == DialogResult.OK && _selectController.EverChangedLayoutOrVariant;
        }

        public
            void CleanupTemporaryFiles()
        {
            _editingContext.Destroy();
        }

        #region Handlers

        /// <summary>
        /// Internal entry point so code outside the form can trigger the protected override.
        /// </summary>
        internal void DoFillControlsToItem()
        {
            FillControlsToItem();
        }

        protected
            override
            void FillControlsToItem()
        {
            // The snapshot is taken or refreshed before the actions run; with no registered
            // actions only this step has an effect.
            _selectController.CheckDoTakeOrRefreshAutomaticSnapshot(true);

            var webProject = MainHost.Current.WebProject;
            _actions.ForEach(a => a(webProject));
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler has filled the
        /// results.
        /// </summary>
        void
            buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        /// <summary>
        /// Ctrl plus left click opens the working layout's base folder; ModifierKeys must equal
        /// Control exactly, so Ctrl+Shift does nothing.
        /// </summary>
        private void formBottomPanel1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ModifierKeys == Keys.Control)
            {
                Process.Start(_editingContext.WorkingCopyOfLayout.BaseFolderPath.FullName);
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// components holds the image collection, bar manager and popup menu created with it in
        /// InitializeComponent.
        /// </summary>
        protected
            override
            void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private
            void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (LayoutDesignerMainForm));
            previewSplitContainer = new MySimpleSplitContainerControl();
            simpleEditor = new SimpleEditor();
            fullEditor = new FullEditor();
            myThinBorderPanel1 = new MyThinBorderPanel();
            previewControl = new NorvoFen.Main.Html.InternetExplorer.NorvoFenInternetExplorerWebBrowserControl();
            buttonCancel = new MySimpleButton();
            buttonOK = new MySimpleButton();
            panelControl1 = new MyPanelControl();
            buttonSimpleOrFull = new MySimpleButton();
            simpleFullImages = new ImageCollection(components);
            formBottomPanel1 = new FormBottomPanel();
            barManager = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            barButtonItem2 = new BarButtonItem();
            barButtonItem3 = new BarButtonItem();
            barButtonItem4 = new BarButtonItem();
            buttonDeleteLayout = new BarButtonItem();
            galleryControlGallery1 = new GalleryControlGallery();
            variantsRightClickPopupMenu = new MyPopupMenu(components);
            layoutDesignerHeaderPanel = new LayoutDesignerHeaderPanel();
            layoutsListView = new CombinedLargeLayoutSelectionControl();
            variantsAndExpandCollapsePanel = new LayoutDesignerHeaderExpandCollapseWithVariantsPanel();
            expandCollapseHyperLink = new LayoutExpandCollapseHyperLink();
            variantsControl = new LayoutDesignerVariantHorizontalSelectionControl();
            ((System.ComponentModel.ISupportInitialize) (previewSplitContainer)).BeginInit();
            previewSplitContainer.Panel1.SuspendLayout();
            previewSplitContainer.Panel2.SuspendLayout();
            previewSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (myThinBorderPanel1)).BeginInit();
            myThinBorderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (simpleFullImages)).BeginInit();
            formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (variantsRightClickPopupMenu)).BeginInit();
            layoutDesignerHeaderPanel.SuspendLayout();
            variantsAndExpandCollapsePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (expandCollapseHyperLink.Properties)).BeginInit();
            SuspendLayout();
            // 
            // previewSplitContainer
            // 
            previewSplitContainer.BackColor = Color.FromArgb(((Int32) (((Byte) (247)))), ((Int32) (((Byte) (247)))),
                                                             ((Int32) (((Byte) (247)))));
            previewSplitContainer.Dock = DockStyle.Fill;
            previewSplitContainer.FixedPanel = FixedPanel.Panel1;
            previewSplitContainer.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            previewSplitContainer.Location = new Point(16, 16);
            previewSplitContainer.Name = "previewSplitContainer";
            // 
            // previewSplitContainer.Panel1
            // 
            previewSplitContainer.Panel1.Controls.Add(simpleEditor);
            previewSplitContainer.Panel1.Controls.Add(fullEditor);
            previewSplitContainer.Panel1.Padding = new Padding(0, 0, 4, 0);
            previewSplitContainer.Panel1.Text = "Panel1";
            previewSplitContainer.Panel1MinSize = 250;
            // 
            // previewSplitContainer.Panel2
            // 
            previewSplitContainer.Panel2.Controls.Add(myThinBorderPanel1);
            previewSplitContainer.Panel2.Text = "Panel2";
            previewSplitContainer.Size = new Size(658, 174);
            previewSplitContainer.SplitterDistance = 250;
            previewSplitContainer.SplitterWidth = 9;
            previewSplitContainer.TabIndex = 0;
            previewSplitContainer.Text = "splitContainerControl2";
            // 
            // simpleEditor
            // 
            simpleEditor.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            simpleEditor.Appearance.ForeColor = Color.FromArgb(((Int32) (((Byte) (54)))), ((Int32) (((Byte) (59)))),
                                                               ((Int32) (((Byte) (67)))));
            simpleEditor.Appearance.Options.UseFont = true;
            simpleEditor.Appearance.Options.UseForeColor = true;
            simpleEditor.Location = new Point(4, 124);
            simpleEditor.Margin = new Padding(0);
            simpleEditor.Name = "simpleEditor";
            simpleEditor.Size = new Size(229, 60);
            simpleEditor.TabIndex = 1;
            // 
            // fullEditor
            // 
            fullEditor.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            fullEditor.Appearance.ForeColor = Color.FromArgb(((Int32) (((Byte) (54)))), ((Int32) (((Byte) (59)))),
                                                             ((Int32) (((Byte) (67)))));
            fullEditor.Appearance.Options.UseFont = true;
            fullEditor.Appearance.Options.UseForeColor = true;
            fullEditor.Location = new Point(3, 0);
            fullEditor.Margin = new Padding(0);
            fullEditor.Name = "fullEditor";
            fullEditor.Size = new Size(230, 114);
            fullEditor.TabIndex = 0;
            // 
            // myThinBorderPanel1
            // 
            myThinBorderPanel1.Controls.Add(previewControl);
            myThinBorderPanel1.Dock = DockStyle.Fill;
            myThinBorderPanel1.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myThinBorderPanel1.Location = new Point(0, 0);
            myThinBorderPanel1.Name = "myThinBorderPanel1";
            myThinBorderPanel1.Padding = new Padding(1);
            myThinBorderPanel1.Size = new Size(399, 174);
            myThinBorderPanel1.TabIndex = 4;
            // 
            // previewControl
            // 
            previewControl.Dock = DockStyle.Fill;
            previewControl.Location = new Point(1, 1);
            previewControl.Name = "previewControl";
            previewControl.Size = new Size(397, 172);
            previewControl.TabIndex = 0;
            // 
            // buttonCancel
            // 
            buttonCancel.AllowGlyphSkinning = DefaultBoolean.True;
            buttonCancel.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ImeMode = ImeMode.NoControl;
            buttonCancel.InternalCaptionOffset = new Point(0, 0);
            buttonCancel.InternalImageOffset = new Point(0, 0);
            buttonCancel.Location = new Point(585, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(93, 28);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Abbrechen";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            buttonOK.AllowGlyphSkinning = DefaultBoolean.True;
            buttonOK.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.ImeMode = ImeMode.NoControl;
            buttonOK.InternalCaptionOffset = new Point(0, 0);
            buttonOK.InternalImageOffset = new Point(0, 0);
            buttonOK.Location = new Point(487, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(93, 28);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = Color.Transparent;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = BorderStyles.NoBorder;
            panelControl1.Controls.Add(previewSplitContainer);
            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new Point(0, 233);
            panelControl1.Name = "panelControl1";
            panelControl1.Padding = new Padding(16);
            panelControl1.Size = new Size(690, 206);
            panelControl1.TabIndex = 0;
            // 
            // buttonSimpleOrFull
            // 
            buttonSimpleOrFull.AllowGlyphSkinning = DefaultBoolean.True;
            buttonSimpleOrFull.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            buttonSimpleOrFull.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular,
                                                          GraphicsUnit.Pixel);
            buttonSimpleOrFull.Appearance.Options.UseFont = true;
            buttonSimpleOrFull.ImageList = simpleFullImages;
            buttonSimpleOrFull.InternalCaptionOffset = new Point(0, 0);
            buttonSimpleOrFull.InternalImageOffset = new Point(0, 0);
            buttonSimpleOrFull.Location = new Point(12, 8);
            buttonSimpleOrFull.Name = "buttonSimpleOrFull";
            buttonSimpleOrFull.Size = new Size(93, 28);
            buttonSimpleOrFull.TabIndex = 2;
            buttonSimpleOrFull.Text = "Simple/full";
            buttonSimpleOrFull.WantDrawFocusRectangle = true;
            // 
            // simpleFullImages
            // 
            simpleFullImages.ImageStream =
                ((DevExpress.Utils.ImageCollectionStreamer) (resources.GetObject("simpleFullImages.ImageStream")));
            simpleFullImages.Images.SetKeyName(0, "left");
            simpleFullImages.Images.SetKeyName(1, "right");
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonSimpleOrFull);
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 439);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(690, 44);
            formBottomPanel1.TabIndex = 1;
            formBottomPanel1.MouseClick += formBottomPanel1_MouseClick;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] {
            barButtonItem2,
            barButtonItem3,
            barButtonItem4,
            buttonDeleteLayout});
            barManager.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(690, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 483);
            barDockControlBottom.Size = new System.Drawing.Size(690, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new System.Drawing.Size(0, 483);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(690, 0);
            barDockControlRight.Size = new System.Drawing.Size(0, 483);
            // 
            // barButtonItem2
            // 
            barButtonItem2.Caption = "Website 1";
            barButtonItem2.Id = 1;
            barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            barButtonItem3.Caption = "Website 2";
            barButtonItem3.Id = 2;
            barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            barButtonItem4.Caption = "Website 3";
            barButtonItem4.Id = 3;
            barButtonItem4.Name = "barButtonItem4";
            // 
            // buttonDeleteLayout
            // 
            buttonDeleteLayout.Caption = "Löschen";
            buttonDeleteLayout.Id = 4;
            buttonDeleteLayout.Name = "buttonDeleteLayout";
            buttonDeleteLayout.ItemClick += buttonDeleteLayout_ItemClick;
            // 
            // galleryControlGallery1
            // 
            galleryControlGallery1.BackColor = Color.FromArgb(((Int32) (((Byte) (54)))), ((Int32) (((Byte) (59)))),
                                                              ((Int32) (((Byte) (67)))));
            // 
            // variantsRightClickPopupMenu
            // 
            variantsRightClickPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(buttonDeleteLayout)});
            variantsRightClickPopupMenu.Manager = barManager;
            variantsRightClickPopupMenu.Name = "variantsRightClickPopupMenu";
            // 
            // layoutDesignerHeaderPanel
            // 
            layoutDesignerHeaderPanel.Controls.Add(layoutsListView);
            layoutDesignerHeaderPanel.Controls.Add(variantsAndExpandCollapsePanel);
            layoutDesignerHeaderPanel.Dock = DockStyle.Top;
            layoutDesignerHeaderPanel.Font = new Font("Segoe UI", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            layoutDesignerHeaderPanel.ForeColor = Color.FromArgb(((Int32) (((Byte) (54)))), ((Int32) (((Byte) (59)))),
                                                                 ((Int32) (((Byte) (67)))));
            layoutDesignerHeaderPanel.Location = new Point(0, 0);
            layoutDesignerHeaderPanel.Name = "layoutDesignerHeaderPanel";
            layoutDesignerHeaderPanel.Size = new Size(690, 233);
            layoutDesignerHeaderPanel.TabIndex = 2;
            // 
            // layoutsListView
            // 
            layoutsListView.Appearance.BackColor = Color.FromArgb(((Int32) (((Byte) (247)))), ((Int32) (((Byte) (247)))),
                                                                  ((Int32) (((Byte) (247)))));
            layoutsListView.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            layoutsListView.Appearance.Options.UseBackColor = true;
            layoutsListView.Appearance.Options.UseFont = true;
            layoutsListView.AutoScrollPositionX = 0;
            layoutsListView.Dock = DockStyle.Fill;
            layoutsListView.Location = new Point(0, 0);
            layoutsListView.Name = "layoutsListView";
            layoutsListView.Size = new Size(690, 185);
            layoutsListView.TabIndex = 0;
            // 
            // variantsAndExpandCollapsePanel
            // 
            variantsAndExpandCollapsePanel.Controls.Add(expandCollapseHyperLink);
            variantsAndExpandCollapsePanel.Controls.Add(variantsControl);
            variantsAndExpandCollapsePanel.Dock = DockStyle.Bottom;
            variantsAndExpandCollapsePanel.Font = new Font("Segoe UI", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            variantsAndExpandCollapsePanel.ForeColor = Color.FromArgb(((Int32) (((Byte) (54)))),
                                                                      ((Int32) (((Byte) (59)))),
                                                                      ((Int32) (((Byte) (67)))));
            variantsAndExpandCollapsePanel.Location = new Point(0, 185);
            variantsAndExpandCollapsePanel.Name = "variantsAndExpandCollapsePanel";
            variantsAndExpandCollapsePanel.Size = new Size(690, 48);
            variantsAndExpandCollapsePanel.TabIndex = 1;
            variantsAndExpandCollapsePanel.Click += variantsAndExpandCollapsePanel_Click;
            // 
            // expandCollapseHyperLink
            // 
            expandCollapseHyperLink.AllowAutoWidth = true;
            expandCollapseHyperLink.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            expandCollapseHyperLink.CausesValidation = false;
            expandCollapseHyperLink.Location = new Point(478, 12);
            expandCollapseHyperLink.Name = "expandCollapseHyperLink";
            expandCollapseHyperLink.Properties.AllowGlyphSkinning = DefaultBoolean.True;
            expandCollapseHyperLink.Properties.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular,
                                                                          GraphicsUnit.Pixel);
            expandCollapseHyperLink.Properties.Appearance.ForeColor = Color.FromArgb(((Int32) (((Byte) (255)))),
                                                                                     ((Int32) (((Byte) (255)))),
                                                                                     ((Int32) (((Byte) (255)))));
            expandCollapseHyperLink.Properties.Appearance.Options.UseFont = true;
            expandCollapseHyperLink.Properties.Appearance.Options.UseForeColor = true;
            expandCollapseHyperLink.Properties.Image = ((Image) (resources.GetObject("expandCollapseHyperLink.Properties.Image")));
            expandCollapseHyperLink.Properties.ReadOnly = true;
            expandCollapseHyperLink.Size = new Size(194, 26);
            expandCollapseHyperLink.TabIndex = 83;
            // 
            // variantsControl
            // 
            variantsControl.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            variantsControl.Location = new Point(3, 4);
            variantsControl.MaximumSize = new Size(16384, 40);
            variantsControl.MinimumSize = new Size(50, 40);
            variantsControl.Name = "variantsControl";
            variantsControl.ShowAddIcon = true;
            variantsControl.Size = new Size(459, 40);
            variantsControl.TabIndex = 0;
            // 
            // LayoutDesignerMainForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = Color.FromArgb(((Int32) (((Byte) (247)))), ((Int32) (((Byte) (247)))),
                                                  ((Int32) (((Byte) (247)))));
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(((Int32) (((Byte) (54)))), ((Int32) (((Byte) (59)))),
                                                  ((Int32) (((Byte) (67)))));
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new Size(690, 483);
            Controls.Add(panelControl1);
            Controls.Add(formBottomPanel1);
            Controls.Add(layoutDesignerHeaderPanel);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            MinimizeBox = false;
            MinimumSize = new Size(706, 521);
            Name = "LayoutDesignerMainForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Layout-Designer";
            FormClosing += DesignerMainForm_FormClosing;
            Load += DesignerMainForm_Load;
            previewSplitContainer.Panel1.ResumeLayout(false);
            previewSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (previewSplitContainer)).EndInit();
            previewSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (myThinBorderPanel1)).EndInit();
            myThinBorderPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (simpleFullImages)).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (variantsRightClickPopupMenu)).EndInit();
            layoutDesignerHeaderPanel.ResumeLayout(false);
            variantsAndExpandCollapsePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (expandCollapseHyperLink.Properties)).EndInit();
            ResumeLayout(false);
        }

        bool
            GetIsClosing()
        {
            return _isClosing;
        }
        #endregion

        private void buttonDeleteLayout_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Actions accumulate for the dialog's lifetime; adding the same delegate twice runs it
        /// twice.
        /// </summary>
        public void AddWebProjectActionToDoOnOK(Action<WebProject> action)
        {
            _actions.Add(action);
        }

        /// <summary>
        /// A click anywhere on the panel, not only on the link, toggles the layout list.
        /// </summary>
        private void variantsAndExpandCollapsePanel_Click(object sender, EventArgs e)
        {
            expandCollapseHyperLink.Toggle();
        }
    }
}
