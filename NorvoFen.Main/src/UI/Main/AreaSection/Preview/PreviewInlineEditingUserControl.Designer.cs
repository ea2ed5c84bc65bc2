using System.Windows.Forms;
using DevExpress.XtraBars;
using mshtml;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;

namespace NorvoFen.Main.UI.Main.AreaSection.Preview
{
	partial class PreviewInlineEditingUserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewInlineEditingUserControl));
            this.webBrowser = new NorvoFen.RuntimeGui.ExtendedWebBrowser.ExtendedWebBrowserControl();
            this.progressTriggerTimer = new System.Windows.Forms.Timer(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonNoItemNewArticle = new DevExpress.XtraBars.BarButtonItem();
            this.subitemNoItemExtended = new DevExpress.XtraBars.BarSubItem();
            this.buttonNoItemReadBackExternalArticle = new DevExpress.XtraBars.BarButtonItem();
            this.buttonNoItemPaste = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleProperties = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleNewArticle = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleCut = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleCopy = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticlePaste = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleDelete = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleSetActiveInactive = new DevExpress.XtraBars.BarButtonItem();
            this.subItemArticleExtended = new DevExpress.XtraBars.BarSubItem();
            this.buttonArticleCopyUrl = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleEditExternally = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleReadBackExternal = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseProperties = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseCut = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseCopy = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabasePaste = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseDelete = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseSetActiveInactive = new DevExpress.XtraBars.BarButtonItem();
            this.subitemDatabaseExtended = new DevExpress.XtraBars.BarSubItem();
            this.buttonDatabaseMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseCopyUrl = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseReadBackExternally = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseNewArticle = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.buttonProperties = new DevExpress.XtraBars.BarButtonItem();
            this.buttonViewSource = new DevExpress.XtraBars.BarButtonItem();
            this.articlePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.noItemPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pagePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlePopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noItemPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagePopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            resources.ApplyResources(this.webBrowser, "webBrowser");
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            // 
            // progressTriggerTimer
            // 
            this.progressTriggerTimer.Interval = 800;
            this.progressTriggerTimer.Tick += new System.EventHandler(this.progressTriggerTimer_Tick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonNoItemNewArticle,
            this.subitemNoItemExtended,
            this.buttonNoItemReadBackExternalArticle,
            this.buttonNoItemPaste,
            this.buttonArticleProperties,
            this.buttonArticleNewArticle,
            this.buttonArticleCut,
            this.buttonArticleCopy,
            this.buttonArticlePaste,
            this.buttonArticleDelete,
            this.buttonArticleSetActiveInactive,
            this.subItemArticleExtended,
            this.buttonArticleMoveUp,
            this.buttonArticleMoveDown,
            this.buttonArticleCopyUrl,
            this.buttonArticleEditExternally,
            this.buttonArticleReadBackExternal,
            this.buttonDatabaseProperties,
            this.buttonDatabaseCut,
            this.buttonDatabaseCopy,
            this.buttonDatabasePaste,
            this.buttonDatabaseDelete,
            this.buttonDatabaseSetActiveInactive,
            this.subitemDatabaseExtended,
            this.buttonDatabaseMoveUp,
            this.buttonDatabaseMoveDown,
            this.buttonDatabaseCopyUrl,
            this.buttonDatabaseReadBackExternally,
            this.buttonDatabaseNewArticle,
            this.barButtonItem1,
            this.buttonRefresh,
            this.buttonProperties,
            this.buttonViewSource});
            this.barManager.MaxItemId = 35;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // buttonNoItemNewArticle
            // 
            resources.ApplyResources(this.buttonNoItemNewArticle, "buttonNoItemNewArticle");
            this.buttonNoItemNewArticle.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonNoItemNewArticle.Glyph")));
            this.buttonNoItemNewArticle.Id = 0;
            this.buttonNoItemNewArticle.Name = "buttonNoItemNewArticle";
            this.buttonNoItemNewArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertNewArticleToolStripMenuItem_Click);
            // 
            // subitemNoItemExtended
            // 
            resources.ApplyResources(this.subitemNoItemExtended, "subitemNoItemExtended");
            this.subitemNoItemExtended.Id = 2;
            this.subitemNoItemExtended.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoItemReadBackExternalArticle)});
            this.subitemNoItemExtended.Name = "subitemNoItemExtended";
            // 
            // buttonNoItemReadBackExternalArticle
            // 
            resources.ApplyResources(this.buttonNoItemReadBackExternalArticle, "buttonNoItemReadBackExternalArticle");
            this.buttonNoItemReadBackExternalArticle.Id = 3;
            this.buttonNoItemReadBackExternalArticle.Name = "buttonNoItemReadBackExternalArticle";
            this.buttonNoItemReadBackExternalArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.readBackExternallyEditedArticleToolStripMenuItem_Click);
            // 
            // buttonNoItemPaste
            // 
            resources.ApplyResources(this.buttonNoItemPaste, "buttonNoItemPaste");
            this.buttonNoItemPaste.Id = 4;
            this.buttonNoItemPaste.Name = "buttonNoItemPaste";
            this.buttonNoItemPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // buttonArticleProperties
            // 
            resources.ApplyResources(this.buttonArticleProperties, "buttonArticleProperties");
            this.buttonArticleProperties.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleProperties.Glyph")));
            this.buttonArticleProperties.Id = 5;
            this.buttonArticleProperties.Name = "buttonArticleProperties";
            this.buttonArticleProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleProperties_ItemClick);
            // 
            // buttonArticleNewArticle
            // 
            resources.ApplyResources(this.buttonArticleNewArticle, "buttonArticleNewArticle");
            this.buttonArticleNewArticle.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleNewArticle.Glyph")));
            this.buttonArticleNewArticle.Id = 6;
            this.buttonArticleNewArticle.Name = "buttonArticleNewArticle";
            this.buttonArticleNewArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleNewArticle_ItemClick);
            // 
            // buttonArticleCut
            // 
            resources.ApplyResources(this.buttonArticleCut, "buttonArticleCut");
            this.buttonArticleCut.Id = 7;
            this.buttonArticleCut.Name = "buttonArticleCut";
            this.buttonArticleCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleCut_ItemClick);
            // 
            // buttonArticleCopy
            // 
            resources.ApplyResources(this.buttonArticleCopy, "buttonArticleCopy");
            this.buttonArticleCopy.Id = 8;
            this.buttonArticleCopy.Name = "buttonArticleCopy";
            this.buttonArticleCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleCopy_ItemClick);
            // 
            // buttonArticlePaste
            // 
            resources.ApplyResources(this.buttonArticlePaste, "buttonArticlePaste");
            this.buttonArticlePaste.Id = 9;
            this.buttonArticlePaste.Name = "buttonArticlePaste";
            this.buttonArticlePaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticlePaste_ItemClick);
            // 
            // buttonArticleDelete
            // 
            resources.ApplyResources(this.buttonArticleDelete, "buttonArticleDelete");
            this.buttonArticleDelete.Id = 10;
            this.buttonArticleDelete.Name = "buttonArticleDelete";
            this.buttonArticleDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleDelete_ItemClick);
            // 
            // buttonArticleSetActiveInactive
            // 
            resources.ApplyResources(this.buttonArticleSetActiveInactive, "buttonArticleSetActiveInactive");
            this.buttonArticleSetActiveInactive.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleSetActiveInactive.Glyph")));
            this.buttonArticleSetActiveInactive.Id = 11;
            this.buttonArticleSetActiveInactive.Name = "buttonArticleSetActiveInactive";
            this.buttonArticleSetActiveInactive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleSetActiveInactive_ItemClick);
            // 
            // subItemArticleExtended
            // 
            resources.ApplyResources(this.subItemArticleExtended, "subItemArticleExtended");
            this.subItemArticleExtended.Id = 12;
            this.subItemArticleExtended.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleCopyUrl),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleEditExternally, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleReadBackExternal)});
            this.subItemArticleExtended.Name = "subItemArticleExtended";
            // 
            // buttonArticleCopyUrl
            // 
            resources.ApplyResources(this.buttonArticleCopyUrl, "buttonArticleCopyUrl");
            this.buttonArticleCopyUrl.Id = 15;
            this.buttonArticleCopyUrl.Name = "buttonArticleCopyUrl";
            this.buttonArticleCopyUrl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleCopyUrl_ItemClick);
            // 
            // buttonArticleEditExternally
            // 
            resources.ApplyResources(this.buttonArticleEditExternally, "buttonArticleEditExternally");
            this.buttonArticleEditExternally.Id = 16;
            this.buttonArticleEditExternally.Name = "buttonArticleEditExternally";
            this.buttonArticleEditExternally.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleEditExternally_ItemClick);
            // 
            // buttonArticleReadBackExternal
            // 
            resources.ApplyResources(this.buttonArticleReadBackExternal, "buttonArticleReadBackExternal");
            this.buttonArticleReadBackExternal.Id = 17;
            this.buttonArticleReadBackExternal.Name = "buttonArticleReadBackExternal";
            this.buttonArticleReadBackExternal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleReadBackExternal_ItemClick);
            // 
            // buttonArticleMoveUp
            // 
            resources.ApplyResources(this.buttonArticleMoveUp, "buttonArticleMoveUp");
            this.buttonArticleMoveUp.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleMoveUp.Glyph")));
            this.buttonArticleMoveUp.Id = 13;
            this.buttonArticleMoveUp.Name = "buttonArticleMoveUp";
            this.buttonArticleMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleMoveUp_ItemClick);
            // 
            // buttonArticleMoveDown
            // 
            resources.ApplyResources(this.buttonArticleMoveDown, "buttonArticleMoveDown");
            this.buttonArticleMoveDown.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleMoveDown.Glyph")));
            this.buttonArticleMoveDown.Id = 14;
            this.buttonArticleMoveDown.Name = "buttonArticleMoveDown";
            this.buttonArticleMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleMoveDown_ItemClick);
            // 
            // buttonDatabaseProperties
            // 
            resources.ApplyResources(this.buttonDatabaseProperties, "buttonDatabaseProperties");
            this.buttonDatabaseProperties.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseProperties.Glyph")));
            this.buttonDatabaseProperties.Id = 18;
            this.buttonDatabaseProperties.Name = "buttonDatabaseProperties";
            // 
            // buttonDatabaseCut
            // 
            resources.ApplyResources(this.buttonDatabaseCut, "buttonDatabaseCut");
            this.buttonDatabaseCut.Id = 19;
            this.buttonDatabaseCut.Name = "buttonDatabaseCut";
            // 
            // buttonDatabaseCopy
            // 
            resources.ApplyResources(this.buttonDatabaseCopy, "buttonDatabaseCopy");
            this.buttonDatabaseCopy.Id = 20;
            this.buttonDatabaseCopy.Name = "buttonDatabaseCopy";
            // 
            // buttonDatabasePaste
            // 
            resources.ApplyResources(this.buttonDatabasePaste, "buttonDatabasePaste");
            this.buttonDatabasePaste.Id = 21;
            this.buttonDatabasePaste.Name = "buttonDatabasePaste";
            // 
            // buttonDatabaseDelete
            // 
            resources.ApplyResources(this.buttonDatabaseDelete, "buttonDatabaseDelete");
            this.buttonDatabaseDelete.Id = 22;
            this.buttonDatabaseDelete.Name = "buttonDatabaseDelete";
            // 
            // buttonDatabaseSetActiveInactive
            // 
            resources.ApplyResources(this.buttonDatabaseSetActiveInactive, "buttonDatabaseSetActiveInactive");
            this.buttonDatabaseSetActiveInactive.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseSetActiveInactive.Glyph")));
            this.buttonDatabaseSetActiveInactive.Id = 23;
            this.buttonDatabaseSetActiveInactive.Name = "buttonDatabaseSetActiveInactive";
            // 
            // subitemDatabaseExtended
            // 
            resources.ApplyResources(this.subitemDatabaseExtended, "subitemDatabaseExtended");
            this.subitemDatabaseExtended.Id = 25;
            this.subitemDatabaseExtended.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseMoveUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseCopyUrl, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseReadBackExternally, true)});
            this.subitemDatabaseExtended.Name = "subitemDatabaseExtended";
            // 
            // buttonDatabaseMoveUp
            // 
            resources.ApplyResources(this.buttonDatabaseMoveUp, "buttonDatabaseMoveUp");
            this.buttonDatabaseMoveUp.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseMoveUp.Glyph")));
            this.buttonDatabaseMoveUp.Id = 26;
            this.buttonDatabaseMoveUp.Name = "buttonDatabaseMoveUp";
            // 
            // buttonDatabaseMoveDown
            // 
            resources.ApplyResources(this.buttonDatabaseMoveDown, "buttonDatabaseMoveDown");
            this.buttonDatabaseMoveDown.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseMoveDown.Glyph")));
            this.buttonDatabaseMoveDown.Id = 27;
            this.buttonDatabaseMoveDown.Name = "buttonDatabaseMoveDown";
            // 
            // buttonDatabaseCopyUrl
            // 
            resources.ApplyResources(this.buttonDatabaseCopyUrl, "buttonDatabaseCopyUrl");
            this.buttonDatabaseCopyUrl.Id = 28;
            this.buttonDatabaseCopyUrl.Name = "buttonDatabaseCopyUrl";
            // 
            // buttonDatabaseReadBackExternally
            // 
            resources.ApplyResources(this.buttonDatabaseReadBackExternally, "buttonDatabaseReadBackExternally");
            this.buttonDatabaseReadBackExternally.Id = 29;
            this.buttonDatabaseReadBackExternally.Name = "buttonDatabaseReadBackExternally";
            // 
            // buttonDatabaseNewArticle
            // 
            resources.ApplyResources(this.buttonDatabaseNewArticle, "buttonDatabaseNewArticle");
            this.buttonDatabaseNewArticle.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseNewArticle.Glyph")));
            this.buttonDatabaseNewArticle.Id = 30;
            this.buttonDatabaseNewArticle.Name = "buttonDatabaseNewArticle";
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 31;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.Glyph")));
            this.buttonRefresh.Id = 32;
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRefresh_ItemClick);
            // 
            // buttonProperties
            // 
            resources.ApplyResources(this.buttonProperties, "buttonProperties");
            this.buttonProperties.Id = 33;
            this.buttonProperties.Name = "buttonProperties";
            this.buttonProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonProperties_ItemClick);
            // 
            // buttonViewSource
            // 
            resources.ApplyResources(this.buttonViewSource, "buttonViewSource");
            this.buttonViewSource.Id = 34;
            this.buttonViewSource.Name = "buttonViewSource";
            this.buttonViewSource.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonViewSource_ItemClick);
            // 
            // articlePopupMenu
            // 
            this.articlePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleNewArticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticlePaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleMoveUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleSetActiveInactive, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.subItemArticleExtended, true)});
            this.articlePopupMenu.Manager = this.barManager;
            this.articlePopupMenu.Name = "articlePopupMenu";
            this.articlePopupMenu.CloseUp += new System.EventHandler(this.articlePopupMenu_CloseUp);
            this.articlePopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.articlePopupMenu_BeforePopup);
            // 
            // noItemPopupMenu
            // 
            this.noItemPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoItemNewArticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoItemPaste, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.subitemNoItemExtended, true)});
            this.noItemPopupMenu.Manager = this.barManager;
            this.noItemPopupMenu.Name = "noItemPopupMenu";
            // 
            // pagePopupMenu
            // 
            this.pagePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonViewSource, true)});
            this.pagePopupMenu.Manager = this.barManager;
            this.pagePopupMenu.Name = "pagePopupMenu";
            // 
            // PreviewInlineEditingUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PreviewInlineEditingUserControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PreviewInlineEditingUserControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("PreviewInlineEditingUserControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PreviewInlineEditingUserControl";
            this.Load += new System.EventHandler(this.previewInlineEditingUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlePopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noItemPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagePopupMenu)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private NorvoFen.RuntimeGui.ExtendedWebBrowser.ExtendedWebBrowserControl webBrowser;
        private System.Windows.Forms.Timer progressTriggerTimer;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonNoItemNewArticle;
        private DevExpress.XtraBars.BarSubItem subitemNoItemExtended;
        private DevExpress.XtraBars.BarButtonItem buttonNoItemReadBackExternalArticle;
        private DevExpress.XtraBars.BarButtonItem buttonNoItemPaste;
        private DevExpress.XtraBars.BarButtonItem buttonArticleProperties;
        private DevExpress.XtraBars.BarButtonItem buttonArticleNewArticle;
        private DevExpress.XtraBars.BarButtonItem buttonArticleCut;
        private DevExpress.XtraBars.BarButtonItem buttonArticleCopy;
        private DevExpress.XtraBars.BarButtonItem buttonArticlePaste;
        private DevExpress.XtraBars.BarButtonItem buttonArticleDelete;
        private DevExpress.XtraBars.BarButtonItem buttonArticleSetActiveInactive;
        private DevExpress.XtraBars.BarSubItem subItemArticleExtended;
        private DevExpress.XtraBars.BarButtonItem buttonArticleMoveUp;
        private DevExpress.XtraBars.BarButtonItem buttonArticleMoveDown;
        private DevExpress.XtraBars.BarButtonItem buttonArticleCopyUrl;
        private DevExpress.XtraBars.BarButtonItem buttonArticleEditExternally;
        private DevExpress.XtraBars.BarButtonItem buttonArticleReadBackExternal;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseProperties;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseCut;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseCopy;
        private DevExpress.XtraBars.BarButtonItem buttonDatabasePaste;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseDelete;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseSetActiveInactive;
        private DevExpress.XtraBars.BarSubItem subitemDatabaseExtended;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseMoveUp;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseMoveDown;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseCopyUrl;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseReadBackExternally;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseNewArticle;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.PopupMenu articlePopupMenu;
        private DevExpress.XtraBars.PopupMenu noItemPopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonRefresh;
        private DevExpress.XtraBars.BarButtonItem buttonProperties;
        private DevExpress.XtraBars.BarButtonItem buttonViewSource;
        private DevExpress.XtraBars.PopupMenu pagePopupMenu;
	}
}
