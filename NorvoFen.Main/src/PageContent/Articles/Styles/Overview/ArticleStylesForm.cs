/*
 * A dialog that shows article styles on two tabs, "Interne" and "Eigene". A side list box is bound
 * to the tab control and selects between them. Load clears the project caches, restores the last
 * tab and the window state, and fills the controls. Closing saves the tab and window state. Closed
 * clears the caches again. StyleWrapper exposes display names and category lookups for a style. It
 * resolves categories from the current project's style manager each time they are read.
 * RefreshIfOpen and the two Notify methods let other code switch an open dialog to a tab and
 * refill its grid.
 */
#region

using System;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.Main.Assets.Images.GenericSelection.FromOnlineHelper;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Persistance;

#endregion

namespace NorvoFen.Main.PageContent.Articles.Styles.Overview
{
    /// <summary>
    /// Resolves nothing ahead of time. Every category property and comparison queries
    /// MainHost.Instance.Project, so results follow the project's current categories.
    /// </summary>
    internal class StyleWrapper
    {
        private readonly WebArticleStyle _style;
        public StyleWrapper(WebArticleStyle style)
        {
            _style = style;
        }
        public WebArticleStyle Style => _style;
        /// <summary>
        /// Falls back to the plain Name when UINameIntelligent is null or empty.
        /// </summary>
        public string Name => string.IsNullOrEmpty(_style.UINameIntelligent) ? _style.Name : _style.UINameIntelligent;
        public string Scope => EltaTor.Tools.Text.StringHelper.GetEnumDescription(_style.GetScopeIntelligentForUIOnly(MainHost.Instance.Project), true);
        public string CategoryName
        {
            get
            {
                var category = getChildCategoryByInternalName(_style);
                // A style whose root or child category cannot be found shows the child category's
                // default name.
                return ReferenceEquals(category, null) ? NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories.WebStyleChildCategory.DefaultName : category.UIName;
            }
        }
        public string RootCategoryName
        {
            get
            {
                var category = getRootCategoryByInternalName(_style);
                return ReferenceEquals(category, null) ? NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories.WebStyleRootCategory.DefaultName : category.UIName;
            }
        }
        /// <summary>
        /// Yields 0 when either the root or the child category is missing, so such styles sort with
        /// position 0.
        /// </summary>
        public int CategoryOrderPosition => getChildCategoryByInternalName(_style)?.OrderPosition ?? 0;
        public int RootCategoryOrderPosition => getRootCategoryByInternalName(_style)?.OrderPosition ?? 0;
        public int OrderPosition => _style.OrderPosition;
        /// <summary>
        /// Returns 0, meaning equal, when either style's root category is missing, so unresolved
        /// styles tie instead of being ordered.
        /// </summary>
        public int CompareRootCategory(StyleWrapper o)
        {
            var a = getRootCategoryByInternalName(_style);
            var b = getRootCategoryByInternalName(o._style);
            if (a != null && b != null)
            {
                return a.CompareTo(b);
            }
            return 0;
        }
        public int CompareCategory(StyleWrapper o)
        {
            var a = getChildCategoryByInternalName(_style);
            var b = getChildCategoryByInternalName(o._style);
            if (a != null && b != null)
            {
                return a.CompareTo(b);
            }
            return 0;
        }
        public int CompareStyle(StyleWrapper o)
        {
            // Treats a null style on either side as equal to the other.
            return _style != null && o._style != null ? _style.CompareTo(o._style) : 0;
        }
        private static NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories.WebStyleRootCategory getRootCategoryByInternalName(WebArticleStyle style)
        {
            var roots = MainHost.Instance.Project.StyleManager.GetCategories();
            return roots.GetByInternalName(style.RootCategoryInternalName);
        }
        /// <summary>
        /// Looks up the root category first and searches only its children. A missing root returns
        /// null without searching for the child.
        /// </summary>
        private static NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories.WebStyleChildCategory getChildCategoryByInternalName(WebArticleStyle style)
        {
            var root = getRootCategoryByInternalName(style);
            return root?.ChildCategories.GetByInternalName(style.ChildCategoryInternalName);
        }
    }

