/*
 * Shows the page items (articles and databases) of one named area of a web page as a single-column
 * list, and carries out insert, edit, cut, copy, paste, delete, reorder and activate/deactivate on
 * them. Refill loads the items from the parent page and remembers the area and page; every later
 * operation uses that state, so Refill(areaInfo, parentPage) must run first. Each list row keeps
 * its WebPageItem in Tag, and all lookups, sorting and commands read the item from there. Menu
 * clicks and routed application commands end up in the same private handlers, which store changes
 * through the page items and then re-number and re-sort the rows. DoUpdateUI and
 * CheckCommandEnabled decide which context-menu entries and routed commands are available.
 */
namespace NorvoFen.Main.UI.Main.AreaSection.Combined
{
	#region using...

	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Globalization;
	using System;
	using System.Windows.Forms;
	using Zeta.EnterpriseLibrary.Windows.Common;
	using Zeta.EnterpriseLibrary.Windows.Sorting;
	using NorvoFen.Main.Code;
	using NorvoFen.Main.Code.AppHost;
	using NorvoFen.Main.Code.CommandRouting;
	using NorvoFen.Main.Code.CommandRouting.Core;
	using NorvoFen.Main.UI.PageItems.Articles;
	using NorvoFen.Main.UI.PageItems.Databases;
	using NorvoFen.Main.UI.PageItems.Selection;
	using NorvoFen.Main.UI.Tools;
	using NorvoFen.RuntimeBase;
	using NorvoFen.RuntimeBase.Collections;
	using NorvoFen.RuntimeBase.Model;
	using NorvoFen.RuntimeBase.QuickGui.Skinning;
	using NorvoFen.RuntimeBusinessLogic.BatchProcessing;
	using NorvoFen.RuntimeBusinessLogic.Ng.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.StylesCaching;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
	using NorvoFen.RuntimeGui.Code;
	using Zeta.EnterpriseLibrary.Windows.Controls;
	using NorvoFen.Main.UI.Main.MainWindow;
	using NorvoFen.Main.UI.PageItems.Forms;
	using NorvoFen.RuntimeBase.AppHost;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
	using DevExpress.XtraBars;
	using Zeta.EnterpriseLibrary.Windows.Main;
	using NorvoFen.LicensingV11;
	using NorvoFen.Main.Properties;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using SolsaRel.General.UIUpdating;

	#endregion

	public class AreaPageItemListUserControl : FocusHandlingUserControlBase, IUICommandRoutingTarget
	{
		#region fields

		/// <summary>
		/// Owns the designer-created components (bar manager and popup menus), so Dispose can
		/// release them together.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// The actual list; it also holds the AreaInfo that this control exposes, so both always
		/// agree on the current area.
		/// </summary>
		private CoreAreaPageItemListControl listViewControl;

		private ColumnHeader columnHeader1;

		/// <summary>
		/// Framing group whose caption is set through SetHeaderText.
		/// </summary>
		private SolsaRel.Skinning.CustomGroup.MyGroupControl groupControl;
		/// <summary>
		/// Manages the three popup menus and all their button items; the item ids it hands out are
		/// assigned in InitializeComponent.
		/// </summary>
		private BarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private PopupMenu noItemPopupMenu;
		private PopupMenu articlePopupMenu;
		private PopupMenu databasePopupMenu;
		private BarButtonItem buttonNoItemNewArticle;
		private BarSubItem subitemNoItemExtended;
		private BarButtonItem buttonNoItemReadBackExternalArticle;
		private BarButtonItem buttonNoItemPaste;
		private BarButtonItem buttonArticleProperties;
		private BarButtonItem buttonArticleNewArticle;
		private BarButtonItem buttonArticleCut;
		private BarButtonItem buttonArticleCopy;
		private BarButtonItem buttonArticlePaste;
		private BarButtonItem buttonArticleDelete;
		private BarButtonItem buttonArticleSetActiveInactive;
		private BarSubItem subItemArticleExtended;
		private BarButtonItem buttonArticleMoveUp;
		private BarButtonItem buttonArticleMoveDown;
		private BarButtonItem buttonArticleCopyUrl;
		private BarButtonItem buttonArticleEditExternally;
		private BarButtonItem buttonArticleReadBackExternal;
		private BarButtonItem buttonDatabaseProperties;
		private BarButtonItem buttonDatabaseCut;
		private BarButtonItem buttonDatabaseCopy;
		private BarButtonItem buttonDatabasePaste;
		private BarButtonItem buttonDatabaseDelete;
		private BarButtonItem buttonDatabaseSetActiveInactive;
		private BarSubItem subitemDatabaseExtended;
		private BarButtonItem buttonDatabaseMoveUp;
		private BarButtonItem buttonDatabaseMoveDown;
		private BarButtonItem buttonDatabaseCopyUrl;
		private BarButtonItem buttonDatabaseReadBackExternally;
		private BarButtonItem buttonDatabaseNewArticle;
		/// <summary>
		/// Backing delegate for the AfterSelect event, combined and removed by hand in the event
		/// accessors.
		/// </summary>
		private EventHandler _afterSelect;
		/// <summary>
		/// Page whose items are listed; set only by Refill(areaInfo, parentPage) and used as owner
		/// for every new, pasted or moved item.
		/// </summary>
		private WebPage _parentPage;
		/// <summary>
		/// Stays null in design mode, because the constructor creates it only at run time.
		/// </summary>
		private readonly HeaderFocusHelper _headerFocusHelper;
		/// <summary>
		/// The menu shown on right-click; configureContextMenuStrips points it at the no-item,
		/// article or database menu according to the current selection.
		/// </summary>
		private PopupMenu _popupMenu;

		#endregion

		#region Dispose

		/// <summary><para>Releases the unmanaged resources used by the System.Windows.Forms.UserControl and its child controls and optionally releases the managed resources.</para></summary>
		/// <param name="disposing"><para>true to release both managed and unmanaged resources; false to release only unmanaged resources.</para></param>
		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here; child controls are left to the base
			// class.
			if (disposing && this.components != null) { this.components.Dispose(); }
			base.Dispose(disposing);
		}

		#endregion

		#region InitializeComponent

