/*
 * Runs an image-library dialog: a left list of image albums (asset categories), a second list with
 * the images of the selected album, and a preview pane for a single selected image. Picking an
 * album goes through albumComboBox_SelectedIndexChanged to ReloadGrid and Reload, which store
 * pending edits, load the latest version of the album's images, rebuild the list and refresh the
 * preview. UpdateUI recomputes the enabled and checked state of every menu item, context item and
 * toolbar button after almost every change. Dialog edits only mark assets as Edited, and Commit
 * stores them before reloads, moves, album edits, OK and closing. Callers set SelectionMode,
 * SelectedAsset or AssetCategory before showing the form, and read WasClosedWithOK and
 * SelectedAssets afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.Code.Collections;
using NorvoFen.RuntimeBase.Code.Model;
using NorvoFen.RuntimeBase.Code.Sys;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets.Directors;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Workflow;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.UI.Progress;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.Web.ExternalEditing;
using NorvoFen.RuntimeBusinessLogic.Code.Security;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Workflow.Versioning;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.UserManagement;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Dialogs;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.Main.UI.Assets.Images.GraphicalEditing;
using NorvoFen.Main.UI.Main;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeGui.Code.Windows.Dialogs;
using NorvoFen.Main.UI.Assets.Files;
using NorvoFen.Main.UI.Workflow;
using Ralvenor.EnterpriseLibrary.Tools;
using Ralvenor.EnterpriseLibrary.Windows.Sorting;
using NorvoFen.Main.Code;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using Utils.MessageBoxExLib;

namespace NorvoFen.Main.UI.Assets.Images
{
	/// <summary>
	/// Acts both as a management window (SelectionMode None) and as a picker (SingleSelect or
	/// MultiSelect), and receives external-edit callbacks through IExternEditNotify between Load
	/// and FormClosing.
	/// </summary>
	public class AssetManagementImagesForm : FormBase, IExternEditNotify
	{
		#region Private Types

		/// <summary>
		/// Orders list rows by the Name of the WebImageAsset stored in each row's Tag, so every row
		/// in imageListView must carry a WebImageAsset for the casts to succeed.
		/// </summary>
		private class ImageGridControlNameSorter : IComparer
		{
			private readonly bool _ascending;

			public ImageGridControlNameSorter(bool ascending)
			{
				_ascending = ascending;
			}

			#region IComparer Members

			public int Compare(object x, object y)
			{
				ListViewItem xImageItem = (ListViewItem) x;
				ListViewItem yImageItem = (ListViewItem) y;

				WebImageAsset xImages = (WebImageAsset) xImageItem.Tag;
				WebImageAsset yImages = (WebImageAsset) yImageItem.Tag;

				if(_ascending)
				{
					return xImages.Name.CompareTo(yImages.Name);
				}

				// Descending order negates the ascending result: "a" against "b" gives a negative
				// value, times -1 a positive one, so "b" sorts first.
				return xImages.Name.CompareTo(yImages.Name)*-1;
			}

			#endregion
		}

		#endregion

		#region Private data

		/// <summary>
		/// Starts as true, is overwritten in Load by the persisted value and saved again in
		/// FormClosing.
		/// </summary>
		private bool _isPreviewVisible = true;
		/// <summary>
		/// Only read in Load, and only when the form runs as a picker, to decide whether the None
		/// button is shown.
		/// </summary>
		private bool _enableNoneButton = true;
		/// <summary>
		/// Holds the dialog's result. The SelectedAsset setter seeds it so Load can preselect an
		/// image, buttonOK_Click refills it from the list selection, and buttonNoImage_Click
		/// empties it.
		/// </summary>
		private readonly WebImageAssetCollection _selectedAssets = new WebImageAssetCollection();
		/// <summary>
		/// Starts at -1, which no item count can equal, so the first UpdateUI always writes the
		/// image-count label.
		/// </summary>
		private int _lastItemCount = -1;
		/// <summary>
		/// Is true only while Load runs, so that the album-change handler does not auto-select the
		/// first image and SelectImage can select the preselected one instead.
		/// </summary>
		private bool _dontSelectAssetAutomatically;
		/// <summary>
		/// Is set by the AssetCategory setter. It makes Load use the picker button layout even when
		/// SelectionMode is None.
		/// </summary>
		private bool _isSelectingCategory;
		/// <summary>
		/// Is read once in Load from a global project attribute. When true, rows skip the
		/// file-existence check and never show the missing-file icon.
		/// </summary>
		private bool _useSimpleLists;

		#endregion

		#region Designer

		private IContainer components;
		private MenuStrip mainMenuStrip;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem propertiesToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem editImageToolStripMenuItem;
		private ToolStripMenuItem editImageExternallyToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem moveUpToolStripMenuItem;
		private ToolStripMenuItem moveDownToolStripMenuItem;
		private ToolStripMenuItem orderByNameAscendingToolStripMenuItem;
		private ToolStripMenuItem orderByNameDescendingToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ToolStripMenuItem moveToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem importToolStripMenuItem;
		private ToolStripMenuItem reimportFromSameLocationToolStripMenuItem;
		private ToolStripMenuItem reimportFromOtherLocationToolStripMenuItem;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem extrasToolStripMenuItem;
		private StatusStrip statusStrip;
		private ToolStripContainer toolStripContainer1;
		private ToolStrip mainToolStrip;
		private ToolStripMenuItem showhideImagePreviewToolStripMenuItem;
		private ToolStripMenuItem copyImageFilePathToolStripMenuItem;
		private ToolStripMenuItem copyImageObjectIDToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem showReferencesToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem checkForOrphanedImagesToolStripMenuItem;
		private ToolStripButton propertiesToolStripButton;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripButton editImageToolStripButton;
		private ToolStripButton editImageExternallyToolStripButton;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripButton deleteToolStripButton;
		private ToolStripButton moveToolStripButton;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripButton importToolStripButton;
		private ToolStripSeparator toolStripButton7;
		private ToolStripButton showHideImagePreviewToolStripButton;
		private ToolStripSeparator toolStripButton9;
		private ToolStripButton moveUpToolStripButton;
		private ToolStripButton moveDownToolStripButton;
		private ToolStripStatusLabel standardToolStripStatusLabel;
		private Panel panel1;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl imageListView;
		private ColumnHeader columnHeader1;
		private Label label1;
		private NorvoFen.RuntimeGui.UI.SplitContainerFix previewSplitContainer;
		private NorvoFen.RuntimeGui.UI.ImagePreviewUserControl previewControl;
		private Button buttonNoImage;
		private Button buttonOK;
		private Button buttonCancel;
		private Button buttonHelp;
		private ContextMenuStrip imageListViewContextMenuStrip;
		private ToolStripMenuItem propertiesContextToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem editImageContextToolStripMenuItem;
		private ToolStripMenuItem editImageExternallyContextToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripMenuItem moveUpContextToolStripMenuItem;
		private ToolStripMenuItem moveDownContextToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripMenuItem deleteContextToolStripMenuItem;
		private ToolStripMenuItem moveContextToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator14;
		private ToolStripMenuItem importContextToolStripMenuItem;
		private ToolStripMenuItem reimportFromSameLocationContextToolStripMenuItem;
		private ToolStripMenuItem reimportFromOtherLocationContextToolStripMenuItem;
		private ImageList imageListViewImageList;
		private ToolStripStatusLabel imageCountToolStripStatusLabel;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ToolStripMenuItem showversionsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator15;
		private ToolStripMenuItem showversionsToolStripMenuItem1;
		private ToolStripMenuItem releaseImageToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator16;
		private ToolStripMenuItem releaseImageToolStripMenuItem;
		private ToolStripButton openToolStripButton;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripMenuItem openContextToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem forwardImageForReleasingToolStripMenuItem;
		private NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
		private ToolStripMenuItem showReferences2ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem selectallToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator18;
		private ToolStripSeparator toolStripSeparator17;
		private ToolStripMenuItem selectallToolStripMenuItem;
		private ToolStripButton pasteFromClipboardToolStripButton;
		private ToolStripMenuItem copyImageToClipboardToolStripMenuItem;
		private SplitContainer assetManagementImagesAlbumSplitContainer;
		private ToolStripSeparator toolStripSeparator19;
		private ToolStripButton toolStripButton1;
		private ToolStripMenuItem editAlbumToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator20;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl albumListView;
		private ColumnHeader columnHeader2;
		private Label label2;
		private Label label3;
		private ContextMenuStrip albumContextMenuStrip;
		private ToolStripMenuItem toolStripMenuItem2;
		private ImageList imageList1;
		private ToolStripSeparator toolStripSeparator21;
		private ToolStripMenuItem exportToolStripMenuItem;

		/// <summary>
		/// Disposes the designer component container, which owns the context menus and image lists,
		/// before the base form disposes itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout. Several menu items, context items and toolbar buttons share
		/// one Click handler, so the three entry points for a command always behave alike. The
		/// album list's DoubleClick is also wired to imageListView_DoubleClick.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AssetManagementImagesForm));
			toolStripContainer1 = new ToolStripContainer();
			panel1 = new Panel();
			assetManagementImagesAlbumSplitContainer = new SplitContainer();
			label1 = new Label();
			albumListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
			columnHeader2 = new ColumnHeader();
			albumContextMenuStrip = new ContextMenuStrip(components);
			toolStripMenuItem2 = new ToolStripMenuItem();
			imageList1 = new ImageList(components);
			previewSplitContainer = new NorvoFen.RuntimeGui.UI.SplitContainerFix();
			label2 = new Label();
			imageListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
			columnHeader1 = new ColumnHeader();
			imageListViewContextMenuStrip = new ContextMenuStrip(components);
			propertiesContextToolStripMenuItem = new ToolStripMenuItem();
			openContextToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator15 = new ToolStripSeparator();
			showversionsToolStripMenuItem1 = new ToolStripMenuItem();
			toolStripMenuItem1 = new ToolStripMenuItem();
			releaseImageToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator11 = new ToolStripSeparator();
			editImageContextToolStripMenuItem = new ToolStripMenuItem();
			editImageExternallyContextToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator12 = new ToolStripSeparator();
			moveUpContextToolStripMenuItem = new ToolStripMenuItem();
			moveDownContextToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator13 = new ToolStripSeparator();
			showReferences2ToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator5 = new ToolStripSeparator();
			deleteContextToolStripMenuItem = new ToolStripMenuItem();
			moveContextToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator14 = new ToolStripSeparator();
			selectallToolStripMenuItem1 = new ToolStripMenuItem();
			toolStripSeparator18 = new ToolStripSeparator();
			importContextToolStripMenuItem = new ToolStripMenuItem();
			reimportFromSameLocationContextToolStripMenuItem = new ToolStripMenuItem();
			reimportFromOtherLocationContextToolStripMenuItem = new ToolStripMenuItem();
			imageListViewImageList = new ImageList(components);
			label3 = new Label();
			previewControl = new NorvoFen.RuntimeGui.UI.ImagePreviewUserControl();
			supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
			buttonNoImage = new Button();
			buttonOK = new Button();
			buttonCancel = new Button();
			buttonHelp = new Button();
			mainToolStrip = new ToolStrip();
			propertiesToolStripButton = new ToolStripButton();
			openToolStripButton = new ToolStripButton();
			toolStripSeparator8 = new ToolStripSeparator();
			editImageToolStripButton = new ToolStripButton();
			editImageExternallyToolStripButton = new ToolStripButton();
			toolStripSeparator9 = new ToolStripSeparator();
			deleteToolStripButton = new ToolStripButton();
			moveToolStripButton = new ToolStripButton();
			toolStripSeparator10 = new ToolStripSeparator();
			importToolStripButton = new ToolStripButton();
			pasteFromClipboardToolStripButton = new ToolStripButton();
			toolStripButton7 = new ToolStripSeparator();
			showHideImagePreviewToolStripButton = new ToolStripButton();
			toolStripButton9 = new ToolStripSeparator();
			moveUpToolStripButton = new ToolStripButton();
			moveDownToolStripButton = new ToolStripButton();
			toolStripSeparator19 = new ToolStripSeparator();
			toolStripButton1 = new ToolStripButton();
			mainMenuStrip = new MenuStrip();
			editToolStripMenuItem = new ToolStripMenuItem();
			propertiesToolStripMenuItem = new ToolStripMenuItem();
			openToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			editImageToolStripMenuItem = new ToolStripMenuItem();
			editImageExternallyToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			editAlbumToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator20 = new ToolStripSeparator();
			moveUpToolStripMenuItem = new ToolStripMenuItem();
			moveDownToolStripMenuItem = new ToolStripMenuItem();
			orderByNameAscendingToolStripMenuItem = new ToolStripMenuItem();
			orderByNameDescendingToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator3 = new ToolStripSeparator();
			deleteToolStripMenuItem = new ToolStripMenuItem();
			moveToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator17 = new ToolStripSeparator();
			selectallToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator4 = new ToolStripSeparator();
			importToolStripMenuItem = new ToolStripMenuItem();
			reimportFromSameLocationToolStripMenuItem = new ToolStripMenuItem();
			reimportFromOtherLocationToolStripMenuItem = new ToolStripMenuItem();
			viewToolStripMenuItem = new ToolStripMenuItem();
			showhideImagePreviewToolStripMenuItem = new ToolStripMenuItem();
			extrasToolStripMenuItem = new ToolStripMenuItem();
			copyImageToClipboardToolStripMenuItem = new ToolStripMenuItem();
			copyImageFilePathToolStripMenuItem = new ToolStripMenuItem();
			copyImageObjectIDToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator6 = new ToolStripSeparator();
			showversionsToolStripMenuItem = new ToolStripMenuItem();
			forwardImageForReleasingToolStripMenuItem = new ToolStripMenuItem();
			releaseImageToolStripMenuItem1 = new ToolStripMenuItem();
			toolStripSeparator16 = new ToolStripSeparator();
			showReferencesToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator7 = new ToolStripSeparator();
			checkForOrphanedImagesToolStripMenuItem = new ToolStripMenuItem();
			statusStrip = new StatusStrip();
			standardToolStripStatusLabel = new ToolStripStatusLabel();
			toolStripStatusLabel1 = new ToolStripStatusLabel();
			imageCountToolStripStatusLabel = new ToolStripStatusLabel();
			exportToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator21 = new ToolStripSeparator();
			toolStripContainer1.ContentPanel.SuspendLayout();
			toolStripContainer1.TopToolStripPanel.SuspendLayout();
			toolStripContainer1.SuspendLayout();
			panel1.SuspendLayout();
			assetManagementImagesAlbumSplitContainer.Panel1.SuspendLayout();
			assetManagementImagesAlbumSplitContainer.Panel2.SuspendLayout();
			assetManagementImagesAlbumSplitContainer.SuspendLayout();
			albumContextMenuStrip.SuspendLayout();
			previewSplitContainer.Panel1.SuspendLayout();
			previewSplitContainer.Panel2.SuspendLayout();
			previewSplitContainer.SuspendLayout();
			imageListViewContextMenuStrip.SuspendLayout();
			mainToolStrip.SuspendLayout();
			mainMenuStrip.SuspendLayout();
			statusStrip.SuspendLayout();
			SuspendLayout();

			// toolStripContainer1
			toolStripContainer1.BottomToolStripPanelVisible = false;
			toolStripContainer1.ContentPanel.Controls.Add(panel1);
			resources.ApplyResources(toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			resources.ApplyResources(toolStripContainer1, "toolStripContainer1");
			toolStripContainer1.LeftToolStripPanelVisible = false;
			toolStripContainer1.Name = "toolStripContainer1";
			toolStripContainer1.RightToolStripPanelVisible = false;
			toolStripContainer1.TopToolStripPanel.Controls.Add(mainToolStrip);

			// panel1
			panel1.Controls.Add(assetManagementImagesAlbumSplitContainer);
			panel1.Controls.Add(supportOptionsControl);
			panel1.Controls.Add(buttonNoImage);
			panel1.Controls.Add(buttonOK);
			panel1.Controls.Add(buttonCancel);
			panel1.Controls.Add(buttonHelp);
			resources.ApplyResources(panel1, "panel1");
			panel1.Name = "panel1";

			// assetManagementImagesAlbumSplitContainer
			resources.ApplyResources(assetManagementImagesAlbumSplitContainer, "assetManagementImagesAlbumSplitContainer");
			assetManagementImagesAlbumSplitContainer.FixedPanel = FixedPanel.Panel1;
			assetManagementImagesAlbumSplitContainer.Name = "assetManagementImagesAlbumSplitContainer";
			assetManagementImagesAlbumSplitContainer.Panel1.Controls.Add(label1);
			assetManagementImagesAlbumSplitContainer.Panel1.Controls.Add(albumListView);
			assetManagementImagesAlbumSplitContainer.Panel2.Controls.Add(previewSplitContainer);

			// label1
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";

			// albumListView
			resources.ApplyResources(albumListView, "albumListView");
			albumListView.AutoCheckSelected = true;
			albumListView.Columns.AddRange(new ColumnHeader[] {columnHeader2});
			albumListView.ContextMenuStrip = albumContextMenuStrip;
			albumListView.FullRowSelect = true;
			albumListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			albumListView.HideSelection = false;
			albumListView.Name = "albumListView";
			albumListView.SmallImageList = imageList1;
			albumListView.UseCompatibleStateImageBehavior = false;
			albumListView.UseTriStateCheckBoxes = false;
			albumListView.View = View.Details;
			albumListView.SelectedIndexChanged += albumComboBox_SelectedIndexChanged;
			albumListView.DoubleClick += imageListView_DoubleClick;
			albumListView.SizeChanged += albumListView_SizeChanged;

			// columnHeader2
			resources.ApplyResources(columnHeader2, "columnHeader2");

			// albumContextMenuStrip
			albumContextMenuStrip.Items.AddRange(new ToolStripItem[] {toolStripMenuItem2});
			albumContextMenuStrip.Name = "albumContextMenuStrip";
			resources.ApplyResources(albumContextMenuStrip, "albumContextMenuStrip");

			// toolStripMenuItem2
			resources.ApplyResources(toolStripMenuItem2, "toolStripMenuItem2");
			toolStripMenuItem2.Name = "toolStripMenuItem2";
			toolStripMenuItem2.Click += buttonEditAlbum_Click;

			// imageList1
			imageList1.ImageStream = (ImageListStreamer) resources.GetObject("imageList1.ImageStream");
			imageList1.TransparentColor = Color.Transparent;
			imageList1.Images.SetKeyName(0, "category");

			// previewSplitContainer
			resources.ApplyResources(previewSplitContainer, "previewSplitContainer");
			previewSplitContainer.FixedPanel = FixedPanel.Panel1;
			previewSplitContainer.Name = "previewSplitContainer";
			previewSplitContainer.Panel1.Controls.Add(label2);
			previewSplitContainer.Panel1.Controls.Add(imageListView);
			previewSplitContainer.Panel2.Controls.Add(label3);
			previewSplitContainer.Panel2.Controls.Add(previewControl);

			// label2
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";

			// imageListView
			resources.ApplyResources(imageListView, "imageListView");
			imageListView.AutoCheckSelected = true;
			imageListView.Columns.AddRange(new ColumnHeader[] {columnHeader1});
			imageListView.ContextMenuStrip = imageListViewContextMenuStrip;
			imageListView.FullRowSelect = true;
			imageListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			imageListView.HideSelection = false;
			imageListView.Name = "imageListView";
			imageListView.SmallImageList = imageListViewImageList;
			imageListView.UseCompatibleStateImageBehavior = false;
			imageListView.UseTriStateCheckBoxes = false;
			imageListView.View = View.Details;
			imageListView.SelectedIndexChanged += imageListView_SelectedIndexChanged;
			imageListView.DoubleClick += imageListView_DoubleClick;
			imageListView.SizeChanged += imageListView_SizeChanged;

			// columnHeader1
			resources.ApplyResources(columnHeader1, "columnHeader1");

			// imageListViewContextMenuStrip
			imageListViewContextMenuStrip.Items.AddRange(new ToolStripItem[]
				{
					propertiesContextToolStripMenuItem,
					openContextToolStripMenuItem,
					toolStripSeparator15,
					showversionsToolStripMenuItem1,
					toolStripMenuItem1,
					releaseImageToolStripMenuItem,
					toolStripSeparator11,
					editImageContextToolStripMenuItem,
					editImageExternallyContextToolStripMenuItem,
					toolStripSeparator12,
					moveUpContextToolStripMenuItem,
					moveDownContextToolStripMenuItem,
					toolStripSeparator13,
					showReferences2ToolStripMenuItem,
					toolStripSeparator5,
					deleteContextToolStripMenuItem,
					moveContextToolStripMenuItem,
					toolStripSeparator14,
					selectallToolStripMenuItem1,
					toolStripSeparator18,
					importContextToolStripMenuItem,
					reimportFromSameLocationContextToolStripMenuItem,
					reimportFromOtherLocationContextToolStripMenuItem,
					toolStripSeparator21,
					exportToolStripMenuItem
				});
			imageListViewContextMenuStrip.Name = "contextMenuStrip1";
			resources.ApplyResources(imageListViewContextMenuStrip, "imageListViewContextMenuStrip");
			imageListViewContextMenuStrip.Opening += imageListViewContextMenuStrip_Opening;

			// propertiesContextToolStripMenuItem
			resources.ApplyResources(propertiesContextToolStripMenuItem, "propertiesContextToolStripMenuItem");
			propertiesContextToolStripMenuItem.Name = "propertiesContextToolStripMenuItem";
			propertiesContextToolStripMenuItem.Click += propertiesToolStripMenuItem_Click;

			// openContextToolStripMenuItem
			resources.ApplyResources(openContextToolStripMenuItem, "openContextToolStripMenuItem");
			openContextToolStripMenuItem.Name = "openContextToolStripMenuItem";
			openContextToolStripMenuItem.Click += openToolStripButton_Click;

			// toolStripSeparator15
			toolStripSeparator15.Name = "toolStripSeparator15";
			resources.ApplyResources(toolStripSeparator15, "toolStripSeparator15");

			// showversionsToolStripMenuItem1
			resources.ApplyResources(showversionsToolStripMenuItem1, "showversionsToolStripMenuItem1");
			showversionsToolStripMenuItem1.Name = "showversionsToolStripMenuItem1";
			showversionsToolStripMenuItem1.Click += showversionsToolStripMenuItem_Click;

			// toolStripMenuItem1
			resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
			toolStripMenuItem1.Name = "toolStripMenuItem1";
			toolStripMenuItem1.Click += forwardImageForReleasingToolStripMenuItem_Click;

			// releaseImageToolStripMenuItem
			resources.ApplyResources(releaseImageToolStripMenuItem, "releaseImageToolStripMenuItem");
			releaseImageToolStripMenuItem.Name = "releaseImageToolStripMenuItem";
			releaseImageToolStripMenuItem.Click += releaseImageToolStripMenuItem_Click;

			// toolStripSeparator11
			toolStripSeparator11.Name = "toolStripSeparator11";
			resources.ApplyResources(toolStripSeparator11, "toolStripSeparator11");

			// editImageContextToolStripMenuItem
			resources.ApplyResources(editImageContextToolStripMenuItem, "editImageContextToolStripMenuItem");
			editImageContextToolStripMenuItem.Name = "editImageContextToolStripMenuItem";
			editImageContextToolStripMenuItem.Click += editImageToolStripMenuItem_Click;

			// editImageExternallyContextToolStripMenuItem
			resources.ApplyResources(editImageExternallyContextToolStripMenuItem, "editImageExternallyContextToolStripMenuItem");
			editImageExternallyContextToolStripMenuItem.Name = "editImageExternallyContextToolStripMenuItem";
			editImageExternallyContextToolStripMenuItem.Click += editImageExternallyToolStripMenuItem_Click;

			// toolStripSeparator12
			toolStripSeparator12.Name = "toolStripSeparator12";
			resources.ApplyResources(toolStripSeparator12, "toolStripSeparator12");

			// moveUpContextToolStripMenuItem
			resources.ApplyResources(moveUpContextToolStripMenuItem, "moveUpContextToolStripMenuItem");
			moveUpContextToolStripMenuItem.Name = "moveUpContextToolStripMenuItem";
			moveUpContextToolStripMenuItem.Click += moveUpToolStripMenuItem_Click;

			// moveDownContextToolStripMenuItem
			resources.ApplyResources(moveDownContextToolStripMenuItem, "moveDownContextToolStripMenuItem");
			moveDownContextToolStripMenuItem.Name = "moveDownContextToolStripMenuItem";
			moveDownContextToolStripMenuItem.Click += moveDownToolStripMenuItem_Click;

			// toolStripSeparator13
			toolStripSeparator13.Name = "toolStripSeparator13";
			resources.ApplyResources(toolStripSeparator13, "toolStripSeparator13");

			// showReferences2ToolStripMenuItem
			resources.ApplyResources(showReferences2ToolStripMenuItem, "showReferences2ToolStripMenuItem");
			showReferences2ToolStripMenuItem.Name = "showReferences2ToolStripMenuItem";
			showReferences2ToolStripMenuItem.Click += showReferencesToolStripMenuItem_Click;

			// toolStripSeparator5
			toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");

			// deleteContextToolStripMenuItem
			resources.ApplyResources(deleteContextToolStripMenuItem, "deleteContextToolStripMenuItem");
			deleteContextToolStripMenuItem.Name = "deleteContextToolStripMenuItem";
			deleteContextToolStripMenuItem.Click += deleteToolStripMenuItem_Click;

			// moveContextToolStripMenuItem
			resources.ApplyResources(moveContextToolStripMenuItem, "moveContextToolStripMenuItem");
			moveContextToolStripMenuItem.Name = "moveContextToolStripMenuItem";
			moveContextToolStripMenuItem.Click += moveToolStripMenuItem_Click;

			// toolStripSeparator14
			toolStripSeparator14.Name = "toolStripSeparator14";
			resources.ApplyResources(toolStripSeparator14, "toolStripSeparator14");

			// selectallToolStripMenuItem1
			selectallToolStripMenuItem1.Name = "selectallToolStripMenuItem1";
			resources.ApplyResources(selectallToolStripMenuItem1, "selectallToolStripMenuItem1");
			selectallToolStripMenuItem1.Click += selectallToolStripMenuItem_Click;

			// toolStripSeparator18
			toolStripSeparator18.Name = "toolStripSeparator18";
			resources.ApplyResources(toolStripSeparator18, "toolStripSeparator18");

			// importContextToolStripMenuItem
			resources.ApplyResources(importContextToolStripMenuItem, "importContextToolStripMenuItem");
			importContextToolStripMenuItem.Name = "importContextToolStripMenuItem";
			importContextToolStripMenuItem.Click += importToolStripMenuItem_Click;

			// reimportFromSameLocationContextToolStripMenuItem
			reimportFromSameLocationContextToolStripMenuItem.Name = "reimportFromSameLocationContextToolStripMenuItem";
			resources.ApplyResources(reimportFromSameLocationContextToolStripMenuItem, "reimportFromSameLocationContextToolStripMenuItem");
			reimportFromSameLocationContextToolStripMenuItem.Click += reimportFromSameLocationToolStripMenuItem_Click;

			// reimportFromOtherLocationContextToolStripMenuItem
			reimportFromOtherLocationContextToolStripMenuItem.Name = "reimportFromOtherLocationContextToolStripMenuItem";
			resources.ApplyResources(reimportFromOtherLocationContextToolStripMenuItem, "reimportFromOtherLocationContextToolStripMenuItem");
			reimportFromOtherLocationContextToolStripMenuItem.Click += reimportFromOtherLocationToolStripMenuItem_Click;

			// imageListViewImageList
			imageListViewImageList.ImageStream = (ImageListStreamer) resources.GetObject("imageListViewImageList.ImageStream");
			imageListViewImageList.TransparentColor = Color.Transparent;
			imageListViewImageList.Images.SetKeyName(0, "image");
			imageListViewImageList.Images.SetKeyName(1, "image_notfound");

			// label3
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";

			// previewControl
			resources.ApplyResources(previewControl, "previewControl");
			previewControl.Image = null;
			previewControl.Name = "previewControl";

			// supportOptionsControl
			resources.ApplyResources(supportOptionsControl, "supportOptionsControl");
			supportOptionsControl.MaximumSize = new Size(142, 17);
			supportOptionsControl.MinimumSize = new Size(142, 17);
			supportOptionsControl.Name = "supportOptionsControl";
			supportOptionsControl.TabStop = false;

			// buttonNoImage
			resources.ApplyResources(buttonNoImage, "buttonNoImage");
			buttonNoImage.DialogResult = DialogResult.OK;
			buttonNoImage.Name = "buttonNoImage";
			buttonNoImage.UseVisualStyleBackColor = true;
			buttonNoImage.Click += buttonNoImage_Click;

			// buttonOK
			resources.ApplyResources(buttonOK, "buttonOK");
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Name = "buttonOK";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += buttonOK_Click;

			// buttonCancel
			resources.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Name = "buttonCancel";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += buttonCancel_Click;

			// buttonHelp
			resources.ApplyResources(buttonHelp, "buttonHelp");
			buttonHelp.Name = "buttonHelp";
			buttonHelp.UseVisualStyleBackColor = true;
			buttonHelp.Click += buttonHelp_Click;

			// mainToolStrip
			resources.ApplyResources(mainToolStrip, "mainToolStrip");
			mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			mainToolStrip.Items.AddRange(new ToolStripItem[]
				{
					propertiesToolStripButton,
					openToolStripButton,
					toolStripSeparator8,
					editImageToolStripButton,
					editImageExternallyToolStripButton,
					toolStripSeparator9,
					deleteToolStripButton,
					moveToolStripButton,
					toolStripSeparator10,
					importToolStripButton,
					pasteFromClipboardToolStripButton,
					toolStripButton7,
					showHideImagePreviewToolStripButton,
					toolStripButton9,
					moveUpToolStripButton,
					moveDownToolStripButton,
					toolStripSeparator19,
					toolStripButton1
				});
			mainToolStrip.Name = "mainToolStrip";
			mainToolStrip.Stretch = true;

			// propertiesToolStripButton
			propertiesToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(propertiesToolStripButton, "propertiesToolStripButton");
			propertiesToolStripButton.Name = "propertiesToolStripButton";
			propertiesToolStripButton.Click += propertiesToolStripMenuItem_Click;

			// openToolStripButton
			openToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(openToolStripButton, "openToolStripButton");
			openToolStripButton.Name = "openToolStripButton";
			openToolStripButton.Click += openToolStripButton_Click;

			// toolStripSeparator8
			toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(toolStripSeparator8, "toolStripSeparator8");

			// editImageToolStripButton
			editImageToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(editImageToolStripButton, "editImageToolStripButton");
			editImageToolStripButton.Name = "editImageToolStripButton";
			editImageToolStripButton.Click += editImageToolStripMenuItem_Click;

			// editImageExternallyToolStripButton
			editImageExternallyToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(editImageExternallyToolStripButton, "editImageExternallyToolStripButton");
			editImageExternallyToolStripButton.Name = "editImageExternallyToolStripButton";
			editImageExternallyToolStripButton.Click += editImageExternallyToolStripMenuItem_Click;

			// toolStripSeparator9
			toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(toolStripSeparator9, "toolStripSeparator9");

			// deleteToolStripButton
			deleteToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(deleteToolStripButton, "deleteToolStripButton");
			deleteToolStripButton.Name = "deleteToolStripButton";
			deleteToolStripButton.Click += deleteToolStripMenuItem_Click;

			// moveToolStripButton
			moveToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(moveToolStripButton, "moveToolStripButton");
			moveToolStripButton.Name = "moveToolStripButton";
			moveToolStripButton.Click += moveToolStripMenuItem_Click;

			// toolStripSeparator10
			toolStripSeparator10.Name = "toolStripSeparator10";
			resources.ApplyResources(toolStripSeparator10, "toolStripSeparator10");

			// importToolStripButton
			resources.ApplyResources(importToolStripButton, "importToolStripButton");
			importToolStripButton.Name = "importToolStripButton";
			importToolStripButton.Click += importToolStripMenuItem_Click;

			// pasteFromClipboardToolStripButton
			resources.ApplyResources(pasteFromClipboardToolStripButton, "pasteFromClipboardToolStripButton");
			pasteFromClipboardToolStripButton.Name = "pasteFromClipboardToolStripButton";
			pasteFromClipboardToolStripButton.Click += pasteFromClipboardToolStripButton_Click;

			// toolStripButton7
			toolStripButton7.Name = "toolStripButton7";
			resources.ApplyResources(toolStripButton7, "toolStripButton7");

			// showHideImagePreviewToolStripButton
			showHideImagePreviewToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(showHideImagePreviewToolStripButton, "showHideImagePreviewToolStripButton");
			showHideImagePreviewToolStripButton.Name = "showHideImagePreviewToolStripButton";
			showHideImagePreviewToolStripButton.Click += showhideImagePreviewToolStripMenuItem_Click;

			// toolStripButton9
			toolStripButton9.Name = "toolStripButton9";
			resources.ApplyResources(toolStripButton9, "toolStripButton9");

			// moveUpToolStripButton
			moveUpToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(moveUpToolStripButton, "moveUpToolStripButton");
			moveUpToolStripButton.Name = "moveUpToolStripButton";
			moveUpToolStripButton.Click += moveUpToolStripMenuItem_Click;

			// moveDownToolStripButton
			moveDownToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(moveDownToolStripButton, "moveDownToolStripButton");
			moveDownToolStripButton.Name = "moveDownToolStripButton";
			moveDownToolStripButton.Click += moveDownToolStripMenuItem_Click;

			// toolStripSeparator19
			toolStripSeparator19.Name = "toolStripSeparator19";
			resources.ApplyResources(toolStripSeparator19, "toolStripSeparator19");

			// toolStripButton1
			toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButton1, "toolStripButton1");
			toolStripButton1.Name = "toolStripButton1";
			toolStripButton1.Click += buttonEditAlbum_Click;

			// mainMenuStrip
			resources.ApplyResources(mainMenuStrip, "mainMenuStrip");
			mainMenuStrip.Items.AddRange(new ToolStripItem[]
				{
					editToolStripMenuItem,
					viewToolStripMenuItem,
					extrasToolStripMenuItem
				});
			mainMenuStrip.Name = "mainMenuStrip";

			// editToolStripMenuItem
			editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
				{
					propertiesToolStripMenuItem,
					openToolStripMenuItem,
					toolStripSeparator1,
					editImageToolStripMenuItem,
					editImageExternallyToolStripMenuItem,
					toolStripSeparator2,
					editAlbumToolStripMenuItem,
					toolStripSeparator20,
					moveUpToolStripMenuItem,
					moveDownToolStripMenuItem,
					orderByNameAscendingToolStripMenuItem,
					orderByNameDescendingToolStripMenuItem,
					toolStripSeparator3,
					deleteToolStripMenuItem,
					moveToolStripMenuItem,
					toolStripSeparator17,
					selectallToolStripMenuItem,
					toolStripSeparator4,
					importToolStripMenuItem,
					reimportFromSameLocationToolStripMenuItem,
					reimportFromOtherLocationToolStripMenuItem
				});
			editToolStripMenuItem.Name = "editToolStripMenuItem";
			resources.ApplyResources(editToolStripMenuItem, "editToolStripMenuItem");

			// propertiesToolStripMenuItem
			resources.ApplyResources(propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
			propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
			propertiesToolStripMenuItem.Click += propertiesToolStripMenuItem_Click;

			// openToolStripMenuItem
			resources.ApplyResources(openToolStripMenuItem, "openToolStripMenuItem");
			openToolStripMenuItem.Name = "openToolStripMenuItem";
			openToolStripMenuItem.Click += openToolStripButton_Click;

			// toolStripSeparator1
			toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");

			// editImageToolStripMenuItem
			resources.ApplyResources(editImageToolStripMenuItem, "editImageToolStripMenuItem");
			editImageToolStripMenuItem.Name = "editImageToolStripMenuItem";
			editImageToolStripMenuItem.Click += editImageToolStripMenuItem_Click;

			// editImageExternallyToolStripMenuItem
			resources.ApplyResources(editImageExternallyToolStripMenuItem, "editImageExternallyToolStripMenuItem");
			editImageExternallyToolStripMenuItem.Name = "editImageExternallyToolStripMenuItem";
			editImageExternallyToolStripMenuItem.Click += editImageExternallyToolStripMenuItem_Click;

			// toolStripSeparator2
			toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");

			// editAlbumToolStripMenuItem
			resources.ApplyResources(editAlbumToolStripMenuItem, "editAlbumToolStripMenuItem");
			editAlbumToolStripMenuItem.Name = "editAlbumToolStripMenuItem";
			editAlbumToolStripMenuItem.Click += buttonEditAlbum_Click;

			// toolStripSeparator20
			toolStripSeparator20.Name = "toolStripSeparator20";
			resources.ApplyResources(toolStripSeparator20, "toolStripSeparator20");

			// moveUpToolStripMenuItem
			resources.ApplyResources(moveUpToolStripMenuItem, "moveUpToolStripMenuItem");
			moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
			moveUpToolStripMenuItem.Click += moveUpToolStripMenuItem_Click;

			// moveDownToolStripMenuItem
			resources.ApplyResources(moveDownToolStripMenuItem, "moveDownToolStripMenuItem");
			moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
			moveDownToolStripMenuItem.Click += moveDownToolStripMenuItem_Click;

			// orderByNameAscendingToolStripMenuItem
			resources.ApplyResources(orderByNameAscendingToolStripMenuItem, "orderByNameAscendingToolStripMenuItem");
			orderByNameAscendingToolStripMenuItem.Name = "orderByNameAscendingToolStripMenuItem";
			orderByNameAscendingToolStripMenuItem.Click += orderByNameAscendingToolStripMenuItem_Click;

			// orderByNameDescendingToolStripMenuItem
			resources.ApplyResources(orderByNameDescendingToolStripMenuItem, "orderByNameDescendingToolStripMenuItem");
			orderByNameDescendingToolStripMenuItem.Name = "orderByNameDescendingToolStripMenuItem";
			orderByNameDescendingToolStripMenuItem.Click += orderByNameDescendingToolStripMenuItem_Click;

			// toolStripSeparator3
			toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");

			// deleteToolStripMenuItem
			resources.ApplyResources(deleteToolStripMenuItem, "deleteToolStripMenuItem");
			deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			deleteToolStripMenuItem.Click += deleteToolStripMenuItem_Click;

			// moveToolStripMenuItem
			resources.ApplyResources(moveToolStripMenuItem, "moveToolStripMenuItem");
			moveToolStripMenuItem.Name = "moveToolStripMenuItem";
			moveToolStripMenuItem.Click += moveToolStripMenuItem_Click;

			// toolStripSeparator17
			toolStripSeparator17.Name = "toolStripSeparator17";
			resources.ApplyResources(toolStripSeparator17, "toolStripSeparator17");

			// selectallToolStripMenuItem
			selectallToolStripMenuItem.Name = "selectallToolStripMenuItem";
			resources.ApplyResources(selectallToolStripMenuItem, "selectallToolStripMenuItem");
			selectallToolStripMenuItem.Click += selectallToolStripMenuItem_Click;

			// toolStripSeparator4
			toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");

			// importToolStripMenuItem
			resources.ApplyResources(importToolStripMenuItem, "importToolStripMenuItem");
			importToolStripMenuItem.Name = "importToolStripMenuItem";
			importToolStripMenuItem.Click += importToolStripMenuItem_Click;

			// reimportFromSameLocationToolStripMenuItem
			reimportFromSameLocationToolStripMenuItem.Name = "reimportFromSameLocationToolStripMenuItem";
			resources.ApplyResources(reimportFromSameLocationToolStripMenuItem, "reimportFromSameLocationToolStripMenuItem");
			reimportFromSameLocationToolStripMenuItem.Click += reimportFromSameLocationToolStripMenuItem_Click;

			// reimportFromOtherLocationToolStripMenuItem
			reimportFromOtherLocationToolStripMenuItem.Name = "reimportFromOtherLocationToolStripMenuItem";
			resources.ApplyResources(reimportFromOtherLocationToolStripMenuItem, "reimportFromOtherLocationToolStripMenuItem");
			reimportFromOtherLocationToolStripMenuItem.Click += reimportFromOtherLocationToolStripMenuItem_Click;

			// viewToolStripMenuItem
			viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {showhideImagePreviewToolStripMenuItem});
			viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			resources.ApplyResources(viewToolStripMenuItem, "viewToolStripMenuItem");

			// showhideImagePreviewToolStripMenuItem
			resources.ApplyResources(showhideImagePreviewToolStripMenuItem, "showhideImagePreviewToolStripMenuItem");
			showhideImagePreviewToolStripMenuItem.Name = "showhideImagePreviewToolStripMenuItem";
			showhideImagePreviewToolStripMenuItem.Click += showhideImagePreviewToolStripMenuItem_Click;

			// extrasToolStripMenuItem
			extrasToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
				{
					copyImageToClipboardToolStripMenuItem,
					copyImageFilePathToolStripMenuItem,
					copyImageObjectIDToolStripMenuItem,
					toolStripSeparator6,
					showversionsToolStripMenuItem,
					forwardImageForReleasingToolStripMenuItem,
					releaseImageToolStripMenuItem1,
					toolStripSeparator16,
					showReferencesToolStripMenuItem,
					toolStripSeparator7,
					checkForOrphanedImagesToolStripMenuItem
				});
			extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
			resources.ApplyResources(extrasToolStripMenuItem, "extrasToolStripMenuItem");

			// copyImageToClipboardToolStripMenuItem
			resources.ApplyResources(copyImageToClipboardToolStripMenuItem, "copyImageToClipboardToolStripMenuItem");
			copyImageToClipboardToolStripMenuItem.Name = "copyImageToClipboardToolStripMenuItem";
			copyImageToClipboardToolStripMenuItem.Click += copyImageToClipboardToolStripMenuItem_Click;

			// copyImageFilePathToolStripMenuItem
			resources.ApplyResources(copyImageFilePathToolStripMenuItem, "copyImageFilePathToolStripMenuItem");
			copyImageFilePathToolStripMenuItem.Name = "copyImageFilePathToolStripMenuItem";
			copyImageFilePathToolStripMenuItem.Click += copyImageFilePathToolStripMenuItem_Click;

			// copyImageObjectIDToolStripMenuItem
			copyImageObjectIDToolStripMenuItem.Name = "copyImageObjectIDToolStripMenuItem";
			resources.ApplyResources(copyImageObjectIDToolStripMenuItem, "copyImageObjectIDToolStripMenuItem");
			copyImageObjectIDToolStripMenuItem.Click += copyImageObjectIDToolStripMenuItem_Click;

			// toolStripSeparator6
			toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(toolStripSeparator6, "toolStripSeparator6");

			// showversionsToolStripMenuItem
			resources.ApplyResources(showversionsToolStripMenuItem, "showversionsToolStripMenuItem");
			showversionsToolStripMenuItem.Name = "showversionsToolStripMenuItem";
			showversionsToolStripMenuItem.Click += showversionsToolStripMenuItem_Click;

			// forwardImageForReleasingToolStripMenuItem
			resources.ApplyResources(forwardImageForReleasingToolStripMenuItem, "forwardImageForReleasingToolStripMenuItem");
			forwardImageForReleasingToolStripMenuItem.Name = "forwardImageForReleasingToolStripMenuItem";
			forwardImageForReleasingToolStripMenuItem.Click += forwardImageForReleasingToolStripMenuItem_Click;

			// releaseImageToolStripMenuItem1
			resources.ApplyResources(releaseImageToolStripMenuItem1, "releaseImageToolStripMenuItem1");
			releaseImageToolStripMenuItem1.Name = "releaseImageToolStripMenuItem1";
			releaseImageToolStripMenuItem1.Click += releaseImageToolStripMenuItem_Click;

			// toolStripSeparator16
			toolStripSeparator16.Name = "toolStripSeparator16";
			resources.ApplyResources(toolStripSeparator16, "toolStripSeparator16");

			// showReferencesToolStripMenuItem
			resources.ApplyResources(showReferencesToolStripMenuItem, "showReferencesToolStripMenuItem");
			showReferencesToolStripMenuItem.Name = "showReferencesToolStripMenuItem";
			showReferencesToolStripMenuItem.Click += showReferencesToolStripMenuItem_Click;

			// toolStripSeparator7
			toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(toolStripSeparator7, "toolStripSeparator7");

			// checkForOrphanedImagesToolStripMenuItem
			resources.ApplyResources(checkForOrphanedImagesToolStripMenuItem, "checkForOrphanedImagesToolStripMenuItem");
			checkForOrphanedImagesToolStripMenuItem.Name = "checkForOrphanedImagesToolStripMenuItem";
			checkForOrphanedImagesToolStripMenuItem.Click += checkForOrphanedImagesToolStripMenuItem_Click;

			// statusStrip
			resources.ApplyResources(statusStrip, "statusStrip");
			statusStrip.Items.AddRange(new ToolStripItem[]
				{
					standardToolStripStatusLabel,
					toolStripStatusLabel1,
					imageCountToolStripStatusLabel
				});
			statusStrip.Name = "statusStrip";

			// standardToolStripStatusLabel
			standardToolStripStatusLabel.Name = "standardToolStripStatusLabel";
			resources.ApplyResources(standardToolStripStatusLabel, "standardToolStripStatusLabel");

			// toolStripStatusLabel1
			toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			resources.ApplyResources(toolStripStatusLabel1, "toolStripStatusLabel1");
			toolStripStatusLabel1.Spring = true;

			// imageCountToolStripStatusLabel
			imageCountToolStripStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
			resources.ApplyResources(imageCountToolStripStatusLabel, "imageCountToolStripStatusLabel");
			imageCountToolStripStatusLabel.Name = "imageCountToolStripStatusLabel";

			// exportToolStripMenuItem
			exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			resources.ApplyResources(exportToolStripMenuItem, "exportToolStripMenuItem");
			exportToolStripMenuItem.Click += exportToolStripMenuItem_Click;

			// toolStripSeparator21
			toolStripSeparator21.Name = "toolStripSeparator21";
			resources.ApplyResources(toolStripSeparator21, "toolStripSeparator21");

			// AssetManagementImagesForm
			AcceptButton = buttonOK;
			AutoScaleMode = AutoScaleMode.None;
			CancelButton = buttonCancel;
			resources.ApplyResources(this, "$this");
			Controls.Add(toolStripContainer1);
			Controls.Add(statusStrip);
			Controls.Add(mainMenuStrip);
			MainMenuStrip = mainMenuStrip;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AssetManagementImagesForm";
			ShowInTaskbar = false;
			Load += AssetManagementImagesForm_Load;
			Activated += AssetManagementImagesForm_Activated;
			Enter += AssetManagementImagesForm_Enter;
			FormClosing += AssetManagementImagesForm_FormClosing;
			toolStripContainer1.ContentPanel.ResumeLayout(false);
			toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			toolStripContainer1.TopToolStripPanel.PerformLayout();
			toolStripContainer1.ResumeLayout(false);
			toolStripContainer1.PerformLayout();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			assetManagementImagesAlbumSplitContainer.Panel1.ResumeLayout(false);
			assetManagementImagesAlbumSplitContainer.Panel1.PerformLayout();
			assetManagementImagesAlbumSplitContainer.Panel2.ResumeLayout(false);
			assetManagementImagesAlbumSplitContainer.ResumeLayout(false);
			albumContextMenuStrip.ResumeLayout(false);
			previewSplitContainer.Panel1.ResumeLayout(false);
			previewSplitContainer.Panel1.PerformLayout();
			previewSplitContainer.Panel2.ResumeLayout(false);
			previewSplitContainer.Panel2.PerformLayout();
			previewSplitContainer.ResumeLayout(false);
			imageListViewContextMenuStrip.ResumeLayout(false);
			mainToolStrip.ResumeLayout(false);
			mainToolStrip.PerformLayout();
			mainMenuStrip.ResumeLayout(false);
			mainMenuStrip.PerformLayout();
			statusStrip.ResumeLayout(false);
			statusStrip.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		#region Constructor

		public AssetManagementImagesForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Derives every command's state from three counts: whether an album is selected, how many
		/// images are selected and how many are listed. It is called after selection changes,
		/// reloads and edits, and on activation and context-menu opening, so handlers that read
		/// SelectedItems[0] rely on it having disabled them for the wrong selection size.
		/// </summary>
		public override void UpdateUI()
		{
			base.UpdateUI();

			bool isCategorySelected = albumListView.SelectedItems.Count > 0;
			int nCountSelectedAssets = imageListView.SelectedItems.Count;
			int nCountAllAssets = imageListView.Items.Count;
			
			// Multi-image commands need a selected album and at least one selected image, and
			// single-image commands additionally need exactly one.
			bool canStartAssetOperation = isCategorySelected && (nCountSelectedAssets > 0);
			bool isSingleAsset = canStartAssetOperation && (nCountSelectedAssets == 1);

			// Select-all is offered only in None or MultiSelect mode and only while some rows are
			// still unselected; with 3 rows and 3 selected it is disabled.
			selectallToolStripMenuItem.Enabled = selectallToolStripMenuItem1.Enabled = (_selectionMode == AssetSelectionMode.MultiSelect || _selectionMode == AssetSelectionMode.None) &&
			                                 imageListView.Items.Count > 0 && imageListView.SelectedItems.Count < imageListView.Items.Count;

			// Without a selected album the image list is disabled, since it is then empty.
			imageListView.Enabled = isCategorySelected;

			// In management mode OK only closes the window, so it is always enabled.
			if(_selectionMode == AssetSelectionMode.None)
			{
				buttonOK.Enabled = true;
				imageListView.MultiSelect = true;
			}
			else if (_selectionMode == AssetSelectionMode.SingleSelect)
			{
				// A single-select picker accepts exactly one image, and the list is switched to
				// single selection to match.
				buttonOK.Enabled = isSingleAsset;
				imageListView.MultiSelect = false;
			}
			else
			{
				buttonOK.Enabled = canStartAssetOperation;
				imageListView.MultiSelect = true;
			}

			propertiesToolStripMenuItem.Enabled = propertiesContextToolStripMenuItem.Enabled = propertiesToolStripButton.Enabled = isSingleAsset;
			openToolStripMenuItem.Enabled = openContextToolStripMenuItem.Enabled = openToolStripButton.Enabled = isSingleAsset;

			editImageToolStripMenuItem.Enabled = editImageContextToolStripMenuItem.Enabled = editImageToolStripButton.Enabled = isSingleAsset;
			editImageExternallyToolStripMenuItem.Enabled = editImageExternallyContextToolStripMenuItem.Enabled = editImageExternallyToolStripButton.Enabled = isSingleAsset;

			// Sorting by name is offered only when there are at least two images to reorder.
			orderByNameAscendingToolStripMenuItem.Enabled = nCountAllAssets > 1;
			orderByNameDescendingToolStripMenuItem.Enabled = nCountAllAssets > 1;

			deleteToolStripMenuItem.Enabled = deleteContextToolStripMenuItem.Enabled = deleteToolStripButton.Enabled = canStartAssetOperation;
			moveToolStripMenuItem.Enabled = moveContextToolStripMenuItem.Enabled = moveToolStripButton.Enabled = canStartAssetOperation;
			exportToolStripMenuItem.Enabled = canStartAssetOperation;

			importToolStripMenuItem.Enabled = importContextToolStripMenuItem.Enabled = importToolStripButton.Enabled = true;
			reimportFromSameLocationToolStripMenuItem.Enabled = reimportFromSameLocationContextToolStripMenuItem.Enabled = canStartAssetOperation;
			reimportFromOtherLocationToolStripMenuItem.Enabled = reimportFromOtherLocationContextToolStripMenuItem.Enabled = canStartAssetOperation;

			copyImageFilePathToolStripMenuItem.Enabled = copyImageObjectIDToolStripMenuItem.Enabled = copyImageToClipboardToolStripMenuItem.Enabled = isSingleAsset;

			showReferencesToolStripMenuItem.Enabled = showReferences2ToolStripMenuItem.Enabled = isSingleAsset;
			checkForOrphanedImagesToolStripMenuItem.Enabled = true;

			showhideImagePreviewToolStripMenuItem.Enabled = showHideImagePreviewToolStripButton.Enabled = true;
			showhideImagePreviewToolStripMenuItem.Checked = showHideImagePreviewToolStripButton.Checked = IsPreviewVisible;

			// SelectedIndices[0] is only evaluated once isSingleAsset is true, because &&
			// short-circuits, so an empty selection cannot index out of range. With 4 rows and
			// index 0 selected, up is disabled and down enabled; with index 3 selected, the
			// reverse.
			moveUpToolStripMenuItem.Enabled = moveUpContextToolStripMenuItem.Enabled = moveUpToolStripButton.Enabled = isSingleAsset &&
			                                                                                       nCountAllAssets > 1 && imageListView.SelectedIndices[0] > 0;
			moveDownToolStripMenuItem.Enabled = moveDownContextToolStripMenuItem.Enabled = moveDownToolStripButton.Enabled = isSingleAsset &&
			                                                                                         nCountAllAssets > 1 && imageListView.SelectedIndices[0] < nCountAllAssets - 1;

			// Sets a provisional value that the workflow branch below overrides for a single
			// selection and the else branch clears.
			showversionsToolStripMenuItem.Enabled = showversionsToolStripMenuItem1.Enabled = isSingleAsset && IsWorkflowEnabled;
			if (IsWorkflowEnabled)
			{
				bool canRelease = false;
				bool canForwardToPublish = false;

				// Release and forward stay disabled unless the workflow manager enables its
				// context items. The loop stops asking CanPerform once one selected image allows
				// release.
				if (Host.Current.WebProject.WorkflowManager.EnableWorkflowContextMenuItems)
				{
					foreach (ListViewItem viewItem in imageListView.SelectedItems)
					{
						WebImageAsset image = (WebImageAsset) viewItem.Tag;
						WorkflowPerformReason reason;

						if (!canRelease && Host.Current.WebProject.WorkflowManager.CanPerform(
							image, UserPagePermission.Release, out reason))
						{
							canRelease = true;
						}

						// Forwarding for release is offered if any selected image is in the Saved
						// workflow state.
						if (!canForwardToPublish && image.WorkflowState == WorkflowState.Saved)
						{
							canForwardToPublish = true;
						}
					}
				}

				// Showing versions depends on the current user holding Release permission on at
				// least one page, not on the selected image.
				bool canShowVersions = false;
				WebUser user = Host.Current.WebProject.Settings.CurrentUser;
				if (user != null && user.HasPermissionsOnAnyPage(UserPagePermission.Release))
				{
					canShowVersions = true;
				}

				releaseImageToolStripMenuItem.Enabled = releaseImageToolStripMenuItem1.Enabled = canRelease;
				forwardImageForReleasingToolStripMenuItem.Enabled = toolStripMenuItem1.Enabled = canForwardToPublish;

				// With several images selected, the versions items keep the false value from the
				// provisional assignment above.
				if (isSingleAsset)
				{
					showversionsToolStripMenuItem.Enabled = showversionsToolStripMenuItem1.Enabled = canShowVersions;
				}
			}
			else
			{
				releaseImageToolStripMenuItem.Enabled = releaseImageToolStripMenuItem1.Enabled = false;
				showversionsToolStripMenuItem.Enabled = showversionsToolStripMenuItem1.Enabled = false;
				forwardImageForReleasingToolStripMenuItem.Enabled = toolStripMenuItem1.Enabled = false;
			}

			// The status text uses GetInfosString, which reads the size recorded by the last
			// UpdatePreview, so it is only shown for a single selection.
			if (isSingleAsset)
			{
				WebImageAsset image = imageListView.SelectedItems[0].Tag as WebImageAsset;
				if (image != null)
				{
					string infos = GetInfosString(image);
					standardToolStripStatusLabel.Text = infos;
				}
				else
				{
					standardToolStripStatusLabel.Text = String.Empty;
				}
			}
			else
			{
				standardToolStripStatusLabel.Text = String.Empty;
			}

			// The count label is rewritten only when the row count differs from the last one
			// written.
			if(_lastItemCount != imageListView.Items.Count)
			{
				_lastItemCount = imageListView.Items.Count;
				string status = String.Format(Resources.Str_UIAssets_ImagesCount, imageListView.Items.Count);
				imageCountToolStripStatusLabel.Text = status;
			}
			// Paste is re-evaluated from the clipboard on every call, which is why activation and
			// focus also call UpdateUI.
			pasteFromClipboardToolStripButton.Enabled = Clipboard.ContainsImage();
		}

		/// <summary>
		/// None means plain management; SingleSelect and MultiSelect turn the form into a picker
		/// and affect OK, multi-selection, double-click and the button layout in Load.
		/// </summary>
		private AssetSelectionMode _selectionMode;
		public AssetSelectionMode SelectionMode
		{
			get
			{
				return _selectionMode;
			}
			set
			{
				_selectionMode = value;
			}
		}

		public bool EnableNoneButton
		{
			get
			{
				return _enableNoneButton;
			}
			set
			{
				_enableNoneButton = value;
			}
		}

		/// <summary>
		/// Set to true by OK and by None, and to false by Cancel. Closing the window any other way
		/// leaves whatever value it already had, initially false.
		/// </summary>
		private bool _wasClosedWithOK;
		public bool WasClosedWithOK
		{
			get
			{
				return _wasClosedWithOK;
			}
		}

		/// <summary>
		/// The getter returns the first chosen image, or null when none is chosen. The setter
		/// replaces the whole selection with the given image, or empties it when the value is null
		/// or empty.
		/// </summary>
		public WebImageAsset SelectedAsset
		{
			get
			{
				if (_selectedAssets.Count > 0)
				{
					return _selectedAssets[0];
				}
				return null;
			}
			set
			{
				_selectedAssets.Clear();
				if(!DBObjectBase.IsNullOrEmpty(value))
				{
					_selectedAssets.Add(value);
				}
			}
		}

		/// <summary>
		/// Exposes the chosen images as a typed array, in the order buttonOK_Click read them from
		/// the list selection.
		/// </summary>
		public WebImageAsset[] SelectedAssets
		{
			get
			{
				return (WebImageAsset[])_selectedAssets.ToArray(typeof(WebImageAsset));
			}
		}

		/// <summary>
		/// Tracks the album whose images are listed; ReloadGrid, Reload and buttonOK_Click update
		/// it. Setting it from outside also marks the form as a picker, and paste uses the getter
		/// as the target album.
		/// </summary>
		private WebAssetCategory _selectedAssetCategory;
		public WebAssetCategory AssetCategory
		{
			get
			{
				return _selectedAssetCategory;
			}
			set
			{
				_selectedAssetCategory = value;
				_isSelectingCategory = true;
			}
		}

		/// <summary>
		/// Setting the flag alone does not change the layout; UpdatePreview must run afterwards to
		/// collapse or show the preview pane.
		/// </summary>
		public bool IsPreviewVisible
		{
			get
			{
				return _isPreviewVisible;
			}
			set
			{
				_isPreviewVisible = value;
			}
		}

		#endregion

		#region IExternEditNotify Members

		/// <summary>
		/// The article and start-editing callbacks have empty bodies; this form reacts only to
		/// image modifications and stops.
		/// </summary>
		public void OnStartEditingItem(WebArticle item, FileInfo path)
		{
		}

		public void OnStartEditingItem(WebImageAsset item, FileInfo path)
		{
		}

		public void OnExternalModifiedItem(WebArticle item, FileInfo path)
		{
		}

		/// <summary>
		/// Refreshes the preview only when the modified image is the single selected row (matched
		/// by ID, not by instance), then ends the light editing session for that image in every
		/// case.
		/// </summary>
		public void OnExternalModifiedItem(WebImageAsset item, FileInfo path)
		{
			if (imageListView.SelectedItems.Count == 1)
			{
				WebImageAsset selectedImage = (WebImageAsset) imageListView.SelectedItems[0].Tag;
				if (!DBObjectBase.IsNullOrEmpty(selectedImage) && selectedImage.ID == item.ID)
				{
					UpdatePreview();
				}
			}
			Host.Current.ExternEditManager.StopEditingItemLight(item);
		}

		public void OnExternalModifiedItems(ExternalEditModifyItem[] items)
		{
		}

		public void OnStopEditingItem(WebArticle item, FileInfo path, ExternalEditStopAction action)
		{
		}

		/// <summary>
		/// Stores the image whenever external editing stops, whatever stop action is reported.
		/// </summary>
		public void OnStopEditingItem(WebImageAsset item, FileInfo path, ExternalEditStopAction action)
		{
			item.Store();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Rebuilds the album list from all image categories and selects the album whose ID matches
		/// categoryToSelect. IDs are compared because the passed object may be a different
		/// instance. If nothing matches, the first album is selected, or none when there are no
		/// albums. The handler is then called directly, so ReloadGrid runs once the list is
		/// complete; ReloadGrid(false) reloads only if the selected album differs from the one
		/// already listed.
		/// </summary>
		private void FillCategoriesCombo(WebAssetCategory categoryToSelect)
		{
			WebAssetCategoryCollection categories = Host.Current.WebProject.AssetManager.GetAssetCategoriesByType(AssetType.Image);

			ListViewItem itemToSelect = null;

			albumListView.Items.Clear();

			if (categories != null && categories.Count > 0)
			{
				foreach (WebAssetCategory category in categories)
				{
					ListViewItem item = new ListViewItem();
					item.Text = category.Name;
					item.ImageKey = "category";
					item.Tag = category;
					albumListView.Items.Add(item);

					if (categoryToSelect != null && category.ID == categoryToSelect.ID)
					{
						itemToSelect = item;
					}
				}
			}
			if (itemToSelect == null)
			{
				if (albumListView.Items.Count <= 0)
				{
					albumListView.SelectedItems.Clear();
				}
				else
				{
					albumListView.Items[0].Selected = true;
				}
			}
			else
			{
				itemToSelect.Selected = true;
			}

			albumComboBox_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Focuses the list, then selects, focuses and scrolls to the first row whose image ID
		/// matches. The existing selection is not cleared, and nothing happens when the ID is not
		/// listed.
		/// </summary>
		private void SelectImage(int id)
		{
			foreach (ListViewItem viewItem in imageListView.Items)
			{
				WebImageAsset image = (WebImageAsset) viewItem.Tag;

				if(image.ID == id)
				{
					imageListView.Focus();
					viewItem.Selected = true;
					viewItem.Focused = true;
					viewItem.EnsureVisible();
					break;
				}
			}
		}
		
		/// <summary>
		/// Reloads when forced, or when the selected album differs by ID from the listed one. Since
		/// &amp;&amp; binds tighter than ||, the check reads force || (album selected &amp;&amp;
		/// tag is a category &amp;&amp; ID differs). Example: with album 7 listed, reselecting 7
		/// does nothing and selecting 9 reloads.
		/// </summary>
		private void ReloadGrid(bool force)
		{
			if (force || ( albumListView.SelectedItems.Count > 0 && 
				(albumListView.SelectedItems[0].Tag is WebAssetCategory)) && ( _selectedAssetCategory == null || ( ((WebAssetCategory)albumListView.SelectedItems[0].Tag).ID != _selectedAssetCategory.ID )) )
			{
				// A forced reload with no album selected sets the current album to null, which
				// makes Reload clear the list.
				_selectedAssetCategory = albumListView.SelectedItems.Count <= 0 ? null : (WebAssetCategory) albumListView.SelectedItems[0].Tag;
				Reload(_selectedAssetCategory);

				UpdateUI();
			}
		}

		/// <summary>
		/// Shows the preview pane and displays the file only for exactly one selected image whose
		/// source file exists, recording its pixel size and byte length for GetInfosString.
		/// Otherwise the recorded values are reset to zero so no stale size appears in the status
		/// bar. It ends with UpdateUI so the status text matches the preview.
		/// </summary>
		private void UpdatePreview()
		{
			if(_isPreviewVisible)
			{
				previewSplitContainer.Panel2Collapsed = false;

				bool wasAnythingDisplayed = false;

				if(imageListView.SelectedItems.Count == 1)
				{
					WebImageAsset image = imageListView.SelectedItems[0].Tag as WebImageAsset;
					if (image != null)
					{
						FileInfo source = image.SourceFilePath;
						if(source.Exists)
						{
							previewControl.ResetError();
							_currentImageOriginalSize = previewControl.DisplayFile(source);
							_currentImageFileSize = (int) source.Length;
							wasAnythingDisplayed = true;
						}
					}
				}
				if(!wasAnythingDisplayed)
				{
					_currentImageOriginalSize.Width = 0;
					_currentImageOriginalSize.Height = 0;
					_currentImageFileSize = 0;
					previewControl.HideImage();
				}
			} else
			{
				// A hidden preview collapses the right panel and clears the control, leaving the
				// recorded size unchanged; GetInfosString then ignores that size because it checks
				// IsPreviewVisible.
				previewSplitContainer.Panel2Collapsed = true;
				previewControl.HideImage();
			}
			UpdateUI();
		}

		/// <summary>
		/// Guards against nested reloads: while a reload runs, list changes raise selection events
		/// that lead back here, and those inner calls are skipped.
		/// </summary>
		private bool _insideReload;
		/// <summary>
		/// Holds the pixel size of the image in the preview, or 0 by 0 when nothing is shown.
		/// </summary>
		private Size _currentImageOriginalSize;
		private int _currentImageFileSize;
		
		private void Reload()
		{
			Reload(_selectedAssetCategory);
		}

		/// <summary>
		/// Stores the edits of the rows still listed before they are cleared, then loads the latest
		/// version of the album's images and rebuilds the rows. A null album gives an empty list.
		/// The guard is reset in finally so an exception cannot block later reloads.
		/// </summary>
		private void Reload(WebAssetCategory imageAssetCategory)
		{
			if (_insideReload == false)
			{
				_insideReload = true;

				try
				{
					_selectedAssetCategory = imageAssetCategory;
					// Must run before AddImageAssetsToListView, because the Edited flags live only
					// on the objects in the rows about to be discarded.
					Commit();

					WebImageAssetCollection assets = _selectedAssetCategory == null
						? null
						: Host.Current.WebProject.AssetManager.GetImageAssetsByCategoryID(_selectedAssetCategory.ID,
							VersioningVersion.Latest);

					AddImageAssetsToListView(assets);

					UpdatePreview();
				}
				finally
				{
					_insideReload = false;
				}
			}
		}

		/// <summary>
		/// Clears the list first, so a null collection leaves it empty.
		/// </summary>
		private void AddImageAssetsToListView(WebImageAssetCollection assets)
		{
			imageListView.Items.Clear();
			if (assets != null)
			{
				foreach (WebImageAsset asset in assets)
				{
					AddImageAssetToListView(asset);
				}
			}
		}

		/// <summary>
		/// Resets the commit flag so a freshly added asset is not stored again by the next Commit.
		/// It returns the new row so callers can select it.
		/// </summary>
		private ListViewItem AddImageAssetToListView(WebAssetWithPhysicalFile asset)
		{
			ListViewItem item = new ListViewItem();

			asset.CommitState = CommitState.None;
			UpdateImageAssetInListView(item, asset);

			imageListView.Items.Add(item);
			return item;
		}

		/// <summary>
		/// Sets the text and Tag and picks the icon and colour. Outside simple-list mode, a missing
		/// source file shows the image_notfound icon in red.
		/// </summary>
		private void UpdateImageAssetInListView(ListViewItem item, WebAssetWithPhysicalFile asset)
		{
			if (_useSimpleLists)
			{
				item.Text = asset.Name;
				item.Tag = asset;
				item.ImageKey = "image";
				item.ForeColor = SystemColors.WindowText;
				return;
			}

			item.Text = asset.Name;
			item.Tag = asset;
			if (asset.SourceFilePath.Exists)
			{
				item.ImageKey = "image";
				item.ForeColor = SystemColors.WindowText;
			}
			else
			{
				item.ImageKey = "image_notfound";
				item.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Unlike SelectImage, clears the existing selection before selecting the match, and
		/// neither focuses nor scrolls the list.
		/// </summary>
		private void SelectImageAssetByID(int imageAssetID)
		{
			foreach (ListViewItem item in imageListView.Items)
			{
				WebImageAsset asset = (WebImageAsset) item.Tag;
				if (asset.ID == imageAssetID)
				{
					imageListView.SelectedItems.Clear();
					item.Selected = true;
					break;
				}
			}
		}

		/// <summary>
		/// Sorts the rows by name with redraw paused, lets the list control assign order positions
		/// from the new row order, stores the edited images, and rebuilds the list from the store.
		/// </summary>
		private void OrderByName(bool ascending)
		{
			using(new TemporaryRedrawPauser(imageListView))
			{
				imageListView.ListViewItemSorter = new ImageGridControlNameSorter(ascending);
				imageListView.Sort();
				imageListView.ListViewItemSorter = null;
				imageListView.EnsureItemsOrderPositionsSet(Host.Current.ThreadPoolManager, null, AsynchronousMode.NoAsynchronousMode, null);
				Commit();
				Reload();
			}
		}

		/// <summary>
		/// Stores only images that are still listed and flagged Edited, then clears their flag, so
		/// calling it twice stores each change once. Every row's Tag must be a DBObjectBase.
		/// </summary>
		private void Commit()
		{
			foreach (ListViewItem item in imageListView.Items)
			{
				DBObjectBase obj = (DBObjectBase)item.Tag;
				if(obj.CommitState == CommitState.Edited)
				{
					obj.Store();
					obj.CommitState = CommitState.None;
				}
			}
		}

		/// <summary>
		/// Only the sign of by matters: any positive value moves the single selected row down one
		/// place, and zero or a negative value moves it up one place. Order positions are ensured
		/// before and after the move so they follow the visible order.
		/// </summary>
		private void MoveSelectedItem(int by)
		{
			using (new TemporaryRedrawPauser(imageListView))
			{
				imageListView.EnsureItemsOrderPositionsSet(Host.Current.ThreadPoolManager, null, AsynchronousMode.NoAsynchronousMode, null);

				if (by > 0)
				{
					imageListView.MoveItemDownByOne(imageListView.SelectedItems[0]);
				}
				else
				{
					imageListView.MoveItemUpByOne(imageListView.SelectedItems[0]);
				}

				imageListView.EnsureItemsOrderPositionsSet(Host.Current.ThreadPoolManager, null, AsynchronousMode.NoAsynchronousMode, null);
			}
		}


		/// <summary>
		/// Builds the status text: width, height and size in KB with the description when the
		/// preview shows a measured image, otherwise the description alone. The KB value is at
		/// least 1, so 500 bytes gives 500/1024 = 0, shown as 1, and 3000 bytes gives 2. Line
		/// breaks are then flattened to ", ", so "A\r\nB" becomes "A, B".
		/// </summary>
		private string GetInfosString(WebAsset image)
		{
			string info;
			if(IsPreviewVisible && _currentImageOriginalSize.Width > 0 && _currentImageOriginalSize.Height > 0)
			{
				info = String.Format(Resources.Str_UIAssets_ImageInfoString,
					_currentImageOriginalSize.Width, _currentImageOriginalSize.Height, Math.Max(1,_currentImageFileSize /1024), image.Description);
			}
			else
			{
				info = image.Description;
			}

			string returnInfo = info;

			returnInfo = returnInfo.Trim();
			returnInfo = returnInfo.Replace("\r\n", "\n");
			returnInfo = returnInfo.Replace("\r", "\n");
			returnInfo = returnInfo.Replace("\n", ", ");
			// The two passes reduce runs of up to four spaces to one: four become two, then one.
			returnInfo = returnInfo.Replace("  ", " ");
			returnInfo = returnInfo.Replace("  ", " ");
			return returnInfo;
		}

		/// <summary>
		/// Opens a single-file picker filtered to common image types, starting from the given path,
		/// and owned by the active form. It returns null when the user cancels or no file name
		/// comes back.
		/// </summary>
		private static FileInfo browseForFile(string initial)
		{
			using (OpenFileDialog d = new OpenFileDialog())
			{
				d.Filter = Resources.Str_UIPageItems_ImageFiles + "|*.bmp;*.jpg;*.jpeg;*.tif;*.tiff;*.png;*.gif";
				d.FilterIndex = 0;
				d.InitialDirectory = initial;
				d.CheckFileExists = true;
				d.Multiselect = false;
				if (d.ShowDialog(Form.ActiveForm) == DialogResult.OK)
				{
					if (String.IsNullOrEmpty(d.FileName))
					{
						return null;
					}
					return new FileInfo(d.FileName);
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Returns false when workflow is off for the project. When it is on, it returns true if no
		/// album is selected, and otherwise the selected album's own workflow flag.
		/// </summary>
		private bool IsWorkflowEnabled
		{
			get
			{
				if (Host.Current.WebProject.Settings.IsWorkflowEnabled)
				{
					WebAssetCategory currentCategory = albumListView.SelectedItems.Count <= 0 ? null : (WebAssetCategory) albumListView.SelectedItems[0].Tag;
					if(currentCategory==null || DBObjectBase.IsNullOrEmpty(currentCategory))
					{
						return true;
					}
					return currentCategory.IsWorkflowEnabled;
				}

				return false;
			}
		}

		#endregion

		#region Event Handler

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			ExecuteHelp();
		}

		/// <summary>
		/// Edits a temporary copy so the source file is untouched until the user confirms. After OK
		/// in the editor, the user either overwrites the existing image or creates a new asset from
		/// the edited copy. The temporary file is deleted in finally, also after cancelling or an
		/// error.
		/// </summary>
		private void editImageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Reads the first selected row without a check, relying on UpdateUI to enable this
			// command only for a single selection.
			ListViewItem item = imageListView.SelectedItems[0];
			WebImageAsset image = item.Tag as WebImageAsset;
			if (image != null)
			{
				using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, image))
				{
					FileInfo file = image.SourceFilePath;
					FileInfo tempName = new WebImageAssetDirector(image).GetTemporaryImageFilePath();

					try
					{
						ProducerFileHelper.CopyFile(file, tempName);

						using (EditImageForm imageForm = new EditImageForm())
						{
							imageForm.ImageFilePath = tempName.FullName;
							DialogResult result = imageForm.ShowDialog(this);
							if (result == DialogResult.OK)
							{
								MessageBoxEx messageBox = MessageBoxEx.CreateMessageBox();
								messageBox.IsNonBlockingGui = Host.Current.IsNonblockingGui;
								messageBox.Text = Resources.Str_UIAssets_NewNameText;
								messageBox.Caption = RuntimeBaseConfiguration.ApplicationTitle;
								messageBox.Icon = MessageBoxExIcon.Question;
								messageBox.AddButton(Resources.Str_UIAssets_Existing, true);
								messageBox.AddButton(Resources.Str_UIAssets_New);
								MessageBoxExResult choice = messageBox.Show(this);
								// Index 1 is the second button added, the "new" choice. Any other
								// choice, including the default first button, copies the edited
								// file back over the source and only marks the image Edited, so it
								// is stored by the next Commit.
								if (choice.ButtonIndex == 1)
								{
									//neu archiv und neueintrag
									WebImageAsset newImage = new WebImageAssetDirector(image).CreateCopyOfImageAsset(tempName);
									imageListView.SelectedItems.Clear();
									AddImageAssetToListView(newImage).Selected = true;
								}
								else
								{
									ProducerFileHelper.CopyFile(tempName, file);
									image.CommitState = CommitState.Edited;
									UpdateImageAssetInListView(item, image);
								}

								UpdatePreview();
							}
						}
					}
					finally
					{
						SafeFileOperations.SafeDeleteFile(tempName.FullName);
					}
				}
			}
		}

		/// <summary>
		/// Edits a copy in the properties dialog so that Cancel leaves the listed image unchanged.
		/// On OK the values are copied back and the image is marked Edited for the next Commit.
		/// </summary>
		private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ListViewItem item = imageListView.SelectedItems[0];
			WebImageAsset image = item.Tag as WebImageAsset;
			if (image != null)
			{
				using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, image))
				{
					WebImageAsset temp = new WebImageAsset(Host.Current.WebProject);
					temp.CopyFrom(image);
					using (EditImagePropertiesForm dlg = new EditImagePropertiesForm())
					{
						dlg.ImageAsset = temp;
						if (dlg.ShowDialog(this) == DialogResult.OK)
						{
							image.CopyFrom(temp);
							image.CommitState = CommitState.Edited;

							UpdateImageAssetInListView(item, image);
							UpdateUI();
						}
					}
				}
			}
		}

		/// <summary>
		/// Only starts an external editing session; the results come back through
		/// OnExternalModifiedItem and OnStopEditingItem.
		/// </summary>
		private void editImageExternallyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			WebImageAsset image = imageListView.SelectedItems[0].Tag as WebImageAsset;
			if (image != null)
			{
				using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit,image))
				{
					Host.Current.ExternEditManager.StartEditingItemLight(image);
				}
			}
		}

		private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MoveSelectedItem(-1);
		}

		private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MoveSelectedItem(1);
		}

		private void orderByNameAscendingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OrderByName(true);
		}

		private void orderByNameDescendingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OrderByName(false);
		}

		/// <summary>
		/// Asks for confirmation through DeleteUsedElementForm and deletes the selected images. A
		/// progress window is shown only for five or more selected rows. If every selected image is
		/// flagged not deletable, nothing happens at all.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (imageListView.SelectedItems.Count > 0)
			{
				using (LongProgressGuiSingleThreaded longProgress =
					new LongProgressGuiSingleThreaded(this, imageListView.SelectedItems.Count >= 5,
						LongProgressGuiSingleThreaded.CancelMode.Stop))
				{
					using (new TemporaryRedrawPauser(imageListView))
					{
						bool atLeastOneIsDeletable = false;
						foreach (ListViewItem item in imageListView.SelectedItems)
						{
							WebImageAsset image = (WebImageAsset) item.Tag;
							if (!image.IsNotDeletable)
							{
								atLeastOneIsDeletable = true;
							}
						}

						if (atLeastOneIsDeletable)
						{
							WebImageAssetCollection assetsToDelete = new WebImageAssetCollection();

							// Collects every selected image, each under a delete access check, for
							// the confirmation dialog.
							foreach (ListViewItem item in imageListView.SelectedItems)
							{
								WebImageAsset image = item.Tag as WebImageAsset;
								using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Delete, image))
								{
									assetsToDelete.Add(image);
								}
							}

							using (DeleteUsedElementForm deleteForm = new DeleteUsedElementForm())
							{
								deleteForm.SetElement(assetsToDelete);
								DialogResult dialogResult = deleteForm.ShowDialog(longProgress.Win32Window);
								if (dialogResult == DialogResult.OK)
								{
									// Copies the selection into a list first, because removing
									// rows while enumerating SelectedItems would change the
									// collection being iterated.
									List<ListViewItem> viewsToDelete = new List<ListViewItem>();
									foreach (ListViewItem item in imageListView.SelectedItems)
									{
										viewsToDelete.Add(item);
									}
									foreach (ListViewItem item in viewsToDelete)
									{
										WebImageAsset image = (WebImageAsset) item.Tag;
										if (image.IsNotDeletable)
										{
											continue;
										}
										((DBObjectBase) image).Delete();
										imageListView.Items.Remove(item);
									}
								}
								else if (dialogResult == DialogResult.Retry)
								{
									DialogResult = DialogResult.Cancel;
									Close();
									DeleteUsedElementForm.Goto(deleteForm.PageID, deleteForm.PageItemID);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Moves the selected images to the album chosen in the dialog; choosing the current album
		/// does nothing. Pending edits are stored first, each image is then stored with its new
		/// category ID, and a forced reload removes the moved rows from the current album.
		/// </summary>
		private void moveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			WebAssetCategory currentCategory = albumListView.SelectedItems.Count <= 0 ? null : (WebAssetCategory) albumListView.SelectedItems[0].Tag;

			using (AssetCategorySelectForm form = new AssetCategorySelectForm())
			{
				form.Initialize(currentCategory == null ? -1 : currentCategory.ID, AssetType.Image);
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					if (currentCategory == null || form.SelectedCategoryID != currentCategory.ID)
					{
						Commit();
						foreach (ListViewItem item in imageListView.SelectedItems)
						{
							WebImageAsset image = (WebImageAsset) item.Tag;
							using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, image))
							{
								image.CategoryID = form.SelectedCategoryID;
								image.Store();
							}
						}
						ReloadGrid(true);
					}
				}
			}
		}

		/// <summary>
		/// Runs the import dialog starting in the current album. If the import went into a
		/// different album, the album list is rebuilt with that album selected, which reloads the
		/// grid; otherwise the grid is reloaded in place. Only a single imported image is selected
		/// afterwards.
		/// </summary>
		private void importToolStripMenuItem_Click(object sender, EventArgs e)
		{
			WebAssetCategory currentCategory = albumListView.SelectedItems.Count <= 0 ? null : (WebAssetCategory) albumListView.SelectedItems[0].Tag;
			using (ImportImageForm importForm = new ImportImageForm())
			{
				importForm.Initialize(currentCategory);
				if (importForm.ShowDialog(this) == DialogResult.OK)
				{
					if (currentCategory != null && importForm.ImportToCategory.ID != currentCategory.ID)
					{
						FillCategoriesCombo(importForm.ImportToCategory);
					}
					else
					{
						ReloadGrid(true);
					}
					imageListView.Focus();

					IntCollection importedImageAssetIDs = importForm.ImportedImageAssetIDs;
					if (importedImageAssetIDs.Count == 1)
					{
						SelectImageAssetByID(importedImageAssetIDs[0]);
					}
				}
			}
		}

		/// <summary>
		/// Re-imports each selected image from the file it was last imported from. When that file
		/// is gone, the user picks a replacement starting from that path, and cancelling counts as
		/// a failure. Example: with 3 images selected, 2 files present and the third picker
		/// cancelled, the result dialog shows 2 succeeded and 1 failed.
		/// </summary>
		private void reimportFromSameLocationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (imageListView.SelectedItems.Count > 0)
			{
				using (new WaitCursor(this))
				{
					int count = 0;
					int failed = 0;

					List<ListViewItem> viewsToCheck = new List<ListViewItem>();

					foreach (ListViewItem itemP in imageListView.SelectedItems)
					{
						WebImageAsset image = (WebImageAsset) itemP.Tag;

						using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, image))
						{
							if (image.LastImportedFilePath.Exists)
							{
								image.PerformFileOperation_ReImport(image.LastImportedFilePath);

								//this potentially changes some attributes
								//in the ImageAsset.
								ImportFileForm.DecideAndStore(image);

								//later update 
								viewsToCheck.Add(itemP);
									
								count++;
							}
							else
							{
								//if it does not exist, browse to the parent path
								FileInfo fi = browseForFile(image.LastImportedFilePath.FullName);
								if (fi != null && fi.Exists)
								{
									image.PerformFileOperation_ReImport(fi);

									//this potentially changes some attributes
									//in the ImageAsset.
									ImportFileForm.DecideAndStore(image);
											
									//later update 
									viewsToCheck.Add(itemP);

									count++;
								}
								else
								{
									failed++;
								}
							}
						}
					}
					
					// The rows are refreshed only after the result dialog closes: each re-imported
					// image is reloaded from the store and redrawn, picking up attributes changed
					// by DecideAndStore.
					UpdatePreview();
					using (ReImportResultForm r = new ReImportResultForm())
					{
						r.Initialize(count, failed);
						r.ShowDialog(this);
					}

					//this refreshes the image properties on the screen
					foreach (ListViewItem item in viewsToCheck)
					{
						WebImageAsset webImageAsset = (WebImageAsset) item.Tag;
						webImageAsset.Refresh();
						UpdateImageAssetInListView(item, webImageAsset);
					}
				}
			}
		}

		/// <summary>
		/// Like re-importing from the same location, but always asks for a file for every selected
		/// image. A cancelled or missing choice counts as failed.
		/// </summary>
		private void reimportFromOtherLocationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (imageListView.SelectedItems.Count > 0)
			{
				using (new WaitCursor(this))
				{
					int count = 0;
					int failed = 0;

					List<ListViewItem> viewsToCheck = new List<ListViewItem>();

					foreach (ListViewItem itemP in imageListView.SelectedItems)
					{
						WebImageAsset image = (WebImageAsset) itemP.Tag;

						using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, image))
						{
							FileInfo fi = browseForFile(image.LastImportedFilePath.FullName);
							if (fi != null && fi.Exists)
							{
								image.PerformFileOperation_ReImport(fi);

								//this potentially changes some attributes
								//in the ImageAsset.
								ImportFileForm.DecideAndStore(image);

								//later update 
								viewsToCheck.Add(itemP);

								count++;
							}
							else
							{
								failed++;
							}
						}
					}
					
					UpdatePreview();
					using (ReImportResultForm r = new ReImportResultForm())
					{
						r.Initialize(count, failed);
						r.ShowDialog(this);
					}

					//this refreshes the image properties on the screen
					foreach (ListViewItem item in viewsToCheck)
					{
						WebImageAsset webImageAsset = (WebImageAsset) item.Tag;
						webImageAsset.Refresh();
						UpdateImageAssetInListView(item, webImageAsset);
					}
				}
			}
		}
		
		/// <summary>
		/// Flips the flag and lets UpdatePreview apply it; the new value is saved when the form
		/// closes.
		/// </summary>
		private void showhideImagePreviewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			IsPreviewVisible = !IsPreviewVisible;
			UpdatePreview();
		}

		/// <summary>
		/// Builds the path from the project's media images folder and the stored file name, rather
		/// than from SourceFilePath.
		/// </summary>
		private void copyImageFilePathToolStripMenuItem_Click(object sender, EventArgs e)
		{
			WebImageAsset currentImageAsset = imageListView.SelectedItems[0].Tag as WebImageAsset;
			if (currentImageAsset != null)
			{
				string fullPath = PathHelper.Combine(
					Host.Current.WebProject.Settings.MediaImagesFolder.FullName,
					currentImageAsset.SourceFileName);

				Clipboard.SetText(fullPath);
			}
		}

		private void copyImageObjectIDToolStripMenuItem_Click(object sender, EventArgs e)
		{
			WebImageAsset currentImageAsset = imageListView.SelectedItems[0].Tag as WebImageAsset;
			if (currentImageAsset != null)
			{
				string oid = "oid://image/" + currentImageAsset.ObjectID;
				Clipboard.SetText(oid);
			}
		}
		
		/// <summary>
		/// Shows where the single selected image is used. A Yes result with a non-zero page ID
		/// closes this form as Cancel and navigates to that page and page item.
		/// </summary>
		private void showReferencesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (imageListView.SelectedItems.Count == 1)
			{
				WebImageAsset currentImageAsset = imageListView.SelectedItems[0].Tag as WebImageAsset;
				using (ShowImageAssetUsageForm showImageassetUsageForm = new ShowImageAssetUsageForm())
				{
					showImageassetUsageForm.Initialize(currentImageAsset);
					DialogResult result = showImageassetUsageForm.ShowDialog(this);
					if (result == DialogResult.Yes && showImageassetUsageForm.PageID != 0)
					{
						DialogResult = DialogResult.Cancel;
						Close();
						DeleteUsedElementForm.Goto(showImageassetUsageForm.PageID, showImageassetUsageForm.PageItemID);
					}
				}
			}
		}
			
		/// <summary>
		/// Stores pending edits before the orphan check so it sees current data, then forces a
		/// reload afterwards so the list matches the store again.
		/// </summary>
		private void checkForOrphanedImagesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Commit();
			using (CheckOrphanedImageAssetsForm form = new CheckOrphanedImageAssetsForm())
			{
				form.ShowDialog(this);
			}
			ReloadGrid(true);
		}

		/// <summary>
		/// Called by the list and directly by FillCategoriesCombo and Load. It reloads only if the
		/// album actually changed, then selects the first image unless Load has suppressed
		/// automatic selection.
		/// </summary>
		private void albumComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ReloadGrid(false);
			UpdateUI();

			if (_dontSelectAssetAutomatically == false && imageListView.Items.Count > 0)
			{
				imageListView.Items[0].Selected = true;
			}
		}

		/// <summary>
		/// Pending edits are stored before the album dialog opens. After OK the current album is
		/// fetched again by ID and the album list rebuilt, so renamed albums show their new names;
		/// if no album matches, FillCategoriesCombo selects the first.
		/// </summary>
		private void buttonEditAlbum_Click(object sender, EventArgs e)
		{
			WebAssetCategory currentCategory = albumListView.SelectedItems.Count <= 0 ? null : (WebAssetCategory) albumListView.SelectedItems[0].Tag;
			using (AssetCategoriesForm form = new AssetCategoriesForm())
			{
				form.Initialize(currentCategory == null ? -1 : currentCategory.ID, AssetType.Image);
				Commit();
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					if (currentCategory != null)
					{
						WebAssetCategory newCategory = Host.Current.WebProject.AssetManager.GetAssetCategoryByID(currentCategory.ID);
						FillCategoriesCombo(newCategory);
					}
					else
					{
						FillCategoriesCombo(null);
					}
					UpdateUI();
				}
			}
		}

		/// <summary>
		/// Shared by both lists. UI state is recomputed first so OK's enabled state is current, and
		/// only picker modes turn a double-click into an OK click, which closes the form through
		/// the button's DialogResult.
		/// </summary>
		private void imageListView_DoubleClick(object sender, EventArgs e)
		{
			UpdateUI();
			if (buttonOK.Enabled)
			{
				if (_selectionMode == AssetSelectionMode.SingleSelect || _selectionMode == AssetSelectionMode.MultiSelect)
				{
					buttonOK.PerformClick();
				}
			}
		}
		
		private void imageListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdatePreview();
		}

		private void imageListView_SizeChanged(object sender, EventArgs e)
		{
			// Stretches the single column to 99% of the list width.
			FormHelper.ResizeListViewColumns(imageListView, new[] {0.99});
		}

		/// <summary>
		/// Runs the full OK logic (album saved, edits stored) and then empties the selection, so
		/// the caller sees WasClosedWithOK true with no chosen image.
		/// </summary>
		private void buttonNoImage_Click(object sender, EventArgs e)
		{
			buttonOK_Click(sender, e);
			_wasClosedWithOK = true;
			_selectedAssets.Clear();
		}

		/// <summary>
		/// Records the selected album and images as the dialog result and persists the album ID (0
		/// when none) for the next Load. It then stores pending edits. The form closes through the
		/// button's DialogResult.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (albumListView.SelectedItems.Count <= 0)
			{
				_selectedAssetCategory = null;
			}
			else
			{
				WebAssetCategory category = albumListView.SelectedItems.Count <= 0 ? null : (WebAssetCategory) albumListView.SelectedItems[0].Tag;
				_selectedAssetCategory = category;
			}

			_selectedAssets.Clear();
			if (imageListView.SelectedItems.Count > 0)
			{
				foreach (ListViewItem item in imageListView.SelectedItems)
				{
					_selectedAssets.Add((WebImageAsset)item.Tag);
				}
			}

			PersistanceHelper.SaveValue("AssetManagementImages.CategoryIDToSelect",
				(_selectedAssetCategory == null ? 0 : _selectedAssetCategory.ID));

			Commit();
			_wasClosedWithOK = true;
		}

		/// <summary>
		/// Restores the window and splitter layout, registers for external-edit callbacks, and
		/// chooses the initial album. It then fills the lists with automatic selection suppressed,
		/// so a preselected image can be selected instead of the first one, and sets up the buttons
		/// for management or picker use.
		/// </summary>
		private void AssetManagementImagesForm_Load(object sender, EventArgs e)
		{
			RestoreInformation info = new RestoreInformation();
			info.RespectWindowRatio = false;
			info.SuggestZoomPercent = 80;

			PersistanceHelper.RestoreState(this, info);

			PersistanceHelper.RestoreState(assetManagementImagesAlbumSplitContainer);
			PersistanceHelper.RestoreState(previewSplitContainer);

			CenterToParent();

			Host.Current.ExternEditManager.AddNotify(this);

			_useSimpleLists = ConvertHelper.ToBoolean(
				Host.Current.WebProject.AttributeManager.GetGlobalAttribute("use_simple_file_lists"));

			int categoryIDToSelect = ConvertHelper.ToInt32(
				PersistanceHelper.RestoreValue("AssetManagementImages.CategoryIDToSelect", 0));

			// In picker modes the preselected image's album overrides the persisted album ID.
			if (_selectionMode == AssetSelectionMode.MultiSelect || _selectionMode == AssetSelectionMode.SingleSelect)
			{
				if (!DBObjectBase.IsNullOrEmpty(SelectedAsset))
				{
					categoryIDToSelect = SelectedAsset.CategoryID;
				}
			}
			
			// The remaining fallbacks run only while no ID has been found: the AssetCategory set
			// by the caller, then the preselected image's album, then the first image album.
			// Example: persisted 0 and AssetCategory set to album 12 gives 12.
			if (categoryIDToSelect == 0 && !DBObjectBase.IsNullOrEmpty(_selectedAssetCategory))
			{
				categoryIDToSelect = _selectedAssetCategory.ID;
			}
			if (categoryIDToSelect == 0 && !DBObjectBase.IsNullOrEmpty(SelectedAsset))
			{
				WebAssetCategory webAssetCategory = Host.Current.WebProject.AssetManager.GetAssetCategoryByID(SelectedAsset.CategoryID);
				categoryIDToSelect = webAssetCategory.ID;
			}

			if (categoryIDToSelect == 0)
			{
				WebAssetCategoryCollection rootCategories = Host.Current.WebProject.AssetManager.GetAssetCategoriesByType(AssetType.Image);
				if (rootCategories != null && rootCategories.Count > 0)
				{
					categoryIDToSelect = rootCategories[0].ID;
				}
			}

			// The ID can still be 0 when no image albums exist; FillCategoriesCombo then selects
			// nothing, or the first album if it finds no match.
			WebAssetCategory categoryToSelect = Host.Current.WebProject.AssetManager.GetAssetCategoryByID(categoryIDToSelect);

			_dontSelectAssetAutomatically = true;

			try
			{				
				FillCategoriesCombo(categoryToSelect);
				if (!DBObjectBase.IsNullOrEmpty(SelectedAsset))
				{
					SelectImage(SelectedAsset.ID);
				}

				if (_selectionMode == AssetSelectionMode.MultiSelect || _selectionMode == AssetSelectionMode.SingleSelect || _isSelectingCategory)
				{
					buttonOK.Text = Resources.Str_UIAssets_OK;

					buttonCancel.Visible = true;
					buttonNoImage.Visible = EnableNoneButton;

					// Swaps the bounds of OK and Cancel, so OK takes the position Cancel had in
					// the designer layout.
					Rectangle r1 = buttonOK.Bounds;
					Rectangle r2 = buttonCancel.Bounds;

					buttonOK.Bounds = r2;
					buttonCancel.Bounds = r1;
				}
				else
				{
					buttonCancel.Visible = false;
					buttonNoImage.Visible = false;
				}

				// The persisted preview flag must be applied before UpdatePreview below, which
				// collapses or shows the pane accordingly.
				IsPreviewVisible = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("AssetManagementImages.IsImagePreviewVisible", IsPreviewVisible));
				albumComboBox_SelectedIndexChanged(null, null);
				albumListView_SizeChanged(null, null);

				imageListView_SizeChanged(null, null);
				UpdatePreview();
				UpdateUI();
			}
			finally

			{
				// Re-enables automatic first-image selection even if loading throws.
				_dontSelectAssetAutomatically = false;
			}
		}

		/// <summary>
		/// Stores pending edits however the form is closed, stops external-edit callbacks, and
		/// saves the preview flag and layout for the next Load.
		/// </summary>
		private void AssetManagementImagesForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Commit();
			Host.Current.ExternEditManager.RemoveNotify(this);
			PersistanceHelper.SaveValue("AssetManagementImages.IsImagePreviewVisible", IsPreviewVisible);

			PersistanceHelper.SaveState(assetManagementImagesAlbumSplitContainer);
			PersistanceHelper.SaveState(previewSplitContainer);
			PersistanceHelper.SaveState(this);
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			_wasClosedWithOK = false;
		}

		/// <summary>
		/// Stores pending edits so the history dialog works on saved data. After OK the row is
		/// redrawn, and version IDs are stored only if the image is flagged Edited at that point.
		/// </summary>
		private void showversionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Commit();
			ListViewItem item = imageListView.SelectedItems[0];
			WebImageAsset image = (WebImageAsset) item.Tag;
			using (WorkflowStackAndHistoryForm dlg = new WorkflowStackAndHistoryForm())
			{
				dlg.Entity = image;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					UpdateImageAssetInListView(item, image);
					if (image.CommitState == CommitState.Edited)
					{
						image.StoreVersionIDs();
					}
					UpdateUI();
				}
			}
		}

		/// <summary>
		/// Passes every selected image to the main form's release operation and refreshes the
		/// command state only when it reports OK.
		/// </summary>
		private void releaseImageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (new WaitCursor(this))
			{
				WebAssetCollection assets = new WebAssetCollection();

				foreach (ListViewItem item in imageListView.SelectedItems)
				{
					WebAsset asset = item.Tag as WebAsset;
					assets.Add(asset);
				}

				if(Host.Current.MainForm.ReleaseAssets(assets) == DialogResult.OK)
				{
					UpdateUI();
				}
			}
		}

		private void imageListViewContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			UpdateUI();
		}

		/// <summary>
		/// Opens the image's source file through the shell, in whatever program is associated with
		/// its type.
		/// </summary>
		private void openToolStripButton_Click(object sender, EventArgs e)
		{
			ListViewItem item = imageListView.SelectedItems[0];
			WebImageAsset image = item.Tag as WebImageAsset;
			if(image!=null)
			{
				Host.Current.ShellExecute(image.SourceFilePath.FullName);
			}
		}

		/// <summary>
		/// Passes the selected images to the main form to forward them for release, refreshing the
		/// UI on OK.
		/// </summary>
		private void forwardImageForReleasingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (new WaitCursor(this))
			{
				WebAssetCollection assets = new WebAssetCollection();

				foreach (ListViewItem item in imageListView.SelectedItems)
				{
					WebAsset asset = (WebAsset) item.Tag;
					assets.Add(asset);
				}

				if (Host.Current.MainForm.ForwardAssets(assets) == DialogResult.OK)
				{
					UpdateUI();
				}
			}
		}

		private void selectallToolStripMenuItem_Click(object sender, EventArgs e)
		{
			imageListView.SelectAll();
		}

		/// <summary>
		/// Writes the clipboard image to a temporary file with a suitable extension and creates a
		/// new asset from it in the current album. The asset gets a GUID as both name and object
		/// ID, the album's current image count as order position (5 when five images exist), and a
		/// description stamped with the current time. It is stored at once rather than through
		/// Commit, added and selected, and the temporary file is deleted in finally.
		/// </summary>
		private void pasteFromClipboardToolStripButton_Click(object sender, EventArgs e)
		{
			if (Clipboard.ContainsImage() && AssetCategory != null)
			{
				Image img = Clipboard.GetImage();
				if (img != null)
				{
					using (new WaitCursor(this))
					{
						FileInfo tempFileName;
						using (img)
						{
							tempFileName = PathHelper.GetTempFileName(ImageHelper.SuggestFileExtension(img));
							ImageHelper.SaveImage(img, tempFileName.FullName);
						}
						try
						{
							WebImageAsset newImage = new WebImageAsset(Host.Current.WebProject);
							newImage.PerformFileOperation_CopyNewFromOriginToThisAsset(tempFileName);

							WebAssetCategory activeCategory = AssetCategory;
							newImage.CategoryID = activeCategory.ID;

							newImage.Name = Guid.NewGuid().ToString();
							newImage.ObjectID = newImage.Name;
							newImage.OrderPosition = Host.Current.WebProject.AssetManager.CountAssetsInCategory(activeCategory);
							newImage.Description = String.Format(Resources.SR_Host_OnPersistTemporaryFile_AddedFromClipboardAt,
																  DateTime.Now.ToString("g"));

							newImage.Store();

							ListViewItem targetItem = AddImageAssetToListView(newImage);
							imageListView.SelectedItems.Clear();
							imageListView.Focus();
							imageListView.Select();
							targetItem.Focused = true;
							targetItem.Selected = true;
						}
						finally
						{
							SafeFileOperations.SafeDeleteFile(tempFileName.FullName);
						}
					}
				}
			}
		}

		/// <summary>
		/// Refreshes the command state whenever the form is activated, which also updates the paste
		/// button after the clipboard changed in another program.
		/// </summary>
		private void AssetManagementImagesForm_Activated(object sender, EventArgs e)
		{
			UpdateUI();
		}

		/// <summary>
		/// Refreshes the command state when focus enters the form.
		/// </summary>
		private void AssetManagementImagesForm_Enter(object sender, EventArgs e)
		{
			UpdateUI();
		}

		/// <summary>
		/// Places the single selected image's bitmap on the clipboard, skipping assets whose Image
		/// is null.
		/// </summary>
		private void copyImageToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			WebImageAsset currentImageAsset = imageListView.SelectedItems[0].Tag as WebImageAsset;
			if (currentImageAsset != null)
			{
				Image img = currentImageAsset.Image;
				if (img != null)
				{
					Clipboard.SetImage(img);
				}
			}
		}

		#endregion

		/// <summary>
		/// Stretches the album list's single column to 99% of its width.
		/// </summary>
		private void albumListView_SizeChanged(object sender, EventArgs e)
		{
			FormHelper.ResizeListViewColumns(albumListView, new[] {0.99});
		}

		/// <summary>
		/// Exports the selected images to a folder chosen by the user. The dialog starts at the
		/// last export folder, or at the projects folder when none is saved or the saved one no
		/// longer exists, and OK is enabled only for existing folders. The chosen path is saved for
		/// next time.
		/// </summary>
		private void exportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (ExtendedFolderBrowserDialog d = new ExtendedFolderBrowserDialog())
			{
				d.ShowNewFolderButton = true;
				d.ShowEditBox = false;
				string initialFolder = Host.Current.ProjectsFolder.FullName;
				d.SelectedPath = PersistanceHelper.RestoreValue("LastExportFolderPath", initialFolder) as string;
				if (string.IsNullOrEmpty(d.SelectedPath) || !Directory.Exists(d.SelectedPath))
				{
					d.SelectedPath = initialFolder;
				}

				d.Description = Resources.SR_AssetManagementImagesForm_ExportTitle;
				d.SelectedFolderChanged += delegate(object locSender, SelectedFolderChangedEventArgs locArgs)
				{
					locArgs.EnableOK = locArgs.FolderPath != null && Directory.Exists(locArgs.FolderPath);
				};

				if (d.ShowDialog(this) == DialogResult.OK)
				{
					DirectoryInfo di = new DirectoryInfo(d.SelectedPath);
					PersistanceHelper.SaveValue("LastExportFolderPath", d.SelectedPath);

					WebImageAssetCollection col = new WebImageAssetCollection();
					foreach (ListViewItem viewItem in imageListView.SelectedItems)
					{
						WebImageAsset imageAsset = (WebImageAsset) viewItem.Tag;
						col.Add(imageAsset);
					}
					Host.Current.WebProject.AssetManager.ExportImages(col, di);
					DialogResult result = Host.Current.MessageBoxShow(this, Resources.SR_AssetManagementImagesForm_AskOpen,
						RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1);

					if (result == DialogResult.Yes)
					{
						// Trims trailing backslashes and appends exactly one, so the shell opens
						// the folder itself whether or not the path already ended with a
						// separator.
						Host.Current.ShellExecute(d.SelectedPath.TrimEnd('\\') + "\\");
					}
				}
			}
		}

	}
}