    public class ArticleStylesForm : DevExpressXtraFormBase
    {
        private readonly MyToolTipController _toolTipController;

        /// <summary>
        /// Runs the delayed first-time hint from the Shown handler.
        /// </summary>
        private readonly OneShotTimerController _timerController = new OneShotTimerController();

        public ArticleStylesForm()
        {
            InitializeComponent();

            // The tooltip controller is created only outside design mode, so in the designer the
            // field stays null.
            if (!DesignModeHelper.IsDesignMode)
            {
                _toolTipController = new MyToolTipController
                    {
                        NormalToolTipMaxWidth = 300
                    };
            }
        }

        /// <summary>
        /// Every open ArticleStylesForm switches to the own tab and refills its grid with no style
        /// to select. Because it touches controls, it must run on the UI thread.
        /// </summary>
        public static void RefreshIfOpen()
        {
            foreach (var form in Application.OpenForms)
            {
                var form2 = form as ArticleStylesForm;
                form2?.NotifyRefreshOwnTab(null);
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips UI updates in the designer and during application exit. Otherwise it passes
            // them on only when UuiController accepts this information.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///     Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Erforderliche Methode für die Designerunterstützung.
        ///     Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            buttonClose = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            tabSelectControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            internalTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            internalControl = new ArticlesStylesInternalUserControl();
            ownTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            groupControl7 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            ownControl = new ArticlesStylesOwnUserControl();
            formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            formBottomPanel1.SuspendLayout();
            ((ISupportInitialize) tabSelectControl).BeginInit();
            ((ISupportInitialize) tabControl).BeginInit();
            tabControl.SuspendLayout();
            internalTabPage.SuspendLayout();
            ((ISupportInitialize) groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ownTabPage.SuspendLayout();
            ((ISupportInitialize) groupControl7).BeginInit();
            groupControl7.SuspendLayout();
            SuspendLayout();
            // 
            // buttonClose
            // 
            buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            buttonClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonClose.Appearance.Options.UseFont = true;
            buttonClose.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (185)))), ((int) (((byte) (185)))), ((int) (((byte) (185)))));
            buttonClose.AppearanceDisabled.Options.UseForeColor = true;

            buttonClose.DialogResult = DialogResult.OK;
            buttonClose.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonClose.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonClose.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonClose.Location = new System.Drawing.Point(620, 9);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(93, 26);
            buttonClose.TabIndex = 0;
            buttonClose.Text = "SCHLIESSEN";
            buttonClose.WantDrawFocusRectangle = true;
            buttonClose.Click += buttonClose_Click;