		/// <summary><para>Required method for Designer support - do not modify the contents of this method with the code editor.</para></summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506")]
		private void InitializeComponent()
		{
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaPageItemListUserControl));
			this.listViewControl = new NorvoFen.Main.UI.Main.AreaSection.Combined.CoreAreaPageItemListControl();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.groupControl = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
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
			this.buttonArticleMoveUp = new DevExpress.XtraBars.BarButtonItem();
			this.buttonArticleMoveDown = new DevExpress.XtraBars.BarButtonItem();
			this.buttonArticleCopyUrl = new DevExpress.XtraBars.BarButtonItem();
			this.buttonArticleEditExternally = new DevExpress.XtraBars.BarButtonItem();
			this.buttonArticleReadBackExternal = new DevExpress.XtraBars.BarButtonItem();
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
			this.noItemPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.articlePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.databasePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
			this.groupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.noItemPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.articlePopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.databasePopupMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// listViewControl
			// 
			resources.ApplyResources(this.listViewControl, "listViewControl");
			this.listViewControl.AllowDrop = true;
			this.listViewControl.AllowReorder = true;
			this.listViewControl.AreaInfo = null;
			this.listViewControl.AutoCheckSelected = true;
			this.listViewControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
						this.columnHeader1});
			this.listViewControl.ColumnTypes = null;
			this.listViewControl.FullRowSelect = true;
			this.listViewControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewControl.HideSelection = false;
			this.listViewControl.IsRssEnabled = false;
			this.listViewControl.LineColor = System.Drawing.Color.GreenYellow;
			this.listViewControl.Name = "listViewControl";
			this.listViewControl.OwnerDraw = true;
			this.listViewControl.UseCompatibleStateImageBehavior = false;
			this.listViewControl.UseTriStateCheckBoxes = false;
			this.listViewControl.View = System.Windows.Forms.View.Details;
			this.listViewControl.SingleClickEdit += new System.EventHandler<SingleClickEditEventArgs>(this.listViewControl_SingleClickEdit);
			this.listViewControl.SelectedIndexChanged += new System.EventHandler(this.listViewControl_SelectedIndexChanged);
			this.listViewControl.SizeChanged += new System.EventHandler(this.listViewControl_SizeChanged);
			this.listViewControl.DoubleClick += new System.EventHandler(this.listViewControl_DoubleClick);
			this.listViewControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewControl_KeyDown);
			this.listViewControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewControl_MouseUp);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// groupControl
			// 
			resources.ApplyResources(this.groupControl, "groupControl");
			this.groupControl.Controls.Add(this.listViewControl);
			this.groupControl.Name = "groupControl";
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
						this.buttonDatabaseNewArticle});
			this.barManager.MaxItemId = 31;
			// 
			// barDockControlTop
			// 
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlTop.Appearance.Image");
			this.barDockControlTop.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlTop.Appearance.GradientMode");
			// 
			// barDockControlBottom
			// 
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlBottom.Appearance.Image");
			this.barDockControlBottom.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlBottom.Appearance.GradientMode");
			// 
			// barDockControlLeft
			// 
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlLeft.Appearance.Image");
			this.barDockControlLeft.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlLeft.Appearance.GradientMode");
			// 
			// barDockControlRight
			// 
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlRight.Appearance.Image");
			this.barDockControlRight.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlRight.Appearance.GradientMode");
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
			this.buttonArticleProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.propertiesToolStripMenuItem_Click);
			// 
			// buttonArticleNewArticle
			// 
			resources.ApplyResources(this.buttonArticleNewArticle, "buttonArticleNewArticle");
			this.buttonArticleNewArticle.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleNewArticle.Glyph")));
			this.buttonArticleNewArticle.Id = 6;
			this.buttonArticleNewArticle.Name = "buttonArticleNewArticle";
			this.buttonArticleNewArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertNewArticleToolStripMenuItem_Click);
			// 
			// buttonArticleCut
			// 
			resources.ApplyResources(this.buttonArticleCut, "buttonArticleCut");
			this.buttonArticleCut.Id = 7;
			this.buttonArticleCut.Name = "buttonArticleCut";
			this.buttonArticleCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cutArticleToolStripMenuItem_Click);
			// 
			// buttonArticleCopy
			// 
			resources.ApplyResources(this.buttonArticleCopy, "buttonArticleCopy");
			this.buttonArticleCopy.Id = 8;
			this.buttonArticleCopy.Name = "buttonArticleCopy";
			this.buttonArticleCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyArticleToolStripMenuItem_Click);
			// 
			// buttonArticlePaste
			// 
			resources.ApplyResources(this.buttonArticlePaste, "buttonArticlePaste");
			this.buttonArticlePaste.Id = 9;
			this.buttonArticlePaste.Name = "buttonArticlePaste";
			this.buttonArticlePaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// buttonArticleDelete
			// 
			resources.ApplyResources(this.buttonArticleDelete, "buttonArticleDelete");
			this.buttonArticleDelete.Id = 10;
			this.buttonArticleDelete.Name = "buttonArticleDelete";
			this.buttonArticleDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// buttonArticleSetActiveInactive
			// 
			resources.ApplyResources(this.buttonArticleSetActiveInactive, "buttonArticleSetActiveInactive");
			this.buttonArticleSetActiveInactive.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleSetActiveInactive.Glyph")));
			this.buttonArticleSetActiveInactive.Id = 11;
			this.buttonArticleSetActiveInactive.Name = "buttonArticleSetActiveInactive";
			this.buttonArticleSetActiveInactive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.setActiveInactiveToolStripMenuItem_Click);
			// 
			// subItemArticleExtended
			// 
			resources.ApplyResources(this.subItemArticleExtended, "subItemArticleExtended");
			this.subItemArticleExtended.Id = 12;
			this.subItemArticleExtended.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleMoveUp),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleMoveDown),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleCopyUrl, true),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleEditExternally, true),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleReadBackExternal)});
			this.subItemArticleExtended.Name = "subItemArticleExtended";
			// 
			// buttonArticleMoveUp
			// 
			resources.ApplyResources(this.buttonArticleMoveUp, "buttonArticleMoveUp");
			this.buttonArticleMoveUp.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleMoveUp.Glyph")));
			this.buttonArticleMoveUp.Id = 13;
			this.buttonArticleMoveUp.Name = "buttonArticleMoveUp";
			this.buttonArticleMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveUpToolStripMenuItem_Click);
			// 
			// buttonArticleMoveDown
			// 
			resources.ApplyResources(this.buttonArticleMoveDown, "buttonArticleMoveDown");
			this.buttonArticleMoveDown.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleMoveDown.Glyph")));
			this.buttonArticleMoveDown.Id = 14;
			this.buttonArticleMoveDown.Name = "buttonArticleMoveDown";
			this.buttonArticleMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveDownToolStripMenuItem_Click);
			// 
			// buttonArticleCopyUrl
			// 
			resources.ApplyResources(this.buttonArticleCopyUrl, "buttonArticleCopyUrl");
			this.buttonArticleCopyUrl.Id = 15;
			this.buttonArticleCopyUrl.Name = "buttonArticleCopyUrl";
			this.buttonArticleCopyUrl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyUrlToolStripMenuItem2_Click);
			// 
			// buttonArticleEditExternally
			// 
			resources.ApplyResources(this.buttonArticleEditExternally, "buttonArticleEditExternally");
			this.buttonArticleEditExternally.Id = 16;
			this.buttonArticleEditExternally.Name = "buttonArticleEditExternally";
			this.buttonArticleEditExternally.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editArticleExternalToolStripMenuItem_Click);
			// 
			// buttonArticleReadBackExternal
			// 
			resources.ApplyResources(this.buttonArticleReadBackExternal, "buttonArticleReadBackExternal");
			this.buttonArticleReadBackExternal.Id = 17;
			this.buttonArticleReadBackExternal.Name = "buttonArticleReadBackExternal";
			this.buttonArticleReadBackExternal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.readBackExternallyEditedArticleToolStripMenuItem_Click);
			// 
			// buttonDatabaseProperties
			// 
			resources.ApplyResources(this.buttonDatabaseProperties, "buttonDatabaseProperties");
			this.buttonDatabaseProperties.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseProperties.Glyph")));
			this.buttonDatabaseProperties.Id = 18;
			this.buttonDatabaseProperties.Name = "buttonDatabaseProperties";
			this.buttonDatabaseProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.propertiesToolStripMenuItem_Click);
			// 
			// buttonDatabaseCut
			// 
			resources.ApplyResources(this.buttonDatabaseCut, "buttonDatabaseCut");
			this.buttonDatabaseCut.Id = 19;
			this.buttonDatabaseCut.Name = "buttonDatabaseCut";
			this.buttonDatabaseCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cutArticleToolStripMenuItem_Click);
			// 
			// buttonDatabaseCopy
			// 
			resources.ApplyResources(this.buttonDatabaseCopy, "buttonDatabaseCopy");
			this.buttonDatabaseCopy.Id = 20;
			this.buttonDatabaseCopy.Name = "buttonDatabaseCopy";
			this.buttonDatabaseCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyArticleToolStripMenuItem_Click);
			// 
			// buttonDatabasePaste
			// 
			resources.ApplyResources(this.buttonDatabasePaste, "buttonDatabasePaste");
			this.buttonDatabasePaste.Id = 21;
			this.buttonDatabasePaste.Name = "buttonDatabasePaste";
			this.buttonDatabasePaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// buttonDatabaseDelete
			// 
			resources.ApplyResources(this.buttonDatabaseDelete, "buttonDatabaseDelete");
			this.buttonDatabaseDelete.Id = 22;
			this.buttonDatabaseDelete.Name = "buttonDatabaseDelete";
			this.buttonDatabaseDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// buttonDatabaseSetActiveInactive
			// 
			resources.ApplyResources(this.buttonDatabaseSetActiveInactive, "buttonDatabaseSetActiveInactive");
			this.buttonDatabaseSetActiveInactive.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseSetActiveInactive.Glyph")));
			this.buttonDatabaseSetActiveInactive.Id = 23;
			this.buttonDatabaseSetActiveInactive.Name = "buttonDatabaseSetActiveInactive";
			this.buttonDatabaseSetActiveInactive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.setActiveInactiveToolStripMenuItem_Click);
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
			this.buttonDatabaseMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveUpToolStripMenuItem_Click);
			// 
			// buttonDatabaseMoveDown
			// 
			resources.ApplyResources(this.buttonDatabaseMoveDown, "buttonDatabaseMoveDown");
			this.buttonDatabaseMoveDown.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseMoveDown.Glyph")));
			this.buttonDatabaseMoveDown.Id = 27;
			this.buttonDatabaseMoveDown.Name = "buttonDatabaseMoveDown";
			this.buttonDatabaseMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveDownToolStripMenuItem_Click);
			// 
			// buttonDatabaseCopyUrl
			// 
			resources.ApplyResources(this.buttonDatabaseCopyUrl, "buttonDatabaseCopyUrl");
			this.buttonDatabaseCopyUrl.Id = 28;
			this.buttonDatabaseCopyUrl.Name = "buttonDatabaseCopyUrl";
			this.buttonDatabaseCopyUrl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyUrlToolStripMenuItem2_Click);
			// 
			// buttonDatabaseReadBackExternally
			// 
			resources.ApplyResources(this.buttonDatabaseReadBackExternally, "buttonDatabaseReadBackExternally");
			this.buttonDatabaseReadBackExternally.Id = 29;
			this.buttonDatabaseReadBackExternally.Name = "buttonDatabaseReadBackExternally";
			this.buttonDatabaseReadBackExternally.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.readBackExternallyEditedArticleToolStripMenuItem_Click);
			// 
			// buttonDatabaseNewArticle
			// 
			resources.ApplyResources(this.buttonDatabaseNewArticle, "buttonDatabaseNewArticle");
			this.buttonDatabaseNewArticle.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseNewArticle.Glyph")));
			this.buttonDatabaseNewArticle.Id = 30;
			this.buttonDatabaseNewArticle.Name = "buttonDatabaseNewArticle";
			this.buttonDatabaseNewArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertNewArticleToolStripMenuItem_Click);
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
			// articlePopupMenu
			// 
			this.articlePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleProperties),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleNewArticle),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleCut, true),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleCopy),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticlePaste),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleDelete),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleSetActiveInactive, true),
						new DevExpress.XtraBars.LinkPersistInfo(this.subItemArticleExtended, true)});
			this.articlePopupMenu.Manager = this.barManager;
			this.articlePopupMenu.Name = "articlePopupMenu";
			// 
			// databasePopupMenu
			// 
			this.databasePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseProperties),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseNewArticle),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseCut, true),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseCopy),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabasePaste),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseDelete),
						new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseSetActiveInactive, true),
						new DevExpress.XtraBars.LinkPersistInfo(this.subitemDatabaseExtended, true)});
			this.databasePopupMenu.Manager = this.barManager;
			this.databasePopupMenu.Name = "databasePopupMenu";
			// 
			// this
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AreaPageItemListUserControl.Appearance.Font")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AreaPageItemListUserControl.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AreaPageItemListUserControl.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.groupControl);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "AreaPageItemListUserControl";
			this.Load += new System.EventHandler(this.PageItemListUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
			this.groupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.noItemPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.articlePopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.databasePopupMenu)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region ctors and overrides

		/// <summary>
		/// Builds the designer layout, then at run time registers with the command routing engine
		/// so that CheckCommandEnabled and ExecuteCommand receive routed commands.
		/// </summary>
		public AreaPageItemListUserControl()
		{
			this.InitializeComponent();

			// In the designer there is no running host, so registration and the focus helper are
			// skipped.
			if (this.DesignMode == false)
			{
				UICommandRoutingEngine.Current.AddTarget(this);

				this._headerFocusHelper = new HeaderFocusHelper(this.groupControl, this);
			}
		}

		public override string ToString()
		{
			// Adds the area name, or "(null)" before the first fill, to the base text, giving e.g.
			// "...AreaPageItemListUserControl - 'Main'".
			return string.Format(CultureInfo.InvariantCulture, "{0} - '{1}'", base.ToString(), this.AreaInfo == null ? "(null)" : this.AreaInfo.Name);
		}

		#endregion

		#region public - methods

		/// <summary>
		/// Reloads the list from the stored area and page; it throws if the control was never
		/// filled through the two-argument overload.
		/// </summary>
		public void Refill()
		{
			if (this.AreaInfo == null)
			{
				throw new Exception("Refill() can be called only if ever filled.");
			}

			if (this._parentPage == null)
			{
				throw new Exception("Refill() can be called only if ever filled.");
			}

			this.Refill(this.AreaInfo, this._parentPage);
		}

		/// <summary>
		/// Fetches the items, including inactive ones, before storing the new area and page, so a
		/// failing fetch leaves the previous state in place.
		/// </summary>
		public void Refill(WebPageAreaInfo areaInfo, WebPage parentPage)
		{
			WebPageItemCollection pageItems = parentPage.GetPageItems(areaInfo.Name, PageRetrieveActiveMode.SelectAll);

			this.AreaInfo = areaInfo;
			this._parentPage = parentPage;
			// Tells the list whether RSS is enabled for the project, which it uses when drawing
			// the rows.
			this.listViewControl.IsRssEnabled = parentPage.WebProject.SettingsGeneral.IsRssGenerationEnabled;

			// Pausing redraw keeps the clear, the adds and the sort from flickering row by row.
			using (TemporaryRedrawPauser redrawPauser = new TemporaryRedrawPauser(this.listViewControl))
			{
				this.listViewControl.Items.Clear();

				// A null collection simply leaves the list empty.
				if (pageItems != null)
				{
					foreach (WebPageItem pageItem in pageItems)
					{
						this.addPageItemToList(pageItem);
					}
				}

				// Rows are added in collection order; this sort puts them into page item order.
				this.sort();
			}
		}

		public void SelectListViewItemSelectNone()
		{
			this.listViewControl.SelectNone();
		}

		/// <summary>
		/// Does nothing on an empty list; otherwise selects the bottom row.
		/// </summary>
		public void SelectListViewItemSelectLastItem()
		{
			if (this.listViewControl.Items.Count > 0)
			{
				this.listViewControl.SelectItemIntelli(this.listViewControl.Items[this.listViewControl.Items.Count - 1]);
			}
		}

		/// <summary>
		/// Selects the row holding the item with this ID; an unknown ID changes nothing.
		/// </summary>
		public void SelectListViewItemByPageItemID(int pageItemID)
		{
			ListViewItem listViewItem = this.GetListViewItemByPageItemID(pageItemID);

			if (listViewItem != null)
			{
				this.listViewControl.SelectItemIntelli(listViewItem);
			}
		}
		/// <summary>
		/// Linear scan comparing the ID of each row's tagged item; returns null when no row
		/// matches.
		/// </summary>
		public ListViewItem GetListViewItemByPageItemID(int pageItemID)
		{
			foreach (ListViewItem item in this.listViewControl.Items)
			{
				WebPageItem webPageItem = (WebPageItem)item.Tag;

				if (webPageItem.ID == pageItemID)
				{
					return item;
				}
			}

			return null;
		}

		public void Clear()
		{
			this.listViewControl.Items.Clear();
		}

		/// <summary>
		/// Refreshes the enabled state of all popup-menu buttons and then passes the same update on
		/// to the main form.
		/// </summary>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skipped in the designer and while the application shuts down.
			if (this.DesignMode == false && MainHost.Current.IsExiting == false)
			{
				// Lets the update controller filter out updates that need no work.
				if (this.UuiController.ShouldProcess(information))
				{
					base.DoUpdateUI(information);

					AppCommandStateContext ascc = MainHost.Current.CommonUIStateContext;

					// The three menus share one state per command, so matching buttons are set
					// together from the routing engine's answer.
					this.buttonArticleNewArticle.Enabled =
						this.buttonDatabaseNewArticle.Enabled =
						this.buttonNoItemNewArticle.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.InsertNewArticle);

					// Paste depends only on a loaded project and page items on the producer
					// clipboard, not on the selection.
					this.buttonArticlePaste.Enabled =
						this.buttonDatabasePaste.Enabled =
						this.buttonNoItemPaste.Enabled = (ascc.IsWebProjectLoaded && ProducerClipboard.IsPageItemOnClipboard);

					this.buttonArticleReadBackExternal.Enabled =
						this.buttonDatabaseReadBackExternally.Enabled =
						this.buttonNoItemReadBackExternalArticle.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ReadBackExternallyEditedArticle);

					this.buttonArticleProperties.Enabled =
						this.buttonDatabaseProperties.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Properties);

					this.buttonArticleCut.Enabled =
						this.buttonDatabaseCut.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Cut);

					this.buttonArticleCopy.Enabled =
						this.buttonDatabaseCopy.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Copy);

					this.buttonArticleDelete.Enabled =
						this.buttonDatabaseDelete.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Delete);

					// Enabled for any non-empty selection once a project is loaded, without asking
					// the routing engine.
					this.buttonArticleSetActiveInactive.Enabled =
						this.buttonDatabaseSetActiveInactive.Enabled =
						ascc.IsWebProjectLoaded && this.listViewControl.SelectedItems.Count > 0;

					this.buttonArticleCopyUrl.Enabled =
						this.buttonDatabaseCopyUrl.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.CopyUrl);

					this.buttonArticleMoveUp.Enabled =
						this.buttonDatabaseMoveUp.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveUp);

					this.buttonArticleMoveDown.Enabled =
						this.buttonDatabaseMoveDown.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveDown);

					this.buttonArticleEditExternally.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.EditArticleExternally);

					// Forwards the update so the main window's toolbar follows the same state.
					if (MainHost.Current != null && MainHost.Current.ApplicationContext.MainForm != null)
					{
						((MainForm)MainHost.Current.ApplicationContext.MainForm).DoUpdateUI(information);
					}
				}
			}
		}

		/// <summary>
		/// Looks up the row for the item and moves it one place up; see moveItemBy for the ordering
		/// rules.
		/// </summary>
		public void MovePageItemUp(WebPageItem pageItem)
		{
			ListViewItem listViewItem = this.GetListViewItemByPageItemID(pageItem.ID);

			this.moveItemBy(listViewItem, pageItem, -1);
		}

		/// <summary>
		/// Same as MovePageItemUp but one place down.
		/// </summary>
		public void MovePageItemDown(WebPageItem pageItem)
		{
			ListViewItem listViewItem = this.GetListViewItemByPageItemID(pageItem.ID);

			this.moveItemBy(listViewItem, pageItem, +1);
		}

		/// <summary>
		/// Inserts a new article.
		/// </summary>
		/// <returns>Returns the new
		///		<see cref="WebPageItem">WebPageItem</see> or <see langword="null">null</see> 
		///		in the case nothing chosen / cancelled.</returns>
		[SuppressMessage("Microsoft.Design", "CA1031")]
		[SuppressMessage("Microsoft.Reliability", "CA2000")]
		public WebPageItem InsertNewPageItem(string areaName, bool updatePreview)
		{
			// Set in each branch of the switch below; the default branch throws instead.
			WebPageItem pageItemResult;

			// The access check must pass before the selection form opens; the ticket stays held
			// until the item has been inserted.
			using (WebAccessControlTicket ticket =
				MainHost.Current.WebProject.AccessControlCentral.Check(
					PageAccessOperation.EditPageItem, this._parentPage))
			{
				using (SelectPageItemToInsertForm addForm = new SelectPageItemToInsertForm())
				{
					addForm.Initialize(this._parentPage, areaName);

					// With no article style to choose from, an exception carrying a resource
					// message is thrown instead of showing an empty dialog.
					if(addForm.GetHasNoArticleStylesToSelect())
					{
						throw new Exception(Resources.AreaPageItemListUserControl_InsertNewPageItem_NoArticleStyles);
					}
					// If exactly one style is possible the dialog is skipped and that style is
					// used directly.
					if (addForm.GetHasOnlyOneStyleToSelect() || addForm.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						switch (addForm.ElementToInsertType)
						{
							case PageItemSelectElementType.Article:

								WebArticle pageItem = this.insertNewArticle(addForm.ArticleStyleToInsert);

								pageItemResult = pageItem;
								break;

							case PageItemSelectElementType.Database:

								WebDatabase webDatabase = this.insertDatabase(addForm.DatabaseStyleToInsert);

								pageItemResult = webDatabase;
								break;

							case PageItemSelectElementType.Form:

								WebArticle webForm = this.insertForm(addForm.FormToInsert);

								pageItemResult = webForm;
								break;

							default:
								throw new ArgumentOutOfRangeException();
						}

						// The insert helpers return null when their edit dialog is cancelled; then
						// no preview update happens and null is returned.
						if (pageItemResult != null)
						{
							// Only callers that ask for it regenerate the preview, which happens
							// only if the preview is visible.
							if (updatePreview)
							{
								checkDoUpdatePreview(pageItemResult);
							}
						}

						// Also returns here when a helper returned null, so a cancelled edit
						// dialog and a cancelled selection dialog both end with null.
						return pageItemResult;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Public entry point into the edit dialog for callers outside this control.
		/// </summary>
		public DialogResult EditPageItem(ListViewItem listViewItem)
		{
			return this.editPageItem(listViewItem);
		}

		#endregion

		#region public - properties

		/// <summary>
		/// Exposes the list typed as its base class for callers that need the raw list.
		/// </summary>
		public ExtendedListViewControl ListViewControl
		{
			get
			{
				return this.listViewControl;
			}
		}

		/// <summary>
		/// Stored on the list control; the setter is private, so only Refill changes the area.
		/// </summary>
		public WebPageAreaInfo AreaInfo
		{
			get { return this.listViewControl.AreaInfo; }
			private set { this.listViewControl.AreaInfo = value; }
		}

		#endregion

		#region events

		/// <summary>
		/// Raised from the selection-changed handler with the list as sender, after the context
		/// menu has been updated.
		/// </summary>
		public event EventHandler AfterSelect
		{
			add { this._afterSelect = (EventHandler)Delegate.Combine(this._afterSelect, value); }
			remove { this._afterSelect = (EventHandler)Delegate.Remove(this._afterSelect, value); }
		}

		#endregion

		#region private - methods

		/// <summary>
		/// Builds a row for the item and inserts it at a given index; insert uses this so a new
		/// item lands right after the selection.
		/// </summary>
		private ListViewItem insertPageItemToList(int index, WebPageItem pageItem)
		{
			ListViewItem numberedListImageItem = new ListViewItem();

			updatePageItemInList(pageItem, numberedListImageItem);

			this.listViewControl.Items.Insert(index, numberedListImageItem);

			return numberedListImageItem;
		}

		/// <summary>
		/// Appends a row at the end; used while filling, where sort fixes the order afterwards.
		/// </summary>
		private void addPageItemToList(WebPageItem pageItem)
		{
			ListViewItem listViewItem = new ListViewItem();

			updatePageItemInList(pageItem, listViewItem);

			this.listViewControl.Items.Add(listViewItem);
		}

		/// <summary>
		/// Fills a row from an item: the row text is the name, or the ID when the name is empty (ID
		/// 42 gives "42"), and the item goes into Tag for later lookups.
		/// </summary>
		private static void updatePageItemInList(WebPageItem pageItem, ListViewItem listViewItem)
		{
			string s = pageItem.Name;

			if (string.IsNullOrEmpty(s))
			{
				s = pageItem.ID.ToString(CultureInfo.InvariantCulture);
			}

			listViewItem.Text = s;
			listViewItem.Tag = pageItem;
		}

		/// <summary>
		/// Opens the shared edit dialog; only on OK is the row text refreshed and its area
		/// repainted immediately.
		/// </summary>
		private DialogResult editPageItem(ListViewItem listViewItem)
		{
			WebPageItem pageItem = listViewItem.Tag as WebPageItem;

			DialogResult dialogResult = MainWindow.MainFormHelper.EditPageItem(pageItem);

			if (dialogResult == DialogResult.OK)
			{
				updatePageItemInList(pageItem, listViewItem);

				this.listViewControl.Invalidate(listViewItem.Bounds);
				this.listViewControl.Update();
			}

			return dialogResult;
		}

		/// <summary>
		/// Builds a new article for this page and area from the chosen style, lets the user edit
		/// it, and inserts it on OK; returns null on cancel.
		/// </summary>
		private WebArticle insertNewArticle(WebStyleBase style)
		{
			// Styles used as widgets are subject to a license feature limit, checked before
			// anything is built.
			if (style.TreatAsWidget)
			{
				MainHost.Current.LicenseManager.CheckFeatureLimit(FeatureTypes.Widgets);
			}

			WebArticle pageItem = new WebArticle(this._parentPage)
			{
				PageID = this._parentPage.ID,
				AreaName = this.AreaInfo.Name,
				StyleName = style.Name,
				MetaInfo = style.PageItemMetaInfo,
				DontCache = style.DontCachePageItem
			};

			// The default template and RSS flag must be set before the style defaults are filled
			// in below.
			pageItem.SetDefaultItemTemplate();

			pageItem.FillRssFlagFromStyle(style.IncludePageItemInRssFeed);

			// Places the item after the current last one: if the highest position in the area is
			// 5, the new article gets 6.
			pageItem.OrderPosition = MainHost.Current.WebProject.PageItemManager.GetHighestPageItemPosition(
				this._parentPage, this.AreaInfo.Name) + 1;

			MainHost.Current.WebProject.PageItemManager.FillDefaultValuesFromStyle(
				pageItem,
				WebStyleLookupKind.Common);

			// Throws a message-box exception if the style is not allowed here, before the dialog
			// opens.
			this.doCheckThrowInsertionAllowed(pageItem);

			using (ArticleEditForm articleEditForm = new ArticleEditForm())
			{
				articleEditForm.IsNew = true;
				articleEditForm.PageItem = pageItem;

				if (articleEditForm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					// Stores the edited values; insert then stores the item with SimpleStore and
					// adds its row.
					articleEditForm.DecideAndStore(pageItem);

					ListViewItem listViewItem = this.insert(pageItem, true, false, false);
					// Selects and immediately repaints the new row so the user sees it without
					// waiting for a full redraw.
					this.listViewControl.SelectItemIntelli(listViewItem);

					this.listViewControl.Invalidate(listViewItem.Bounds);
					this.listViewControl.Update();

					return pageItem;
				}
			}

			return null;
		}

		/// <summary>
		/// Counterpart of insertNewArticle for databases; the order position is computed in the
		/// initializer and no widget check applies.
		/// </summary>
		private WebDatabase insertDatabase(WebStyleBase style)
		{
			WebDatabase pageItem = new WebDatabase(this._parentPage)
			{
				PageID = this._parentPage.ID,
				AreaName = this.AreaInfo.Name,
				StyleName = style.Name,
				MetaInfo = style.PageItemMetaInfo,
				DontCache = style.DontCachePageItem,
				OrderPosition = MainHost.Current.WebProject.PageItemManager.GetHighestPageItemPosition(
					this._parentPage, this.AreaInfo.Name) + 1
			};

			pageItem.FillRssFlagFromStyle(style.IncludePageItemInRssFeed);

			this.doCheckThrowInsertionAllowed(pageItem);
			
			using (DatabaseEditForm databaseEditForm = new DatabaseEditForm())
			{
				databaseEditForm.PageItem = pageItem;

				if (databaseEditForm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					databaseEditForm.DecideAndStore(pageItem);

					ListViewItem listViewItem = this.insert(pageItem, true, false, false);
					this.listViewControl.SelectItemIntelli(listViewItem);

					this.listViewControl.Invalidate(listViewItem.Bounds);
					this.listViewControl.Update();

					return pageItem;
				}

			}

			return null;
		}

		/// <summary>
		/// Throws when the item's style is not among the styles allowed for this page and area; an
		/// empty list of allowed names means no restriction.
		/// </summary>
		private void doCheckThrowInsertionAllowed(WebPageItem pageItem)
		{
			if (pageItem.Type == PageItemType.Article)
			{
				WebArticle webArticle = (WebArticle) pageItem;

				List<string> styleNames = new List<string>(MainHost.Current.WebProject.PageManager.GetValidArticleStyleNames(this._parentPage, this.AreaInfo.Name, true));

				if (styleNames.Count > 0 && styleNames.Contains(webArticle.StyleName) == false)
				{
					WebArticleStyle style = webArticle.GetStyle(WebStyleLookupKind.Common);

					// An article whose style is a collection template without page item is let
					// through even when its name is not in the allowed list.
					if (style.VisibilityKind != WebStyleVisibilityKind.StyleCollectionTemplateWithoutPageItem)
					{
						throw new MessageBoxException(Resources.Str_UIMain_ArticleStyleNotAllowed, MessageBoxIcon.Asterisk);
					}
				}
			}
			else if (pageItem.Type == PageItemType.Database)
			{
				WebDatabase webDatabase = (WebDatabase) pageItem;
				List<string> styleNames = new List<string>(MainHost.Current.WebProject.PageManager.GetValidDatabaseStyleNames(this._parentPage, this.AreaInfo.Name, true));

				if (styleNames.Count > 0 && styleNames.Contains(webDatabase.StyleName) == false)
				{
					throw new MessageBoxException(Resources.Str_UIMain_DatabaseStyleNotAllowed, MessageBoxIcon.Hand);
				}
			}
			else
			{
				// Only articles and databases can be inserted; any other type is rejected.
				throw new Exception(string.Format(CultureInfo.InvariantCulture, "The page item type must be database when not being the article page item type. But currently the type is '{0}'.", pageItem.Type));
			}
		}

		/// <summary>
		/// Creates an article from a form asset through the page item manager, positions it last,
		/// and inserts it if the edit dialog returns OK.
		/// </summary>
		private WebArticle insertForm(WebFormAsset formAsset)
		{
			WebArticle webArticle = MainHost.Current.WebProject.PageItemManager.FactoryFormArticle(this._parentPage, formAsset);

			webArticle.OrderPosition = MainHost.Current.WebProject.PageItemManager.GetHighestPageItemPosition(
				this._parentPage, this.AreaInfo.Name) + 1;

			using (ArticleEditForm formEditForm = new ArticleEditForm())
			{
				formEditForm.PageItem = webArticle;

				if (formEditForm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					formEditForm.DecideAndStore(webArticle);

					ListViewItem listViewItem = this.insert(webArticle, true, false, false);
					this.listViewControl.SelectItemIntelli(listViewItem);

					this.listViewControl.Invalidate(listViewItem.Bounds);
					this.listViewControl.Update();

					return webArticle;
				}
			}

			return null;
		}

		/// <summary>
		/// Stores the item, inserts its row after the first selected row (or at the end),
		/// re-numbers all rows and re-sorts; returns the new row.
		/// </summary>
		private ListViewItem insert(WebPageItem pageItem, bool simpleStoreOnly, bool forceInsertAtBottom, bool isMultiInsert)
		{
			// Page and area are forced to this list, which is what moves a cut item into this
			// area.
			pageItem.Page = this._parentPage;
			pageItem.AreaName = this.AreaInfo.Name;

			// New items from the insert dialogs use SimpleStore; pasted and moved items use the
			// full Store.
			if (simpleStoreOnly)
			{
				pageItem.SimpleStore(OutputInformation.All);
			}
			else
			{
				pageItem.Store(OutputInformation.All);
			}

			ListViewItem listViewItem;
			int insertionIndex;

			using (TemporaryRedrawPauser redrawPauser = new TemporaryRedrawPauser(this.listViewControl))
			{
				// With the third row (index 2) selected the new row goes to index 3; with no
				// selection, or when forced, it goes to the end.
				if (this.listViewControl.SelectedItems.Count > 0 &&
					forceInsertAtBottom == false)
				{
					insertionIndex = this.listViewControl.SelectedIndices[0] + 1;
				}
				else
				{
					insertionIndex = this.listViewControl.Items.Count;
				}

				listViewItem = this.insertPageItemToList(insertionIndex, pageItem);

				// Re-assigns order positions from the current row order and waits for that to
				// finish, so the sort that follows sees final positions.
				this.listViewControl.EnsureItemsOrderPositionsSet(
					MainHost.Current.ThreadPoolManager,
					null,
					AsynchronousMode.WaitForCompletion,
					OutputInformation.All);

				this.sort();

				// During a multi-item paste the caller selects only the last inserted row, once at
				// the end.
				if (isMultiInsert == false)
				{
					ExtendedListViewControl.SafeSelectSingleItem(listViewItem);
				}
			}

			return listViewItem;
		}

		/// <summary>
		/// Assigning a sorter makes the list sort once by page item order; clearing it again keeps
		/// later inserts from being re-sorted automatically.
		/// </summary>
		private void sort()
		{
			this.listViewControl.ListViewItemSorter = new PageItemSorter();

			this.listViewControl.ListViewItemSorter = null;
		}

		/// <summary>
		/// Requires exactly one selected row, otherwise it throws; after the move the row is
		/// scrolled into view.
		/// </summary>
		private void moveSelectedItemBy(int by)
		{
			if (this.listViewControl.SelectedItems.Count != 1)
				throw new Exception(string.Format(CultureInfo.InvariantCulture, "In order to move an item in the list, exactly one item must be selected, but currently {0} are.", this.listViewControl.SelectedItems.Count));

			ListViewItem listViewItem = this.listViewControl.SelectedItems[0];
			WebPageItem pageItem = listViewItem.Tag as WebPageItem;

			this.moveItemBy(listViewItem, pageItem, by);

			listViewItem.EnsureVisible();
		}

		/// <summary>
		/// Moves a row one place up (by = -1) or down (by = +1); any other amount throws.
		/// </summary>
		private void moveItemBy(ListViewItem item, WebPageItem pageItem, int by)
		{
			if (by != 1 && by != -1)
				throw new Exception(string.Format(CultureInfo.InvariantCulture, "The amount to move an item in the list must be +1 or -1 but currently is '{0}'.", by));

			// Needs edit rights on the moved item; the check is held for the whole move.
			using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
			{
				using (new TemporaryRedrawPauser(this.listViewControl))
				{
					// Positions are made consistent before the move, so the swap works on gapless
					// numbers.
					this.listViewControl.EnsureItemsOrderPositionsSet(
						MainHost.Current.ThreadPoolManager,
						null,
						AsynchronousMode.WaitForCompletion,
						OutputInformation.All);

					if (by > 0)
					{
						this.listViewControl.MoveItemDownByOne(item);
					}
					else
					{
						this.listViewControl.MoveItemUpByOne(item);
					}

					// Writes the new row order back as order positions.
					this.listViewControl.EnsureItemsOrderPositionsSet(
						MainHost.Current.ThreadPoolManager,
						null,
						AsynchronousMode.WaitForCompletion,
						OutputInformation.All);
				}
			}
		}

		/// <summary>
		/// Regenerates the current page only while the preview is visible, passing the item under
		/// the "page-item" argument key.
		/// </summary>
		private static void checkDoUpdatePreview(WebPageItem pageItem)
		{
			if (((MainForm) MainHost.Current.ApplicationContext.MainForm).AreaTabControl.IsPreviewVisible)
			{
				UICommandArgs uiArgs = new UICommandArgs();

				uiArgs.Values["page-item"] = pageItem;

				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage, uiArgs);
			}
		}

		/// <summary>
		/// Chooses the right-click menu: the no-item menu for an empty selection, otherwise by the
		/// type of the first selected item; any type other than article or database throws.
		/// </summary>
		private void configureContextMenuStrips()
		{
			if (this.listViewControl.SelectedItems.Count <= 0)
			{
				this._popupMenu = this.noItemPopupMenu;
				return;
			}

			WebPageItem pageItem = (WebPageItem)this.listViewControl.SelectedItems[0].Tag;

			if (pageItem.Type == PageItemType.Article)
			{
				this._popupMenu = this.articlePopupMenu;
				return;
			}

			if (pageItem.Type != PageItemType.Database)
			{
				throw new Exception(string.Format(CultureInfo.InvariantCulture, "The page item type must be database when not being the article page item type. But currently the type is '{0}'.", pageItem.Type));
			}

			this._popupMenu = this.databasePopupMenu;
		}

		#endregion

		#region event handling

		#region IUICommandRoutingTarget Members
		
		/// <summary>
		/// Answers enabled state for the commands this list handles and returns ContinueRouting for
		/// all others, so other targets can decide them.
		/// </summary>
		public UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
		{
			// A project counts as loaded only if it is loaded and not empty.
			bool isProjectLoaded = MainHost.Current.WebProject.IsLoaded && MainHost.Current.WebProject.IsEmpty == false;
			bool isItemSelected = this.listViewControl.SelectedItems.Count == 1;
			bool isMultiItemSelected = this.listViewControl.SelectedItems.Count > 1;
			// True for one or more selected rows; used by copy, cut, delete and
			// activate/deactivate.
			bool isCopiableItemsSelected = isItemSelected || isMultiItemSelected;

			if (command == AppCommandTypes.Copy)
			{
				isEnabled = isCopiableItemsSelected;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.Cut)
			{
				isEnabled = isCopiableItemsSelected;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.Paste)
			{
				isEnabled = ProducerClipboard.IsPageItemOnClipboard;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.Delete)
			{
				isEnabled = isCopiableItemsSelected;
				return UICommandResultInformation.WasProcessed;
			}
			// External editing needs exactly one selected row, and that row must be an article.
			if (command == AppCommandTypes.EditArticleExternally)
			{
				bool isEditableItemSelected = false;

				if (isItemSelected )
				{
					WebPageItem pageItem = (WebPageItem) this.listViewControl.SelectedItems[0].Tag;
					isEditableItemSelected = pageItem.Type == PageItemType.Article;
				}

				isEnabled = isEditableItemSelected;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.InsertNewArticle)
			{
				isEnabled = isProjectLoaded;
				return UICommandResultInformation.WasProcessed;
			}
			// Moving needs a loaded project, exactly one selected row and at least two rows; a
			// single row has nowhere to go.
			if (command == AppCommandTypes.MoveDown)
			{
				isEnabled = isProjectLoaded && isItemSelected && this.listViewControl.Items.Count > 1;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.MoveUp)
			{
				isEnabled = isProjectLoaded && isItemSelected && this.listViewControl.Items.Count > 1;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.SetActiveInactive)
			{
				isEnabled = isCopiableItemsSelected;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.Properties)
			{
				// Properties needs a loaded project and exactly one selected row.
				isEnabled = isProjectLoaded ? isItemSelected : false;
				return UICommandResultInformation.WasProcessed;
			}

			return UICommandResultInformation.ContinueRouting;
		}
		
		/// <summary>
		/// Runs a routed command by clicking the matching article-menu button; the database buttons
		/// share the same handlers, so this works for either selection type.
		/// </summary>
		public UICommandResultInformation ExecuteCommand(UICommand command, UICommandArgs args)
		{
			if (command == AppCommandTypes.Copy)
			{
				this.buttonArticleCopy.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.Cut)
			{
				this.buttonArticleCut.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.Delete)
			{
				this.buttonArticleDelete.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.Paste)
			{
				this.buttonArticlePaste.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.EditArticleExternally)
			{
				this.buttonArticleEditExternally.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.InsertNewArticle)
			{
				this.buttonArticleNewArticle.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.MoveDown)
			{
				this.buttonArticleMoveDown.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.MoveUp)
			{
				this.buttonArticleMoveUp.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.SetActiveInactive)
			{
				this.buttonArticleSetActiveInactive.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.Properties)
			{
				this.buttonArticleProperties.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}

			return UICommandResultInformation.ContinueRouting;
		}

		public Control ObservableControl
		{
			get { return this.listViewControl; }
		}
		#endregion

		/// <summary>
		/// Inserts into this control's area and updates the preview afterwards.
		/// </summary>
		private void insertNewArticleToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			this.InsertNewPageItem(this.AreaInfo.Name, true);
		}

		/// <summary>
		/// Pastes page items from the producer clipboard into this area, either as deep copies or
		/// by moving cut items here.
		/// </summary>
		private void pasteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			WebProject webProject = MainHost.Current.WebProject;

			// Edit rights on the target page must be granted before anything is pasted.
			using (WebAccessControlTicket ticket = webProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, this._parentPage))
			{
				IntCollection pageItemIDSList;
				bool isCopy;

				if (ProducerClipboard.GetPageItemsFromClipboard(out pageItemIDSList, out isCopy))
				{
					ListViewItem rememberLastViewItem = null;

					// Pasted items are numbered on from the end: with a highest position of 4, two
					// pasted items get 5 and 6.
					int insertionPosition = webProject.PageItemManager.GetHighestPageItemPosition(
						this._parentPage, this.AreaInfo.Name) + 1;

					using (new TemporaryRedrawPauser(this.listViewControl))
					{
						// Decided once before the loop, so every pasted row goes to the end when
						// nothing was selected at the start.
						bool forceInsertAtBottom = this.listViewControl.SelectedItems.Count <= 0;

						foreach (int pageItemID in pageItemIDSList)
						{
							WebPageItem pageItem = webProject.PageItemManager.GetPageItemByID(pageItemID);

							// IDs whose item can no longer be found are skipped without a message.
							if (EmptyHelper.IsNullOrEmpty(pageItem) == false)
							{
								// Each item whose style is not allowed for this page and area
								// triggers its own warning and is skipped.
								if(webProject.PageItemSelectionCacheManager.IsArticleStyleAllowedForPageInArea(
									this._parentPage, 
									this.AreaInfo.Name,
									pageItem.StyleName))
								{
							
								if (isCopy)
								{
									// A copy is a clone plus a deep copy of the source's content,
									// subject to the widget license limit like a new widget.
									WebPageItem copiedPageItem = (WebPageItem) pageItem.Clone(OutputInformation.All);

									if (copiedPageItem.WebProject.StyleManager.IsWidgetStyle(copiedPageItem.StyleName))
									{
										MainHost.Current.LicenseManager.CheckFeatureLimit(FeatureTypes.Widgets);
									}

									copiedPageItem.CopyAndStoreDeepFrom(pageItem, pageItem.Page, OutputInformation.All);
									copiedPageItem.OrderPosition = insertionPosition;
									insertionPosition++;

									// Inserted with the full Store; only the last copied row is
									// remembered for the final selection.
									rememberLastViewItem = this.insert(copiedPageItem, false, forceInsertAtBottom, true);
								}
								else
								{
									// A cut item already on this page and in this area is left as
									// it is.
									if (this._parentPage.ID != pageItem.PageID ||
									    this.AreaInfo.Name != pageItem.AreaName)
									{
										int oldPageID = pageItem.PageID;
										string oldAreaName = pageItem.AreaName;

										pageItem.AreaName = this.AreaInfo.Name;
										pageItem.PageID = this._parentPage.ID;
										pageItem.OrderPosition = insertionPosition;
										insertionPosition++;

										// insert stores the item under its new page and area.
										this.insert(pageItem, false, forceInsertAtBottom, true);

										// remove old item on old area list
										if (pageItem.PageID == oldPageID && pageItem.AreaName != oldAreaName)
										{
											// When the item only changed area on the same page,
											// its old row is removed from that other area's list
											// in the main window.
											AreaPageItemListUserControl oldAreaList =
												((MainForm) MainHost.Current.ApplicationContext.
												                            MainForm).AreaTabControl.CombinedAreaLists.
													GetAreaListByName(oldAreaName);

											ListViewItem oldListViewItem = oldAreaList.GetListViewItemByPageItemID(pageItem.ID);

											oldListViewItem.Remove();
										}

										// clear clipboard so that no one pastes it again.
										Clipboard.Clear();
									}
								}

								}
								else
								{
									MainHost.Current.MessageBoxShow(
										this,
										Resources.PreviewInlineEditingUserControl_buttonArticlePaste_CannotPaste,
										RuntimeBaseConfiguration.ApplicationTitle,
										MessageBoxButtons.OK,
										MessageBoxIcon.Warning);
								}
							}
						}

						// After a copy paste the last inserted row gets selected.
						if (rememberLastViewItem != null)
						{
							ExtendedListViewControl.SafeSelectSingleItem(rememberLastViewItem);
						}
					}
				}
			}
		}

		/// <summary>
		/// Edits the first selected row; does nothing when nothing is selected.
		/// </summary>
		private void propertiesToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			if (this.listViewControl.SelectedItems.Count > 0)
			{
				this.editPageItem(this.listViewControl.SelectedItems[0]);
			}
		}

		/// <summary>
		/// Puts the IDs of the selected items on the producer clipboard as a cut, after checking
		/// edit rights on the page and on each item.
		/// </summary>
		private void cutArticleToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			using (MainHost.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, this._parentPage))
			{
				IntCollection pageItemIDList = new IntCollection();

				foreach (ListViewItem listViewItem in this.listViewControl.SelectedItems)
				{
					WebPageItem pageItem = (WebPageItem)listViewItem.Tag;

					using(MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
					{
						pageItemIDList.Add(pageItem.ID);
					}
				}

				ProducerClipboard.PutPageItemsOnClipboard(pageItemIDList, false);

				// Marks command state as dirty so paste availability is re-evaluated.
				UICommandRoutingEngine.Current.NotifyStateDirty();
			}
		}

		/// <summary>
		/// Same as cut but marks the clipboard content as a copy and makes no access check.
		/// </summary>
		private void copyArticleToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			using (WaitCursor wait = new WaitCursor(this))
			{
				IntCollection pageItemIDList = new IntCollection();

				foreach (ListViewItem listViewItem in this.listViewControl.SelectedItems)
				{
					WebPageItem pageItem = (WebPageItem)listViewItem.Tag;

					pageItemIDList.Add(pageItem.ID);
				}

				ProducerClipboard.PutPageItemsOnClipboard(pageItemIDList, true);

				UICommandRoutingEngine.Current.NotifyStateDirty();
			}
		}

		/// <summary>
		/// Asks for confirmation through the delete form, then deletes the selected items and
		/// removes their rows.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			WebPageItemCollection pageItems = new WebPageItemCollection();

			foreach (ListViewItem listViewItem in this.listViewControl.SelectedItems)
			{
				WebPageItem pageItem = listViewItem.Tag as WebPageItem;

				pageItems.Add(pageItem);
			}

			// With nothing selected, no dialog is shown.
			if (pageItems.Count == 0)
			{
				return;
			}

			using (DeleteUsedElementForm deleteForm = new DeleteUsedElementForm())
			{
				deleteForm.SetElement(pageItems);

				DialogResult dialogResult = deleteForm.ShowDialog(this.ParentForm);

				if (dialogResult == DialogResult.OK)
				{
					using (new TemporaryRedrawPauser(this.listViewControl))
					{
						// Always takes the first selected row, because removing a row shrinks the
						// selection collection.
						while (this.listViewControl.SelectedItems.Count > 0)
						{
							ListViewItem listViewItem = this.listViewControl.SelectedItems[0];
							WebPageItem pageItem = (WebPageItem)listViewItem.Tag;

							// Each item needs delete rights; the item is deleted before its row is
							// removed.
							using(MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Delete, pageItem))
							{
								pageItem.Delete(OutputInformation.All);

								listViewItem.Remove();
							}
						}
					}

					return;
				}

				// Retry is used to jump to a place the delete form reports through its PageID and
				// PageItemID values.
				if (dialogResult == DialogResult.Retry)
				{
					DeleteUsedElementForm.Goto(deleteForm.PageID, deleteForm.PageItemID);
				}
			}
		}

		/// <summary>
		/// Flips the active flag of every selected item and stores it, tracking progress through a
		/// batch guard sized to the selection count.
		/// </summary>
		private void setActiveInactiveToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			using (MainHost.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, this._parentPage))
			{
				using (BatchProcessingGuard batchProcessingGuard = new BatchProcessingGuard(this.listViewControl.SelectedItems.Count, MainHost.Current))
				{
					using (new TemporaryRedrawPauser(this.listViewControl))
					{
						foreach (ListViewItem listViewItem in this.listViewControl.SelectedItems)
						{
							WebPageItem pageItem = (WebPageItem)listViewItem.Tag;

							batchProcessingGuard.CurrentlyProcessedItem = pageItem;

							using(MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
							{
								pageItem.IsActive = !pageItem.IsActive;
								pageItem.Store(OutputInformation.All);
							}

							// Rewrites the row text and tag after each store.
							updatePageItemInList(pageItem, listViewItem);

							batchProcessingGuard.IncrementCurrentlyProcessedItemIndex();
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies the object ID strings of the selected articles, one per line, to the Windows
		/// clipboard; databases are skipped.
		/// </summary>
		private void copyUrlToolStripMenuItem2_Click(object sender, ItemClickEventArgs e)
		{
			string text = string.Empty;

			foreach (ListViewItem listViewItem in this.listViewControl.SelectedItems)
			{
				WebPageItem pageItem = (WebPageItem)listViewItem.Tag;

				if (pageItem.Type == PageItemType.Article)
				{
					string s = WebHelper.BuildObjectIDString((WebPageItem) (pageItem as WebArticle));
					text += s + Environment.NewLine;
				}
			}

			// Removes the trailing line break, so two articles give two lines with no empty third
			// line.
			text = text.TrimEnd();

			// If no article was selected the clipboard is left unchanged.
			if (string.IsNullOrEmpty(text) == false)
			{
				Clipboard.SetText(text);
			}
		}

		private void moveUpToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			this.moveSelectedItemBy(-1);
		}

		private void moveDownToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			this.moveSelectedItemBy(+1);
		}

		/// <summary>
		/// Starts external editing for each selected article, checking edit rights on the page and
		/// on each article.
		/// </summary>
		private void editArticleExternalToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			using (MainHost.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, this._parentPage))
			{
				foreach (ListViewItem listViewItem in this.listViewControl.SelectedItems)
				{
					WebPageItem webPageItem = (WebPageItem)listViewItem.Tag;

					if (webPageItem.Type == PageItemType.Article)
					{
						using(MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, webPageItem))
						{
							MainHost.Current.ExternEditManager.StartEditingItem(webPageItem as WebArticle);
						}
					}
				}
			}
		}

		/// <summary>
		/// Passes straight on to the routed command, which decides which article to read back.
		/// </summary>
		private void readBackExternallyEditedArticleToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ReadBackExternallyEditedArticle);
		}

		/// <summary>
		/// At run time sizes the column, picks the initial popup menu and runs a first UI update.
		/// </summary>
		private void PageItemListUserControl_Load(object sender, EventArgs e)
		{
			if (this.DesignMode == false)
			{
				this.listViewControl_SizeChanged(null, null);

				this.configureContextMenuStrips();

				this.PerformUpdateUI(null);
			}
		}

		private void listViewControl_SizeChanged(object sender, EventArgs e)
		{
			// Sizes the single column to 99 percent of the list width.
			FormHelper.ResizeListViewColumns(this.listViewControl, new double[] { 0.99 });
		}

		/// <summary>
		/// On every selection change: mark command state dirty, move header focus, switch the popup
		/// menu, raise AfterSelect, then refresh the menu buttons.
		/// </summary>
		private void listViewControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			UICommandRoutingEngine.Current.NotifyStateDirty();

			this._headerFocusHelper.NotifyFocus();

			this.configureContextMenuStrips();

			if (this._afterSelect != null)
			{
				this._afterSelect(sender, e);
			}

			PerformUpdateUI(null);
		}

		private void listViewControl_DoubleClick(object sender, EventArgs e)
		{
			if (this.listViewControl.SelectedItems.Count > 0)
			{
				this.editPageItem(this.listViewControl.SelectedItems[0]);
			}
		}

		/// <summary>
		/// Enter edits the first selected row; Delete acts only while the delete button is enabled,
		/// so it follows the state set by DoUpdateUI.
		/// </summary>
		private void listViewControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return && this.listViewControl.SelectedItems.Count > 0)
			{
				this.editPageItem(this.listViewControl.SelectedItems[0]);
			}

			if (e.KeyCode == Keys.Delete && this.buttonArticleDelete.Enabled)
			{
				this.buttonArticleDelete.PerformClick();
			}
		}

		/// <summary>
		/// Single-click editing from the list opens the same edit dialog as a double click.
		/// </summary>
		private void listViewControl_SingleClickEdit(object sender, SingleClickEditEventArgs e)
		{
			this.editPageItem(e.Item);
		}

		#endregion

		#region internal - methods

		/// <summary>
		/// Removes the first row whose item has the same ID; returns false if no row matches.
		/// </summary>
		public bool RemoveItem(WebPageItem pageItem)
		{
			foreach (ListViewItem listViewItem in this.listViewControl.Items)
			{
				WebPageItem currentPageItem = (WebPageItem)listViewItem.Tag;

				if (currentPageItem.ID == pageItem.ID)
				{
					this.listViewControl.Items.Remove(listViewItem);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sets the caption of the group frame around the list.
		/// </summary>
		public void SetHeaderText(string text)
		{
			this.groupControl.Text = text;
		}

		#endregion

		#region PageItemSorter

		/// <summary>
		/// Orders rows by their tagged page items, with null rows first; used only briefly by sort.
		/// </summary>
		private class PageItemSorter : IComparer
		{
			#region IComparer Members

			public int Compare(object x, object y)
			{
				if (x == null && y == null)
				{
					return 0;
				}

				if (x == null)
				{
					return -1;
				}

				if (y == null)
				{
					return 1;
				}

				ListViewItem lx = (ListViewItem)x;
				ListViewItem ly = (ListViewItem)y;

				WebPageItem px = (WebPageItem)lx.Tag;
				WebPageItem py = (WebPageItem)ly.Tag;

				// Delegates the order to WebPageItem.CompareTo.
				return px.CompareTo(py);
			}

			#endregion
		}
		
		#endregion

		/// <summary>
		/// On right mouse button release, shows the menu chosen by configureContextMenuStrips at
		/// the cursor's screen position.
		/// </summary>
		private void listViewControl_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				this._popupMenu.ShowPopup(Control.MousePosition);
			}
		}
	}
}
