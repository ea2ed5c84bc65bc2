/*
 * Hosts a category tree and an article list side by side and coordinates them. A selection change
 * in the tree is forwarded to the articles control, and a sort request is stored through
 * ShopArticleController and then reloaded the same way. Each change ends in PerformUpdateUI, which
 * copies the child controls' Can* flags onto the ribbon buttons. Initialize stores the article to
 * preselect, derives its first category, adapts the OK and Cancel buttons to the mode and
 * initializes both controls. Load sizes the form, fills it and sets the buttons before Shown
 * notifies both controls under an overlay.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMisc;
using NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages;
using NorvoFen.ExtendedControls.Core.Specialized.General;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Persistance;

namespace NorvoFen.Main.Shop.CategoriesAndArticles.Main
{
    /// <summary>
    /// Dialog with a category tree on the left and the articles of the selected category on the
    /// right. A ribbon above holds the category and article actions.
    /// </summary>
    public class CombinedCategoryArticleManagementForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Set by Initialize and may be null. It is handed to the articles control unchanged.
        /// </summary>
        private ShopArticleModel _initialArticleToSelect;
        /// <summary>
        /// The mode given to Initialize, which also passes it to both child controls.
        /// </summary>
        private bool _selectMode;
        /// <summary>
        /// The first category linked to the initial article, or null when there is no article or it
        /// has no categories.
        /// </summary>
        private ShopCategoryModel _initialCategoryToSelect;

        public CombinedCategoryArticleManagementForm()
        {
            InitializeComponent();

            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Performance-Template:
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
            {
                // In the designer, while the host is exiting, or when the update controller
                // declines this update, the buttons keep their previous states.
                return;
            }
            // Performance-Template-Ende
            base.DoUpdateUI(information);
            // Button states come only from the child controls. Any selection change must call
            // PerformUpdateUI to refresh them.
            buttonNewArticle.Enabled = categoriesControl.CanNewArticle;
            // Edit article is the only button whose state comes from the articles control. The
            // other four are read from the categories control.
            buttonEditArticle.Enabled = articlesControl.CanEditArticle;
            buttonImportArticles.Enabled = categoriesControl.CanImportArticles;

            buttonEditCategory.Enabled = categoriesControl.CanEditCategory;
            buttonNewCategory.Enabled = categoriesControl.CanNewCategory;
        }

        /// <summary>
        /// WinForms raises Load before Shown, so the lists are filled and the buttons set before
        /// the overlay in the Shown handler appears.
        /// </summary>
        private void assetManagementFilesForm_Load(object sender, EventArgs e)
        {
            // The form opens at a suggested 70 % zoom without keeping the window ratio. Centering
            // comes after zooming so it uses the final size.
            RestoreInformation restoreInfo = new RestoreInformation()
                {
                    RespectWindowRatio = false,
                    SuggestZoomPercent = 70
                };

            WinFormsPersistanceHelper.ZoomForm(this, restoreInfo);
     
            CenterToParent();

            // The lists are filled before the button states are computed. Otherwise the states
            // would reflect empty controls.
            InitiallyFillLists();
            FillItemToControls();
            PerformUpdateUI();
            // hier keine Persistenz
        }

        private void assetManagementFilesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The dialog closes through the button's DialogResult of OK, set in InitializeComponent,
        /// and not through this handler.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
        }

        private void buttonNewArticle_ItemClick(object sender, ItemClickEventArgs e)
        {
            articlesControl.PerformNewArticle();
        }

        private void buttonEditArticle_ItemClick(object sender, ItemClickEventArgs e)
        {
            articlesControl.PerformEditArticle();
        }

        private void buttonImportArticles_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The import goes to the category selected in the tree.
            articlesControl.PerformImportArticles(categoriesControl.SelectedCategory);
        }

        private void categoriesControl_SelectedCategoryChanged(object sender, EventArgs e)
        {
            // When the filter node is selected there is no category to assign. The articles
            // control is notified instead and keeps its last SelectedCategory.
            if (categoriesControl.IsFilterNodeSelected)
            {
                articlesControl.NotifyFilterNodeSelected();
            }
            else
            {
                articlesControl.SelectedCategory = categoriesControl.SelectedCategory;
            }
            // Runs after either branch, because the new-article and import buttons depend on the
            // tree selection.
            PerformUpdateUI();
        }

        private void categoriesControl_NeedSortArticles(object sender, NeedSortArticlesEventArgs e)
        {
            // The filter node is not a single category, so there is nothing to sort. The request
            // is ignored.
            if (categoriesControl.IsFilterNodeSelected)
            {
                return;
            }

            // The wait cursor covers both the sort and the reload. The using block disposes it
            // even if the sort throws.
            using (new WaitCursor(this, WaitCursorOption.Opaque))
            {
                // A new controller is built for each request on the host's shared shop context.
                ShopArticleController shopArticleController = new ShopArticleController(MainHost.Instance.ShopContext);
                // Sorting changes the stored order only. Assigning the category again makes the
                // article list reload with the new order.
                shopArticleController.SortArticlesForCategory(articlesControl.SelectedCategory, e.Type, e.Asc);
                articlesControl.SelectedCategory = categoriesControl.SelectedCategory;
                PerformUpdateUI();
            }
            // A second refresh runs once the wait cursor has been removed.
            PerformUpdateUI();
        }

        private void articlesControl_SelectedArticleChanged(object sender, EventArgs e)
        {
            // Only the edit-article button reads the article selection, but all button states are
            // recomputed together.
            PerformUpdateUI();
        }

        /// <summary>
        /// Sets up the dialog for either managing or picking an article. A null article means
        /// nothing is preselected. selectMode is passed on to both child controls.
        /// </summary>
        public void Initialize(ShopArticleModel initialArticleToSelect, bool selectMode)
        {
            _initialArticleToSelect = initialArticleToSelect;

            if (initialArticleToSelect == null)
            {
                _initialCategoryToSelect = null;
            }
            else
            {
                // A controller is created only when there is an article whose categories can be
                // looked up.
                ShopArticleController articleController 
                    = new ShopArticleController(MainHost.Instance.ShopContext);
                // The first category linked to the article is preselected, or none if it has no
                // categories. An article without an Id is looked up as Id 0.
                _initialCategoryToSelect
                    = articleController.GetCategoriesForArticle(initialArticleToSelect.Id.GetValueOrDefault())
                        .FirstOrDefault();
            }
            _selectMode = selectMode;

            // Outside select mode there is nothing to confirm or cancel. Cancel is hidden, OK
            // takes its place at the right edge (x 401 becomes 500) and reads "SCHLIESSEN". Escape
            // then goes through OK, so the dialog result is always OK in this mode.
            if (!selectMode)
            {
                buttonCancel.Visible = false;
                buttonOK.Location = buttonCancel.Location;
                buttonOK.Text = "SCHLIESSEN";
                CancelButton = buttonOK;
            }

            // Both child controls get the same mode. The categories control receives the category
            // derived above, not the article itself.
            articlesControl.Initialize(_initialArticleToSelect, selectMode);
            categoriesControl.Initialize(_initialCategoryToSelect, selectMode);
        }

        /// <summary>
        /// Only meaningful after the dialog closed with OK in select mode. The value comes straight
        /// from the articles control.
        /// </summary>
        public int GetSelectedArticleId()
        {
            // The form checks neither the dialog result nor the mode before returning this value.
            return articlesControl.SelectedArticleId;
        }

        private void buttonExportFull_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Works on the whole local shop, independent of any selection. DoUpdateUI never
            // changes this button's Enabled state.
            EditShopController.ExportFullLocalShop();
        }

        private void buttonNewCategory_ItemClick(object sender, ItemClickEventArgs e)
        {
            // No selection is passed here, unlike the import, which passes the tree's
            // SelectedCategory.
            categoriesControl.PerformNewRootCategory();
        }

        private void buttonEditCategory_ItemClick(object sender, ItemClickEventArgs e)
        {
            // No category is passed; the categories control decides which one is edited.
            categoriesControl.PerformEditCategory();
        }

        private void CombinedCategoryArticleManagementForm_Shown(object sender, EventArgs e)
        {
            MyOverlayFormHolderConfiguration configuration = new MyOverlayFormHolderConfiguration();
            configuration.Owner = this;
            // The overlay stays up while both child controls react to the form being shown. It is
            // disposed even if one of them throws.
            using (new MyOverlayFormHolder(configuration))
            {
                categoriesControl.NotifyFormShown();
                articlesControl.NotifyFormShown();
            }
        }

        private MyRibbonControl ribbon;
        private RibbonPage fileRibbonPage;
        private RibbonPageGroup ribbonPageGroup2;
        private BarButtonItem buttonEditArticle;
        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private FormBottomPanel formBottomPanel1;
        private BarSubItem barSubItem1;
        private OnePixelVerticalSeparatorLeft onePixelVerticalSeparatorLeft1;
        private MyMainFormSplitContainerControl mySimpleSplitContainerControl1;
        private BarButtonItem buttonNewArticle;
        private BarButtonItem buttonImportArticles;
        private CoreCategoriesControl categoriesControl;
        private CoreArticlesControl articlesControl;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;
        private ShopLimitedInfoControl shopLimitedInfoControl1;
        private BarButtonItem buttonExportFull;
        private BarButtonItem buttonNewCategory;
        private BarButtonItem buttonEditCategory;
        private FormTopHorizontalLine formTopHorizontalLine;
        private NorvoFen.ExtendedControls.Core.Specialized.MainForm.MainFormOnePixelHorizontalSeparatorTop belowMainFormRibbonLineUserControl1;
        private HeaderBoxPanel headerBoxPanel1;
        /// <summary>
        /// The bar manager is created with this container, so Dispose below releases it together
        /// with the container.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here. Controls in the Controls collection
            // are released by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out in reverse order of adding. The top line, ribbon, bottom
        /// panel, left separator, ribbon line and info strip claim their edges first, and the split
        /// container fills what remains. With a client size of 614×476, the ribbon spans y 1 to 96,
        /// the line takes y 96, the info strip 32 pixels from y 97, and the split container 303
        /// pixels from y 129, ending where the 44-pixel bottom panel starts at 432. AcceptButton
        /// maps Enter to OK, and CancelButton maps Escape to Cancel until Initialize changes it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CombinedCategoryArticleManagementForm));
            ribbon = new MyRibbonControl();
            buttonEditArticle = new BarButtonItem();
            barSubItem1 = new BarSubItem();
            buttonImportArticles = new BarButtonItem();
            buttonExportFull = new BarButtonItem();
            buttonNewArticle = new BarButtonItem();
            buttonNewCategory = new BarButtonItem();
            buttonEditCategory = new BarButtonItem();
            fileRibbonPage = new RibbonPage();
            ribbonPageGroup2 = new RibbonPageGroup();
            barManager = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            formBottomPanel1 = new FormBottomPanel();
            buttonOK = new MySimpleButton();
            buttonCancel = new MySimpleButton();
            onePixelVerticalSeparatorLeft1 = new OnePixelVerticalSeparatorLeft();
            mySimpleSplitContainerControl1 = new MyMainFormSplitContainerControl();
            categoriesControl = new CoreCategoriesControl();
            headerBoxPanel1 = new HeaderBoxPanel();
            articlesControl = new CoreArticlesControl();
            shopLimitedInfoControl1 = new ShopLimitedInfoControl();
            formTopHorizontalLine = new FormTopHorizontalLine();
            belowMainFormRibbonLineUserControl1 = new NorvoFen.ExtendedControls.Core.Specialized.MainForm.MainFormOnePixelHorizontalSeparatorTop();
            ((ISupportInitialize)ribbon).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)mySimpleSplitContainerControl1).BeginInit();
            mySimpleSplitContainerControl1.SuspendLayout();
            SuspendLayout();
            // 
            // ribbon
            // 
            ribbon.AllowMinimizeRibbon = false;
            ribbon.ApplicationButtonText = null;
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            ribbon.Items.AddRange(new BarItem[] {
                ribbon.ExpandCollapseItem,
                buttonEditArticle,
                barSubItem1,
                buttonNewArticle,
                buttonImportArticles,
                buttonExportFull,
                buttonNewCategory,
                buttonEditCategory});
            ribbon.Location = new Point(0, 1);
            ribbon.MaxItemId = 31;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new RibbonPage[] {
                fileRibbonPage});
            ribbon.RibbonStyle = RibbonControlStyle.Office2010;
            ribbon.ShowApplicationButton = DefaultBoolean.False;
            ribbon.ShowExpandCollapseButton = DefaultBoolean.False;
            ribbon.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            ribbon.Size = new Size(614, 95);
            ribbon.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // buttonEditArticle
            // 
            buttonEditArticle.Caption = "Artikel bearbeiten";
            buttonEditArticle.Id = 0;
            buttonEditArticle.ImageOptions.SvgImage = (SvgImage)resources.GetObject("buttonEditArticle.ImageOptions.SvgImage");
            buttonEditArticle.ItemAppearance.Disabled.Options.UseTextOptions = true;
            buttonEditArticle.ItemAppearance.Disabled.TextOptions.WordWrap = WordWrap.Wrap;
            buttonEditArticle.ItemAppearance.Hovered.Options.UseTextOptions = true;
            buttonEditArticle.ItemAppearance.Hovered.TextOptions.WordWrap = WordWrap.Wrap;
            buttonEditArticle.ItemAppearance.Normal.Options.UseTextOptions = true;
            buttonEditArticle.ItemAppearance.Normal.TextOptions.WordWrap = WordWrap.Wrap;
            buttonEditArticle.ItemAppearance.Pressed.Options.UseTextOptions = true;
            buttonEditArticle.ItemAppearance.Pressed.TextOptions.WordWrap = WordWrap.Wrap;
            buttonEditArticle.Name = "buttonEditArticle";
            buttonEditArticle.RibbonStyle = RibbonItemStyles.Large;
            buttonEditArticle.ItemClick += new ItemClickEventHandler(buttonEditArticle_ItemClick);
            // 
            // barSubItem1
            // 
            barSubItem1.Caption = "Aktionen";
            barSubItem1.Id = 24;
            barSubItem1.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barSubItem1.ImageOptions.SvgImage");
            barSubItem1.ItemAppearance.Disabled.Options.UseTextOptions = true;
            barSubItem1.ItemAppearance.Disabled.TextOptions.WordWrap = WordWrap.Wrap;
            barSubItem1.ItemAppearance.Hovered.Options.UseTextOptions = true;
            barSubItem1.ItemAppearance.Hovered.TextOptions.WordWrap = WordWrap.Wrap;
            barSubItem1.ItemAppearance.Normal.Options.UseTextOptions = true;
            barSubItem1.ItemAppearance.Normal.TextOptions.WordWrap = WordWrap.Wrap;
            barSubItem1.ItemAppearance.Pressed.Options.UseTextOptions = true;
            barSubItem1.ItemAppearance.Pressed.TextOptions.WordWrap = WordWrap.Wrap;
            barSubItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(buttonImportArticles),
                new LinkPersistInfo(buttonExportFull)});
            barSubItem1.Name = "barSubItem1";
            barSubItem1.RibbonStyle = RibbonItemStyles.Large;
            // 
            // buttonImportArticles
            // 
            buttonImportArticles.Caption = "Artikel importieren";
            buttonImportArticles.Id = 27;
            buttonImportArticles.Name = "buttonImportArticles";
            buttonImportArticles.ItemClick += new ItemClickEventHandler(buttonImportArticles_ItemClick);
            // 
            // buttonExportFull
            // 
            buttonExportFull.Caption = "Alles exportieren";
            buttonExportFull.Id = 28;
            buttonExportFull.Name = "buttonExportFull";
            buttonExportFull.ItemClick += new ItemClickEventHandler(buttonExportFull_ItemClick);
            // 
            // buttonNewArticle
            // 
            buttonNewArticle.Caption = "Neuer Artikel";
            buttonNewArticle.Id = 25;
            buttonNewArticle.ImageOptions.SvgImage = (SvgImage)resources.GetObject("buttonNewArticle.ImageOptions.SvgImage");
            buttonNewArticle.ItemAppearance.Normal.Options.UseTextOptions = true;
            buttonNewArticle.ItemAppearance.Normal.TextOptions.WordWrap = WordWrap.Wrap;
            buttonNewArticle.Name = "buttonNewArticle";
            buttonNewArticle.RibbonStyle = RibbonItemStyles.Large;
            buttonNewArticle.ItemClick += new ItemClickEventHandler(buttonNewArticle_ItemClick);
            // 
            // buttonNewCategory
            // 
            buttonNewCategory.Caption = "Neue Kategorie";
            buttonNewCategory.Id = 29;
            buttonNewCategory.ImageOptions.SvgImage = (SvgImage)resources.GetObject("buttonNewCategory.ImageOptions.SvgImage");
            buttonNewCategory.ItemAppearance.Normal.Options.UseTextOptions = true;
            buttonNewCategory.ItemAppearance.Normal.TextOptions.WordWrap = WordWrap.Wrap;
            buttonNewCategory.Name = "buttonNewCategory";
            buttonNewCategory.RibbonStyle = RibbonItemStyles.Large;
            buttonNewCategory.ItemClick += new ItemClickEventHandler(buttonNewCategory_ItemClick);
            // 
            // buttonEditCategory
            // 
            buttonEditCategory.Caption = "Kategorie bearbeiten";
            buttonEditCategory.Id = 30;
            buttonEditCategory.ImageOptions.SvgImage = (SvgImage)resources.GetObject("buttonEditCategory.ImageOptions.SvgImage");
            buttonEditCategory.ItemAppearance.Normal.Options.UseTextOptions = true;
            buttonEditCategory.ItemAppearance.Normal.TextOptions.WordWrap = WordWrap.Wrap;
            buttonEditCategory.Name = "buttonEditCategory";
            buttonEditCategory.RibbonStyle = RibbonItemStyles.Large;
            buttonEditCategory.ItemClick += new ItemClickEventHandler(buttonEditCategory_ItemClick);
            // 
            // fileRibbonPage
            // 
            fileRibbonPage.Groups.AddRange(new RibbonPageGroup[] {
                ribbonPageGroup2});
            fileRibbonPage.Name = "fileRibbonPage";
            fileRibbonPage.Text = "Datei";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.ItemLinks.Add(buttonNewCategory, true);
            ribbonPageGroup2.ItemLinks.Add(buttonEditCategory);
            ribbonPageGroup2.ItemLinks.Add(buttonNewArticle, true);
            ribbonPageGroup2.ItemLinks.Add(buttonEditArticle);
            ribbonPageGroup2.ItemLinks.Add(barSubItem1, true);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.ShowCaptionButton = false;
            ribbonPageGroup2.State = RibbonPageGroupState.Expanded;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.MaxItemId = 9;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new Size(614, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 476);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new Size(614, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new Size(0, 476);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(614, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new Size(0, 476);
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 432);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(614, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonOK.InternalCaptionOffset = new Point(0, 0);
            buttonOK.InternalImageOffset = new Point(0, 0);
            buttonOK.Location = new Point(401, 9);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(93, 26);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonCancel.InternalCaptionOffset = new Point(0, 0);
            buttonCancel.InternalImageOffset = new Point(0, 0);
            buttonCancel.Location = new Point(500, 9);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(93, 26);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "ABBRECHEN";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // onePixelVerticalSeparatorLeft1
            // 
            onePixelVerticalSeparatorLeft1.Dock = DockStyle.Left;
            onePixelVerticalSeparatorLeft1.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            onePixelVerticalSeparatorLeft1.ForeColor = Color.FromArgb(16, 16, 16);
            onePixelVerticalSeparatorLeft1.Location = new Point(0, 96);
            onePixelVerticalSeparatorLeft1.Name = "onePixelVerticalSeparatorLeft1";
            onePixelVerticalSeparatorLeft1.Size = new Size(1, 336);
            onePixelVerticalSeparatorLeft1.TabIndex = 49;
            // 
            // mySimpleSplitContainerControl1
            // 
            mySimpleSplitContainerControl1.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            mySimpleSplitContainerControl1.Appearance.Options.UseBackColor = true;
            mySimpleSplitContainerControl1.Dock = DockStyle.Fill;
            mySimpleSplitContainerControl1.Location = new Point(1, 129);
            mySimpleSplitContainerControl1.Name = "mySimpleSplitContainerControl1";
            mySimpleSplitContainerControl1.Panel1.Controls.Add(categoriesControl);
            mySimpleSplitContainerControl1.Panel1.Controls.Add(headerBoxPanel1);
            mySimpleSplitContainerControl1.Panel1.MinSize = 230;
            mySimpleSplitContainerControl1.Panel2.Controls.Add(articlesControl);
            mySimpleSplitContainerControl1.Size = new Size(613, 303);
            mySimpleSplitContainerControl1.SplitterPosition = 230;
            mySimpleSplitContainerControl1.TabIndex = 0;
            // 
            // categoriesControl
            // 
            categoriesControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            categoriesControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            categoriesControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            categoriesControl.Appearance.Options.UseBackColor = true;
            categoriesControl.Appearance.Options.UseFont = true;
            categoriesControl.Appearance.Options.UseForeColor = true;
            categoriesControl.AutoScrollPositionX = 0;
            categoriesControl.AutoScrollPositionY = 0;
            categoriesControl.Dock = DockStyle.Fill;
            categoriesControl.Location = new Point(0, 62);
            categoriesControl.Name = "categoriesControl";
            categoriesControl.Size = new Size(230, 241);
            categoriesControl.TabIndex = 0;
            categoriesControl.SelectedCategoryChanged += new EventHandler(categoriesControl_SelectedCategoryChanged);
            categoriesControl.NeedSortArticles += new EventHandler<NeedSortArticlesEventArgs>(categoriesControl_NeedSortArticles);
            // 
            // headerBoxPanel1
            // 
            headerBoxPanel1.Dock = DockStyle.Top;
            headerBoxPanel1.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            headerBoxPanel1.ForeColor = Color.FromArgb(16, 16, 16);
            headerBoxPanel1.Location = new Point(0, 0);
            headerBoxPanel1.Name = "headerBoxPanel1";
            headerBoxPanel1.Size = new Size(230, 62);
            headerBoxPanel1.TabIndex = 2;
            headerBoxPanel1.Text = "Kategorien und Artikel";
            // 
            // articlesControl
            // 
            articlesControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            articlesControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            articlesControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            articlesControl.Appearance.Options.UseBackColor = true;
            articlesControl.Appearance.Options.UseFont = true;
            articlesControl.Appearance.Options.UseForeColor = true;
            articlesControl.AutoScrollPositionX = 0;
            articlesControl.AutoScrollPositionY = 0;
            articlesControl.Dock = DockStyle.Fill;
            articlesControl.Location = new Point(0, 0);
            articlesControl.Name = "articlesControl";
            articlesControl.SelectedCategory = null;
            articlesControl.Size = new Size(378, 303);
            articlesControl.TabIndex = 0;
            articlesControl.SelectedArticleChanged += new EventHandler(articlesControl_SelectedArticleChanged);
            // 
            // shopLimitedInfoControl1
            // 
            shopLimitedInfoControl1.BackColor = Color.White;
            shopLimitedInfoControl1.Cursor = Cursors.Hand;
            shopLimitedInfoControl1.Dock = DockStyle.Top;
            shopLimitedInfoControl1.Location = new Point(1, 97);
            shopLimitedInfoControl1.Name = "shopLimitedInfoControl1";
            shopLimitedInfoControl1.Size = new Size(613, 32);
            shopLimitedInfoControl1.TabIndex = 55;
            shopLimitedInfoControl1.TabStop = false;
            // 
            // formTopHorizontalLine
            // 
            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formTopHorizontalLine.Location = new Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new Size(614, 1);
            formTopHorizontalLine.TabIndex = 61;
            // 
            // belowMainFormRibbonLineUserControl1
            // 
            belowMainFormRibbonLineUserControl1.Dock = DockStyle.Top;
            belowMainFormRibbonLineUserControl1.Location = new Point(1, 96);
            belowMainFormRibbonLineUserControl1.Name = "belowMainFormRibbonLineUserControl1";
            belowMainFormRibbonLineUserControl1.Size = new Size(613, 1);
            belowMainFormRibbonLineUserControl1.TabIndex = 66;
            belowMainFormRibbonLineUserControl1.Text = "belowMainFormRibbonLineUserControl1";
            // 
            // CombinedCategoryArticleManagementForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = Color.FromArgb(54, 59, 67);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new Size(614, 476);
            Controls.Add(mySimpleSplitContainerControl1);
            Controls.Add(shopLimitedInfoControl1);
            Controls.Add(belowMainFormRibbonLineUserControl1);
            Controls.Add(onePixelVerticalSeparatorLeft1);
            Controls.Add(formBottomPanel1);
            Controls.Add(ribbon);
            Controls.Add(formTopHorizontalLine);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(624, 508);
            Name = "CombinedCategoryArticleManagementForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Artikel und Kategorien";
            FormClosing += new FormClosingEventHandler(assetManagementFilesForm_FormClosing);
            Load += new EventHandler(assetManagementFilesForm_Load);
            Shown += new EventHandler(CombinedCategoryArticleManagementForm_Shown);
            ((ISupportInitialize)ribbon).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)mySimpleSplitContainerControl1).EndInit();
            mySimpleSplitContainerControl1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