            formBottomPanel1.Controls.Add(buttonClose);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formBottomPanel1.Location = new System.Drawing.Point(0, 467);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new System.Drawing.Size(734, 44);
            formBottomPanel1.TabIndex = 2;
            // 
            // tabSelectControl
            // 
            tabSelectControl.Dock = DockStyle.Left;
            tabSelectControl.Location = new System.Drawing.Point(0, 1);
            tabSelectControl.Margin = new Padding(3, 3, 3, 9);
            tabSelectControl.Name = "tabSelectControl";
            tabSelectControl.Size = new System.Drawing.Size(150, 466);
            tabSelectControl.TabIndex = 0;
            // 
            // tabControl
            // 
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new System.Drawing.Point(150, 1);
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = internalTabPage;
            tabControl.Size = new System.Drawing.Size(584, 466);
            tabControl.TabIndex = 1;
            tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            internalTabPage,
            ownTabPage});
            // 
            // internalTabPage
            // 
            internalTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            internalTabPage.Appearance.PageClient.Options.UseBackColor = true;
            internalTabPage.Controls.Add(groupControl1);
            internalTabPage.Margin = new Padding(0);
            internalTabPage.Name = "internalTabPage";
            internalTabPage.Size = new System.Drawing.Size(584, 466);
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(internalControl);
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Location = new System.Drawing.Point(0, 0);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(584, 466);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Interne";
            // 
            // internalControl
            // 
            internalControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            internalControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            internalControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (59)))), ((int) (((byte) (67)))));

            internalControl.Appearance.Options.UseBackColor = true;
            internalControl.Appearance.Options.UseFont = true;
            internalControl.Appearance.Options.UseForeColor = true;
            internalControl.AutoScrollPositionX = 0;
            internalControl.AutoScrollPositionY = 0;
            internalControl.Dock = DockStyle.Fill;
            internalControl.Location = new System.Drawing.Point(40, 37);
            internalControl.Name = "internalControl";
            internalControl.Size = new System.Drawing.Size(503, 388);
            internalControl.TabIndex = 0;
            // 
            // ownTabPage
            // 
            ownTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            ownTabPage.Appearance.PageClient.Options.UseBackColor = true;
            ownTabPage.Controls.Add(groupControl7);
            ownTabPage.Margin = new Padding(0);
            ownTabPage.Name = "ownTabPage";
            ownTabPage.Size = new System.Drawing.Size(584, 466);
            // 
            // groupControl7
            // 
            groupControl7.Controls.Add(ownControl);
            groupControl7.Dock = DockStyle.Fill;
            groupControl7.Location = new System.Drawing.Point(0, 0);
            groupControl7.Name = "groupControl7";
            groupControl7.Size = new System.Drawing.Size(584, 466);
            groupControl7.TabIndex = 0;
            groupControl7.Text = "Eigene";
            // 
            // ownControl
            // 
            ownControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            ownControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ownControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (59)))), ((int) (((byte) (67)))));



            ownControl.Appearance.Options.UseBackColor = true;
            ownControl.Appearance.Options.UseFont = true;
            ownControl.Appearance.Options.UseForeColor = true;
            ownControl.AutoScrollPositionX = 0;
            ownControl.AutoScrollPositionY = 0;
            ownControl.Dock = DockStyle.Fill;
            ownControl.Location = new System.Drawing.Point(40, 37);
            ownControl.Name = "ownControl";
            ownControl.Size = new System.Drawing.Size(503, 388);
            ownControl.TabIndex = 0;
            // 
            // formTopHorizontalLine
            // 
            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new System.Drawing.Size(734, 1);
            formTopHorizontalLine.TabIndex = 3;
            // 
            // ArticleStylesForm
            // 
            Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (59)))), ((int) (((byte) (67)))));

            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonClose;
            ClientSize = new System.Drawing.Size(734, 511);
            Controls.Add(tabControl);
            Controls.Add(tabSelectControl);
            Controls.Add(formBottomPanel1);
            Controls.Add(formTopHorizontalLine);
            Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(750, 550);
            Name = "ArticleStylesForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Widgets";

            FormClosing += ArticleStylesForm_FormClosing;
            FormClosed += ArticleStylesForm_FormClosed;
            Load += ArticleStylesForm_Load;
            Shown += ArticleStylesForm_Shown;
            formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize) tabSelectControl).EndInit();
            ((ISupportInitialize) tabControl).EndInit();
            tabControl.ResumeLayout(false);
            internalTabPage.ResumeLayout(false);
            ((ISupportInitialize) groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ownTabPage.ResumeLayout(false);
            ((ISupportInitialize) groupControl7).EndInit();
            groupControl7.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region

        private MySimpleButton buttonClose;
        private FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl tabSelectControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage internalTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage ownTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl7;
        private ArticlesStylesInternalUserControl internalControl;
        private ArticlesStylesOwnUserControl ownControl;
        private FormTopHorizontalLine formTopHorizontalLine;

        /// <summary>
        /// Caches are cleared before the lists are filled so they read fresh data. The list box is
        /// bound before the saved index is applied, so setting the index also switches the tab.
        /// When no value is stored, ToInt32 falls back to the current index.
        /// </summary>
        private void ArticleStylesForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                ClearCaches();
                tabSelectControl.EffectiveListBox.BindToTabControl(tabControl);
                tabSelectControl.EffectiveListBox.SelectedIndex = PersistanceHelper.RestoreValue("ArticleStylesForm.tabSelectControl.SelectedIndex").ToInt32(tabSelectControl.EffectiveListBox.SelectedIndex);

                var restoreInformation = new RestoreInformation
                    {
                        RespectWindowRatio = false,
                        SuggestZoomPercent = 80,
                        ZoomOrientation = ZoomOrientation.Height
                    };
                // Centers the form on its parent only when restoring the saved state did not
                // already position it.
                var result = WinFormsPersistanceHelper.RestoreState(this, restoreInformation);
                if (!result.DidMoveForm)
                {
                    CenterToParent();
                }

                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// A modal dialog returns false and leaves the stored flag untouched. A non-modal one
        /// returns true if the config key forces it or the stored flag is true, and an absent flag
        /// counts as true. It then always stores false. For example, the first non-modal open
        /// returns true and later ones return false, unless the config key forces true.
        /// </summary>
        private bool checkGetSetIsFirstTimeNonModal()
        {
            if (Modal)
            {
                return false;
            }
            var ret = ConfigurationManager.AppSettings["articleStylesForm.isFirstTimeNonModal.force"].ToBoolean() || PersistanceHelper.RestoreValue("articleStylesForm.isFirstTimeNonModal").ToBoolean(true);
            PersistanceHelper.SaveValue("articleStylesForm.isFirstTimeNonModal", false);
            return ret;
        }

        /// <summary>
        /// Invalidates the SQL and memory caches only when they exist, then refills the widget
        /// selection cache. Sync is passed straight to Refill.
        /// </summary>
        public static void ClearCaches(bool sync = false)
        {
            var project = MainHost.Instance.Project;
            project.Context.CachingEnvironment.SqlCacheManager?.InvalidateData();
            project.Context.CachingEnvironment.MemCacheManager?.InvalidateData();
            project.WidgetSelectionCacheManager.Refill(sync: sync);
        }

        private void ArticleStylesForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Repeats the cache clearing done on load, this time after the dialog has closed.
            ClearCaches();
        }

        private void ArticleStylesForm_Shown(object sender, EventArgs e)
        {
            if (checkGetSetIsFirstTimeNonModal())
            {
                // Shows the hint only on the first non-modal opening, after a delay run by the
                // timer controller.
                _timerController.RunDelayed(11, 200, () =>
                    {
                        _toolTipController.NormalToolTipMaxWidth = 300;
                        _toolTipController.AutoPopDelay = 20000;
                        _toolTipController.ShowBeak = true;
                        _toolTipController.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;

                        // buttonClose.Location is relative to its parent, so the parent's
                        // PointToScreen turns it into screen coordinates. The hint then appears 16
                        // pixels right and 8 pixels below the button's top-left corner.
                        var p = buttonClose.Parent.PointToScreen(buttonClose.Location);
                        p.Offset(16, 8);
                        _toolTipController.ShowHint("Sie können dieses Fenster ständig geöffnet lassen und im Hauptfenster weiter arbeiten", DevExpress.Utils.ToolTipLocation.BottomRight, p);
                    });
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// State is saved in FormClosing while the controls still exist. The key here must match
        /// the one Load reads.
        /// </summary>
        private void ArticleStylesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
            PersistanceHelper.SaveValue("ArticleStylesForm.tabSelectControl.SelectedIndex", tabSelectControl.EffectiveListBox.SelectedIndex);
        }
        #endregion

        public void NotifyRefreshInternalTab(WebArticleStyle style)
        {
            // Index 0 shows internalTabPage because the list box is bound to the tab control,
            // whose pages were added in the order internal, own. The grid is then refilled,
            // selecting the given style.
            tabSelectControl.EffectiveListBox.SelectedIndex = 0;
            internalControl.FillGridAndSelect(style);
        }

        public void NotifyRefreshOwnTab(WebArticleStyle style)
        {
            // Index 1 shows ownTabPage, the second page added to the tab control. RefreshIfOpen
            // calls this with a null style.
            tabSelectControl.EffectiveListBox.SelectedIndex = 1;
            ownControl.FillGridAndSelect(style);
        }
    }
}
