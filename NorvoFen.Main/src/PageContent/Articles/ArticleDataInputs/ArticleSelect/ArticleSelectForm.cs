/*
 * Dialog for choosing one article: the user picks a page in a tree copied from the main window's
 * page tree, then one row in a grid of that page's articles. A caller can set ArticleObjectID
 * before showing it. Load then selects that article's page, which refills the grid through
 * AfterSelect, and selects the matching row. Each tree or grid change calls PerformUpdateUI, and
 * DoUpdateUI enables OK from the current selection. OK stores the chosen article's ObjectID, "no
 * article" makes the property return null, and Cancel changes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MoreLinq;
using EltaTor.Tools.Text;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.PageSelect;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleSelect
{
    public class ArticleSelectForm
        : DevExpressXtraFormBase
    {
        #region Class Wrapper

        /// <summary>
        /// Grid row object. It pairs an article with its list position, so the fallback title comes
        /// from the row's place in the list rather than from the article.
        /// </summary>
        private sealed class Wrapper
        {
            public WebArticle Article { get; }
            /// <summary>
            /// Zero-based position in the list that GetArticles returned. It is passed on unchanged
            /// and shifted to one-based only when the title is built.
            /// </summary>
            private readonly int _index;

            public Wrapper(WebArticle article, int index)
            {
                _index = index;
                Article = article;
            }

            public override string ToString()
            {
                // The index is the article's position in its page list, so unnamed articles keep
                // the same number in the row text.
                return GetArticleTitleOrSimilar(Article, _index);
            }

            /// <summary>
            /// The "Artikel" grid column binds to this property by name, so renaming it empties the
            /// column.
            /// </summary>
            public string NameIntelligent => ToString();
        }

        #endregion

        #region Fields

        /// <summary>
        /// Only buttonNoLink_Click sets this, and nothing resets it. Once it is set, the property
        /// returns null for the rest of this instance's life.
        /// </summary>
        private bool _closedWithNoUrl;
        /// <summary>
        /// Used both ways: Load reads it as the article to preselect, and buttonOK_Click writes the
        /// chosen article's ObjectID back into it.
        /// </summary>
        private string _articleObjectID;

        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonNoLink;
        private PageSelectTreeControl pageTreeControl;
        private MyPanelControl panel1;
        private MyGridControl articlesGrid;
        private MyGridView articlesListView;
        private GridColumn nameGridColumn;
        private GridColumn directoryTypeGridColumn;
        private FormBottomPanel formBottomPanel1;
        private MyThinBorderColoredPanel myThinBorderPanel2;
        private FormTopHorizontalLine formTopHorizontalLine;
        private IContainer components = null;

        #endregion

        #region Init

        public ArticleSelectForm()
        {
            InitializeComponent();

            // The view's Init runs only at runtime, like the design-mode checks in DoUpdateUI and
            // Load.
            if (DesignModeHelper.IsDesignMode == false)
            {
                articlesListView.Init();
            }
        }

        #endregion

        #region Properties

        public string ArticleObjectID
        {
            // Null whenever "no article" was chosen, even if a value was set before the dialog
            // opened or kept from an earlier pick. Cancel leaves the field unchanged, so callers
            // must check DialogResult before reading this.
            get => _closedWithNoUrl ? null : _articleObjectID;
            set => _articleObjectID = value;
        }

        #endregion

        #region Update

        /// <summary>
        /// In the designer, during application exit, or when UuiController.ShouldProcess rejects
        /// the information, neither the base update nor the OK state runs, so OK keeps its previous
        /// enabled value.
        /// </summary>
        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            if (
                DesignModeHelper.IsDesignMode == false
                && AppHost.MainHost.Instance.IsExiting == false
                && UuiController.ShouldProcess(information)
            )
            {
                base.DoUpdateUI(information);


                // OK needs a page node in the tree and exactly one article row; a folder or other
                // non-page selection leaves it disabled.
                buttonOK.Enabled =
                    pageTreeControl.TreeView.SelectedNode != null
                    && pageTreeControl.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.Page
                    && articlesListView.SelectedRowsCount == 1;
            }
        }

        #endregion

        /// <summary>
        /// Fallback order: trimmed name, then the excerpt cut to 80 characters with an ellipsis,
        /// then the numbered resource text. The index is zero-based, so the third article with
        /// neither name nor excerpt is shown as number 3. Inactive articles get an "[X] " prefix.
        /// </summary>
        public static string GetArticleTitleOrSimilar(WebArticle article, int index)
        {
            string strRet = article.Name?.Trim();

            // A name that is only whitespace trims to empty and also falls through to the excerpt.
            if (string.IsNullOrEmpty(strRet))
            {
                strRet = article.Excerpt.SubstringIntelligent(80, "…")?.Trim();
            }

            if (string.IsNullOrEmpty(strRet))
            {
                // Resources.Article is used as a format string whose only argument is the
                // one-based number.
                strRet = string.Format(Resources.Article, index + 1);
            }

            if (article.IsActive == false)
            {
                // Example: an inactive article named " News " trims to "News" and is returned as
                // "[X] News".
                strRet = "[X] " + strRet.Trim();
            }

            return strRet;
        }

        /// <summary>
        /// Walks visible rows in display order until the handle is int.MinValue, which marks the
        /// end. If no row has the ID, the selection from fillPageItemsList stays.
        /// </summary>
        private void selectArticleByID(int articleID)
        {
            int rowHandle = articlesListView.GetVisibleRowHandle(0);

            while (rowHandle != int.MinValue)
            {
                // The cast holds because fillPageItemsList binds only Wrapper arrays to the grid.
                Wrapper wrapper = (Wrapper)articlesListView.GetRow(rowHandle);

                if (wrapper.Article.ID == articleID)
                {
                    // found!
                    articlesListView.ClearSelection();
                    // Clearing first matters: fillPageItemsList has already selected row 0, and
                    // keeping it would give two selected rows, which keeps OK disabled.
                    articlesListView.SelectRow(rowHandle);
                    // Focus follows the selection, so the focused row and the selected row are the
                    // same.
                    articlesListView.FocusedRowHandle = rowHandle;
                    break;
                }

                // next
                rowHandle = articlesListView.GetNextVisibleRow(rowHandle);
            }
        }

        /// <summary>
        /// Rebinds the grid to the tree's current selection. Any selection that is not a page, or a
        /// page ID that resolves to nothing, leaves the grid empty.
        /// </summary>
        private void fillPageItemsList()
        {
            if (pageTreeControl.TreeView.IsPageSelected)
            {
                WebPage selectedPage = AppHost.MainHost.Instance.Project.PageManager.GetPageByID(
                    pageTreeControl.TreeView.SelectedPageID
                );

                if (selectedPage.IsNullOrEmpty())
                {
                    articlesGrid.DataSource = null;
                }
                else
                {
                    var articles = AppHost.MainHost.Instance.Project.ArticleManager.GetArticles(selectedPage, false);

                    // Index pairs each article with its zero-based position, which becomes the
                    // fallback number in the title. With a null list the source is null and the
                    // grid is empty.
                    articlesGrid.DataSource =
                        articles
                            ?.Index()
                            .Select(item => new Wrapper(item.Value, item.Key))
                            .ToArray();
                }
            }
            else
            {
                articlesGrid.DataSource = null;
            }

            // The grid must be refreshed before DataRowCount reflects the new source.
            articlesListView.RefreshData();

            // With no rows nothing is selected, so SelectedRowsCount is 0 and OK stays disabled.
            if (articlesListView.DataRowCount > 0)
            {
                // The first article is preselected so OK can be used at once.
                articlesListView.SelectRow(0);
            }
        }

        #region EventHandlers

        /// <summary>
        /// The order matters: fill the tree, select the stored article's page, select its row, then
        /// update the UI. Each later step depends on the state the earlier one leaves.
        /// </summary>
        private void PageItemSelectForm_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode == false)
            {
                this.CenterToParent();

                // The tree is copied from the main window's page tree, so it must be filled before
                // a page is selected in it.
                pageTreeControl.TreeView.FillFromOther(
                    ((MainForm)AppHost.MainHost.Instance.ApplicationContext.MainForm).PageTreeControl.TreeView,
                    true
                );

                // With no stored ID there is nothing to preselect, and the grid stays as the
                // tree's initial state leaves it.
                if (string.IsNullOrEmpty(_articleObjectID) == false)
                {
                    WebArticle article =
                        AppHost.MainHost.Instance.Project.ArticleManager.GetArticleByObjectID(_articleObjectID);

                    if (article.IsNullOrEmpty() == false)
                    {
                        WebPage page = article.Page;

                        // For a null page, page?.IsNullOrEmpty() is null, which is not equal to
                        // false, so the block is skipped.
                        if (page?.IsNullOrEmpty() == false)
                        {
                            // Selecting the page is expected to fire AfterSelect, which refills
                            // the article list; the article lookup below needs those rows.
                            pageTreeControl.TreeView.SelectPage(
                                new PageSelectInformation
                                {
                                    PageID = page?.ID ?? 0,
                                    Source = PageSelectSource.Dialog
                                }
                            );

                            selectArticleByID(article.ID);
                        }
                    }
                }

                // Sets OK's enabled state once after the preselection, since no event may have
                // fired if nothing was preselected.
                this.PerformUpdateUI(null);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // OK is only enabled with exactly one selected row, so index 0 is the chosen article.
            // The button's DialogResult closes the form after this handler runs, so the ID is
            // stored before the caller reads it.
            Wrapper wrapper = (Wrapper)articlesListView.GetRow(articlesListView.GetSelectedRows()[0]);

            _articleObjectID = wrapper.Article.ObjectID;
        }

        /// <summary>
        /// The grid is refilled before the update, so DoUpdateUI counts the selected rows of the
        /// new page, not the old one.
        /// </summary>
        private void pageTreeControl_AfterSelect(object sender, EventArgs eventArgs)
        {
            fillPageItemsList();

            this.PerformUpdateUI(null);
        }

        private void buttonNoLink_Click(object sender, EventArgs e)
        {
            // Setting the flag as well as clearing the field keeps the result null even if the
            // field is written again before the caller reads it.
            _closedWithNoUrl = true;
            _articleObjectID = null;

            // The caller sees the same OK result as for a real pick and tells the two apart only
            // by ArticleObjectID being null.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// A selection change can change SelectedRowsCount, which is the value DoUpdateUI tests for
        /// OK.
        /// </summary>
        private void articlesListView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        private void articlesListView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        #endregion

        #region Windows Forms Designer generated code

        /// <summary>
        /// The components container is disposed only when disposing is true and it exists. Control
        /// disposal is left to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The "Artikel" column binds Wrapper.NameIntelligent and is the only column set visible.
        /// OK and Cancel carry DialogResult values, so clicking either closes the modal dialog with
        /// that result. AcceptButton and CancelButton tie Enter and Escape to them, and the Load
        /// handler is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new MySimpleButton();
            this.buttonCancel = new MySimpleButton();
            this.pageTreeControl = new PageSelectTreeControl();
            this.articlesGrid = new MyGridControl();
            this.articlesListView = new MyGridView();
            this.nameGridColumn = new GridColumn();
            this.directoryTypeGridColumn = new GridColumn();
            this.buttonNoLink = new MySimpleButton();
            this.panel1 = new MyPanelControl();
            this.myThinBorderPanel2 = new MyThinBorderColoredPanel();
            this.formBottomPanel1 = new FormBottomPanel();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.articlesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel2)).BeginInit();
            this.myThinBorderPanel2.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new Point(0, 0);
            this.buttonOK.InternalImageOffset = new Point(0, 0);
            this.buttonOK.Location = new Point(262, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
            this.buttonCancel.InternalImageOffset = new Point(0, 0);
            this.buttonCancel.Location = new Point(361, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // pageTreeControl
            // 
            this.pageTreeControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pageTreeControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.pageTreeControl.Appearance.Options.UseFont = true;
            this.pageTreeControl.Appearance.Options.UseForeColor = true;
            this.pageTreeControl.AutoScrollPositionX = 0;
            this.pageTreeControl.AutoScrollPositionY = 0;
            this.pageTreeControl.Dock = DockStyle.Fill;
            this.pageTreeControl.Location = new Point(1, 1);
            this.pageTreeControl.Margin = new Padding(0);
            this.pageTreeControl.Name = "pageTreeControl";
            this.pageTreeControl.Size = new Size(441, 232);
            this.pageTreeControl.TabIndex = 0;
            this.pageTreeControl.AfterSelect += new EventHandler(this.pageTreeControl_AfterSelect);
            // 
            // articlesGrid
            // 
            this.articlesGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right))));
            this.articlesGrid.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.articlesGrid.Location = new Point(17, 259);
            this.articlesGrid.MainView = this.articlesListView;
            this.articlesGrid.Name = "articlesGrid";
            this.articlesGrid.Size = new Size(441, 148);
            this.articlesGrid.TabIndex = 2;
            this.articlesGrid.ViewCollection.AddRange(new BaseView[] {
            this.articlesListView});
            // 
            // articlesListView
            // 
            this.articlesListView.Appearance.Empty.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.articlesListView.Appearance.EvenRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.articlesListView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.articlesListView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.articlesListView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.articlesListView.Appearance.GroupRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.articlesListView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.articlesListView.Appearance.OddRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.articlesListView.Appearance.Row.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.articlesListView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.articlesListView.Columns.AddRange(new[] {
            this.nameGridColumn,
            this.directoryTypeGridColumn});
            this.articlesListView.EmptyText = "Keine Elemente";
            this.articlesListView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.articlesListView.GridControl = this.articlesGrid;
            this.articlesListView.GroupFormat = "[#image]{1} {2}";
            this.articlesListView.Name = "articlesListView";
            this.articlesListView.OptionsBehavior.AllowIncrementalSearch = true;
            this.articlesListView.OptionsBehavior.AutoExpandAllGroups = true;
            this.articlesListView.OptionsBehavior.Editable = false;
            this.articlesListView.OptionsCustomization.AllowFilter = false;
            this.articlesListView.OptionsCustomization.AllowGroup = false;
            this.articlesListView.OptionsCustomization.AllowSort = false;
            this.articlesListView.OptionsDetail.EnableMasterViewMode = false;
            this.articlesListView.OptionsMenu.EnableColumnMenu = false;
            this.articlesListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.articlesListView.OptionsView.EnableAppearanceEvenRow = true;
            this.articlesListView.OptionsView.EnableAppearanceOddRow = true;
            this.articlesListView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.articlesListView.OptionsView.ShowGroupPanel = false;
            this.articlesListView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.articlesListView.OptionsView.ShowIndicator = false;
            this.articlesListView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.articlesListView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.articlesListView_SelectionChanged);
            this.articlesListView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.articlesListView_FocusedRowChanged);
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.Caption = "Bereich";
            this.nameGridColumn.FieldName = "AreaNameIntelligent";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowMove = false;
            this.nameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.nameGridColumn.Width = 70;
            // 
            // directoryTypeGridColumn
            // 
            this.directoryTypeGridColumn.Caption = "Artikel";
            this.directoryTypeGridColumn.FieldName = "NameIntelligent";
            this.directoryTypeGridColumn.Name = "directoryTypeGridColumn";
            this.directoryTypeGridColumn.OptionsColumn.AllowMove = false;
            this.directoryTypeGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.directoryTypeGridColumn.Visible = true;
            this.directoryTypeGridColumn.VisibleIndex = 0;
            this.directoryTypeGridColumn.Width = 160;
            // 
            // buttonNoLink
            // 
            this.buttonNoLink.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonNoLink.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonNoLink.Appearance.Options.UseFont = true;
            this.buttonNoLink.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.buttonNoLink.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonNoLink.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonNoLink.InternalCaptionOffset = new Point(0, 0);
            this.buttonNoLink.InternalImageOffset = new Point(0, 0);
            this.buttonNoLink.Location = new Point(163, 9);
            this.buttonNoLink.Name = "buttonNoLink";
            this.buttonNoLink.Size = new Size(93, 26);
            this.buttonNoLink.TabIndex = 2;
            this.buttonNoLink.Text = "&KEIN ARTIKEL";
            this.buttonNoLink.WantDrawFocusRectangle = true;
            this.buttonNoLink.Click += new EventHandler(this.buttonNoLink_Click);
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.articlesGrid);
            this.panel1.Controls.Add(this.myThinBorderPanel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(16);
            this.panel1.Size = new Size(475, 426);
            this.panel1.TabIndex = 0;
            // 
            // myThinBorderPanel2
            // 
            this.myThinBorderPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.myThinBorderPanel2.BackColor = Color.FromArgb(210, 210, 210);
            this.myThinBorderPanel2.Controls.Add(this.pageTreeControl);
            this.myThinBorderPanel2.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myThinBorderPanel2.Location = new Point(16, 16);
            this.myThinBorderPanel2.Name = "myThinBorderPanel2";
            this.myThinBorderPanel2.Padding = new Padding(1);
            this.myThinBorderPanel2.Size = new Size(443, 234);
            this.myThinBorderPanel2.TabIndex = 0;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonNoLink);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 427);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(475, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = DockStyle.Top;
            this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new Size(475, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // ArticleSelectForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(475, 471);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArticleSelectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Artikel auswählen";
            this.Load += new EventHandler(this.PageItemSelectForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.articlesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel2)).EndInit();
            this.myThinBorderPanel2.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
