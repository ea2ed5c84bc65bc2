/*
 * Lets the user choose which pages and which assets a publish wizard step will copy. It connects
 * the wizard owner's PublishParameters to two child lists: a page tree and an asset list. On load
 * it fills both lists from PublishParameters and then refreshes the UI. After that, each change in
 * either list, and each opening of the page or image menu, calls PerformUpdateUI, which enables
 * the owner's Start button only when something is selected. FillToPublishParameters writes the
 * selections back, and ReflectDirtyStatesToDB passes both lists' dirty flags on. Drop-down buttons
 * open menus for bulk page selection, adding assets, marking assets modified or unmodified,
 * listing dirty items and clearing the publish cache.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BigMansStuff.LocusEffects;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Assets.Files;
using NorvoFen.Main.UI.Assets.Images.Main;
using NorvoFen.Main.UI.Assets.Images.Other;
using NorvoFen.Main.UI.BuildPublish.Common;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using DevExpress.XtraEditors;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomUserControl;
using Zeta.EnterpriseLibrary.Windows.Controls.TriStateCheckBoxesListView;

namespace NorvoFen.Main.UI.BuildPublish.Extended
{
	public class WizardPagePublishConfigureControl : WizardUserControlBase
	{
		/// <summary>
		/// The owner is stored here because the Load handler and DoUpdateUI later read its
		/// PublishParameters and buttons, so it must not be null by then.
		/// </summary>
		public WizardPagePublishConfigureControl(IWizardUserControlOwner owner)
		{
			this.WizardOwner = owner;

			this.InitializeComponent();
		}

		/// <summary>
		/// Runs only at runtime. It skips the refresh while the host is exiting or when
		/// UuiController declines this update.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (this.DesignMode == false)
			{
				if (this.DesignMode == false)
				{
					if (MainHost.Current.IsExiting == false)
					{
						if (this.UuiController.ShouldProcess(information))
						{
							base.DoUpdateUI(information);

							int allPageIDsToCopyCount = this.pageTreeView.AllPageIDsToCopyCount;
							int allJobsToCopyCount = this.assetListView.JobsToCopyCount;

							// Example: 0 pages and 3 asset jobs gives true. Start is disabled only
							// when both counts are 0.
							this.WizardOwner.StartButton.Enabled = (allPageIDsToCopyCount > 0) || (allJobsToCopyCount > 0);

							// Close stays enabled whatever is selected.
							this.WizardOwner.CloseButton.Enabled = true;

						}
					}
				}
			}
		}

		/// <summary>
		/// Both lists follow the same steps, page tree first. InitializeSimple runs with the output
		/// information. Then, if copy or non-copy jobs are wanted, a full Initialize runs;
		/// otherwise prefill is switched off and the stored jobs are applied directly.
		/// </summary>
		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			this.pageTreeView.InitializeSimple(this.WizardOwner.PublishParameters.OutputInformation);
			this.pageTreeView.AllJobsToCopy = this.WizardOwner.PublishParameters.PageJobsToCopy;

			if (this.WizardOwner.PublishParameters.WantProcessCopyJobs || this.WizardOwner.PublishParameters.WantProcessNonCopyJobs)
			{
				// This page branch uses the same EverSetNonPageJobsToCopy flag as the asset branch
				// below.
				if (this.WizardOwner.PublishParameters.EverSetNonPageJobsToCopy)
				{
					this.pageTreeView.AllJobsToCopy = this.WizardOwner.PublishParameters.PageJobsToCopy;
				}

				this.pageTreeView.Initialize(this.WizardOwner.PublishParameters.OutputInformation);
			}
			else
			{
				// With neither job kind wanted, Initialize is never called. The tree keeps only
				// the saved page jobs, without prefill.
				this.pageTreeView.WantPrefillInternal = false;
				this.pageTreeView.AllJobsToCopy = this.WizardOwner.PublishParameters.PageJobsToCopy;
			}

			//assets
			this.assetListView.InitializeSimple(this.WizardOwner.PublishParameters.OutputInformation);

			if (this.WizardOwner.PublishParameters.WantProcessCopyJobs || this.WizardOwner.PublishParameters.WantProcessNonCopyJobs)
			{
				if (this.WizardOwner.PublishParameters.EverSetNonPageJobsToCopy)
				{
					// Saved asset jobs are restored only if they were set at least once. Otherwise
					// Initialize works from the list's current state.
					this.assetListView.AllJobsToCopy = this.WizardOwner.PublishParameters.NonPageJobsToCopy;
				}

				this.assetListView.Initialize(this.WizardOwner.PublishParameters.OutputInformation);
			}
			else
			{
				this.assetListView.WantPrefillInternal = false;
				this.assetListView.AllJobsToCopy = this.WizardOwner.PublishParameters.NonPageJobsToCopy;
			}
		}

		/// <summary>
		/// Hands the call to both lists, page tree first.
		/// </summary>
		public void ReflectDirtyStatesToDB()
		{
			this.pageTreeView.ReflectDirtyStatesToDB();
			this.assetListView.ReflectDirtyStatesToDB();
		}

		/// <summary>
		/// Copies the current selections back into PublishParameters, the same properties
		/// InitiallyFillLists reads, so a later fill can restore them.
		/// </summary>
		public void FillToPublishParameters()
		{
			this.WizardOwner.PublishParameters.PageJobsToCopy = this.pageTreeView.AllJobsToCopy;
			this.WizardOwner.PublishParameters.NonPageJobsToCopy = this.assetListView.AllJobsToCopy;
		}

		#region .UI Events
		/// <summary>
		/// The lists must be filled before PerformUpdateUI, because DoUpdateUI reads their counts
		/// to enable Start.
		/// </summary>
		private void wizardPagePublishConfigureControl_Load(object sender, EventArgs e)
		{
			if (this.DesignMode == false)
			{
				Form form = this.FindForm();
				if (form != null)
				{
					form.Closing += this.form_Closing;
				}

				this.InitiallyFillLists();
				this.FillItemToControls();

				this.PerformUpdateUI();
			}
		}

		private void form_Closing(object sender, CancelEventArgs e)
		{
		}
		#endregion


		#region .Event Handler
		private void buttonPagesContextMenu_Click(object sender, EventArgs e)
		{
			Control ctrl = (Control)sender;
			// Opens the button's own menu just below it, left edges aligned, so a plain click
			// drops the menu down.
			ctrl.ContextMenuStrip.Show(ctrl, new Point(0, ctrl.Height));
		}

		private void buttonAssetsContextMenu_Click(object sender, EventArgs e)
		{
			Control ctrl = (Control)sender;
			ctrl.ContextMenuStrip.Show(ctrl, new Point(0, ctrl.Height));
		}
		#endregion

		#region .UI Events
		private void pageTreeView_StateChanged(object sender, EventArgs e)
		{
			this.PerformUpdateUI();
		}
		#endregion

		#region .Menu Events
		private void addImageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (AssetManagementImagesForm form = new AssetManagementImagesForm())
			{
				form.SelectionMode = AssetSelectionMode.MultiSelect;
				form.EnableNoneButton = false;

				var result = form.ShowDialog(this);

				// Assets are added only when the dialog returns OK and also reports
				// WasClosedWithOK. Cancelling leaves the list as it was.
				if ((result == DialogResult.OK) && form.WasClosedWithOK)
				{
					this.assetListView.SetCopyImageAssets(form.SelectedAssets);
				}
			}
		}

		private void addFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (AssetManagementFilesForm form = new AssetManagementFilesForm())
			{
				form.SelectionMode = AssetSelectionMode.MultiSelect;
				form.EnableNoneButton = false;

				var result = form.ShowDialog(this);

				if ((result == DialogResult.OK) && form.WasClosedWithOK)
				{
					this.assetListView.SetCopyFileAssets(form.SelectedAssets);
				}
			}
		}

		private void markAllImagesAsModifiedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.assetListView.SetDirtyAllImageAssets();
		}

		private void markAllFilesAsModifiedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.assetListView.SetDirtyAllFileAssets();
		}

		private void markAllImagesAsUnmodifiedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.assetListView.SetCleanAllImageAssets();
		}

		private void markAllFilesAsUnmodifiedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.assetListView.SetCleanAllFileAssets();
		}

		private void assetsContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			this.PerformUpdateUI();
		}

		private void pagesContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			this.PerformUpdateUI();
		}
		#endregion

		private void assetListView_ItemCheckedTriState(object sender, ItemCheckedTriStateEventArgs args)
		{
			this.PerformUpdateUI();
		}

		private void listAllDirtyInmemoryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The wait cursor stays on while the dialog is built and shown. Both are disposed when
			// it closes.
			using (WaitCursor cursor = new WaitCursor(this))
			{
				using (RawDirtyPublishItemsForm form = new RawDirtyPublishItemsForm())
				{
					// Passes both lists' dirty managers so one dialog shows pages and assets
					// together.
					form.Initialize(0, this.pageTreeView.PageDirtyManager, this.assetListView.JobDirtyManager);

					form.ShowDialog(this);
				}
			}
		}

		private void buttonAdvancedOptions_Click(object sender, EventArgs e)
		{
			Control ctrl = (Control)sender;
			ctrl.ContextMenuStrip.Show(ctrl, new Point(0, ctrl.Height));
		}

		private void button1_Click(object sender, EventArgs e)
		{
			Control ctrl = (Control)sender;
			ctrl.ContextMenuStrip.Show(ctrl, new Point(0, ctrl.Height));
		}

		private void clearPublishingQueueToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Uses OutputInformation.All, so the cache is cleared for every output, not only the
			// outputs this wizard was set up with.
			OutputInformation outputInformation = OutputInformation.All;

			using (PublishFileOperationManager manager = new PublishFileOperationManager(MainHost.Current.WebProject, outputInformation))
			{
				manager.ClearCacheAll();
			}
		}

		private void allPagesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.pageTreeView.SetToPublishAll();
		}

		private void nonePagesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.pageTreeView.SetToPublishNone();
		}

		#region Component Designer generated code
		private IContainer components;
		private ContextMenuStrip pagesContextMenuStrip;
		private ContextMenuStrip imageAssetsContextMenuStrip;
		private ToolStripMenuItem addImageToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem markAllImagesAsModifiedToolStripMenuItem;
		private ToolStripMenuItem markAllImagesAsUnmodifiedToolStripMenuItem;
		private ExtendedPublishPageTreeUserControl pageTreeView;
		private ExtendedPublishAssetListUserControl assetListView;
		private ContextMenuStrip advancedOptionsContextMenuStrip;
		private ToolStripMenuItem listAllDirtyInmemoryToolStripMenuItem;
		private ContextMenuStrip fileAssetsContextMenuStrip;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem toolStripMenuItem6;
		private ToolStripMenuItem toolStripMenuItem8;
		private ToolStripMenuItem clearRenderCacheToolStripMenuItem;
		private MySimpleButton buttonAdvancedOptions;
		private MySimpleButton buttonPagesContextMenu;
		private MySimpleButton simpleButton3;
		private MySimpleButton buttonAssetsContextMenu;
		private ToolStripMenuItem allPagesToolStripMenuItem;
		private ToolStripMenuItem nonePagesToolStripMenuItem;

		/// <summary>
		/// Disposing components also releases the four context menus, which were created with it as
		/// their container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The wiring is not obvious from the names. simpleButton3 opens the file asset menu
		/// through button1_Click, while buttonAssetsContextMenu opens the image menu.
		/// toolStripMenuItem4, 6 and 8 add files, mark files modified and mark files unmodified.
		/// clearRenderCacheToolStripMenuItem runs clearPublishingQueueToolStripMenuItem_Click. Only
		/// the page and image menus refresh the UI when they open.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WizardPagePublishConfigureControl));
			this.buttonPagesContextMenu = new MySimpleButton();
			this.pagesContextMenuStrip = new ContextMenuStrip(this.components);
			this.allPagesToolStripMenuItem = new ToolStripMenuItem();
			this.nonePagesToolStripMenuItem = new ToolStripMenuItem();
			this.pageTreeView = new ExtendedPublishPageTreeUserControl();
			this.simpleButton3 = new MySimpleButton();
			this.fileAssetsContextMenuStrip = new ContextMenuStrip(this.components);
			this.toolStripMenuItem4 = new ToolStripMenuItem();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.toolStripMenuItem6 = new ToolStripMenuItem();
			this.toolStripMenuItem8 = new ToolStripMenuItem();
			this.buttonAssetsContextMenu = new MySimpleButton();
			this.imageAssetsContextMenuStrip = new ContextMenuStrip(this.components);
			this.addImageToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.markAllImagesAsModifiedToolStripMenuItem = new ToolStripMenuItem();
			this.markAllImagesAsUnmodifiedToolStripMenuItem = new ToolStripMenuItem();
			this.assetListView = new ExtendedPublishAssetListUserControl();
			this.advancedOptionsContextMenuStrip = new ContextMenuStrip(this.components);
			this.listAllDirtyInmemoryToolStripMenuItem = new ToolStripMenuItem();
			this.clearRenderCacheToolStripMenuItem = new ToolStripMenuItem();
			this.buttonAdvancedOptions = new MySimpleButton();
			this.pagesContextMenuStrip.SuspendLayout();
			this.fileAssetsContextMenuStrip.SuspendLayout();
			this.imageAssetsContextMenuStrip.SuspendLayout();
			this.advancedOptionsContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonPagesContextMenu
			// 
			resources.ApplyResources(this.buttonPagesContextMenu, "buttonPagesContextMenu");
			this.buttonPagesContextMenu.Appearance.Font = ((Font)(resources.GetObject("buttonPagesContextMenu.Appearance.Font")));
			this.buttonPagesContextMenu.Appearance.Options.UseFont = true;
			this.buttonPagesContextMenu.ContextMenuStrip = this.pagesContextMenuStrip;
			this.buttonPagesContextMenu.Image = ((Image)(resources.GetObject("buttonPagesContextMenu.Image")));
			this.buttonPagesContextMenu.ImageLocation = ImageLocation.MiddleRight;
			this.buttonPagesContextMenu.Name = "buttonPagesContextMenu";
			this.buttonPagesContextMenu.WantDrawFocusRectangle = true;
			this.buttonPagesContextMenu.Click += new EventHandler(this.buttonPagesContextMenu_Click);
			// 
			// pagesContextMenuStrip
			// 
			this.pagesContextMenuStrip.Items.AddRange(new ToolStripItem[] {
				this.allPagesToolStripMenuItem,
				this.nonePagesToolStripMenuItem});
			this.pagesContextMenuStrip.Name = "pagesContextMenuStrip";
			resources.ApplyResources(this.pagesContextMenuStrip, "pagesContextMenuStrip");
			this.pagesContextMenuStrip.Opening += new CancelEventHandler(this.pagesContextMenuStrip_Opening);
			// 
			// allPagesToolStripMenuItem
			// 
			this.allPagesToolStripMenuItem.Name = "allPagesToolStripMenuItem";
			resources.ApplyResources(this.allPagesToolStripMenuItem, "allPagesToolStripMenuItem");
			this.allPagesToolStripMenuItem.Click += new EventHandler(this.allPagesToolStripMenuItem_Click);
			// 
			// nonePagesToolStripMenuItem
			// 
			this.nonePagesToolStripMenuItem.Name = "nonePagesToolStripMenuItem";
			resources.ApplyResources(this.nonePagesToolStripMenuItem, "nonePagesToolStripMenuItem");
			this.nonePagesToolStripMenuItem.Click += new EventHandler(this.nonePagesToolStripMenuItem_Click);
			// 
			// pageTreeView
			// 
			resources.ApplyResources(this.pageTreeView, "pageTreeView");
			this.pageTreeView.Appearance.Font = ((Font)(resources.GetObject("pageTreeView.Appearance.Font")));
			this.pageTreeView.Appearance.Options.UseFont = true;
			this.pageTreeView.Name = "pageTreeView";
			this.pageTreeView.StateChanged += new EventHandler(this.pageTreeView_StateChanged);
			// 
			// simpleButton3
			// 
			resources.ApplyResources(this.simpleButton3, "simpleButton3");
			this.simpleButton3.Appearance.Font = ((Font)(resources.GetObject("simpleButton3.Appearance.Font")));
			this.simpleButton3.Appearance.Options.UseFont = true;
			this.simpleButton3.ContextMenuStrip = this.fileAssetsContextMenuStrip;
			this.simpleButton3.Image = ((Image)(resources.GetObject("simpleButton3.Image")));
			this.simpleButton3.ImageLocation = ImageLocation.MiddleRight;
			this.simpleButton3.Name = "simpleButton3";
			this.simpleButton3.WantDrawFocusRectangle = true;
			this.simpleButton3.Click += new EventHandler(this.button1_Click);
			// 
			// fileAssetsContextMenuStrip
			// 
			this.fileAssetsContextMenuStrip.Items.AddRange(new ToolStripItem[] {
				this.toolStripMenuItem4,
				this.toolStripSeparator6,
				this.toolStripMenuItem6,
				this.toolStripMenuItem8});
			this.fileAssetsContextMenuStrip.Name = "assetsContextMenuStrip";
			resources.ApplyResources(this.fileAssetsContextMenuStrip, "fileAssetsContextMenuStrip");
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
			this.toolStripMenuItem4.Click += new EventHandler(this.addFileToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
			this.toolStripMenuItem6.Click += new EventHandler(this.markAllFilesAsModifiedToolStripMenuItem_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
			this.toolStripMenuItem8.Click += new EventHandler(this.markAllFilesAsUnmodifiedToolStripMenuItem_Click);
			// 
			// buttonAssetsContextMenu
			// 
			resources.ApplyResources(this.buttonAssetsContextMenu, "buttonAssetsContextMenu");
			this.buttonAssetsContextMenu.Appearance.Font = ((Font)(resources.GetObject("buttonAssetsContextMenu.Appearance.Font")));
			this.buttonAssetsContextMenu.Appearance.Options.UseFont = true;
			this.buttonAssetsContextMenu.ContextMenuStrip = this.imageAssetsContextMenuStrip;
			this.buttonAssetsContextMenu.Image = ((Image)(resources.GetObject("buttonAssetsContextMenu.Image")));
			this.buttonAssetsContextMenu.ImageLocation = ImageLocation.MiddleRight;
			this.buttonAssetsContextMenu.Name = "buttonAssetsContextMenu";
			this.buttonAssetsContextMenu.WantDrawFocusRectangle = true;
			this.buttonAssetsContextMenu.Click += new EventHandler(this.buttonAssetsContextMenu_Click);
			// 
			// imageAssetsContextMenuStrip
			// 
			this.imageAssetsContextMenuStrip.Items.AddRange(new ToolStripItem[] {
				this.addImageToolStripMenuItem,
				this.toolStripSeparator3,
				this.markAllImagesAsModifiedToolStripMenuItem,
				this.markAllImagesAsUnmodifiedToolStripMenuItem});
			this.imageAssetsContextMenuStrip.Name = "assetsContextMenuStrip";
			resources.ApplyResources(this.imageAssetsContextMenuStrip, "imageAssetsContextMenuStrip");
			this.imageAssetsContextMenuStrip.Opening += new CancelEventHandler(this.assetsContextMenuStrip_Opening);
			// 
			// addImageToolStripMenuItem
			// 
			this.addImageToolStripMenuItem.Name = "addImageToolStripMenuItem";
			resources.ApplyResources(this.addImageToolStripMenuItem, "addImageToolStripMenuItem");
			this.addImageToolStripMenuItem.Click += new EventHandler(this.addImageToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// markAllImagesAsModifiedToolStripMenuItem
			// 
			this.markAllImagesAsModifiedToolStripMenuItem.Name = "markAllImagesAsModifiedToolStripMenuItem";
			resources.ApplyResources(this.markAllImagesAsModifiedToolStripMenuItem, "markAllImagesAsModifiedToolStripMenuItem");
			this.markAllImagesAsModifiedToolStripMenuItem.Click += new EventHandler(this.markAllImagesAsModifiedToolStripMenuItem_Click);
			// 
			// markAllImagesAsUnmodifiedToolStripMenuItem
			// 
			this.markAllImagesAsUnmodifiedToolStripMenuItem.Name = "markAllImagesAsUnmodifiedToolStripMenuItem";
			resources.ApplyResources(this.markAllImagesAsUnmodifiedToolStripMenuItem, "markAllImagesAsUnmodifiedToolStripMenuItem");
			this.markAllImagesAsUnmodifiedToolStripMenuItem.Click += new EventHandler(this.markAllImagesAsUnmodifiedToolStripMenuItem_Click);
			// 
			// assetListView
			// 
			resources.ApplyResources(this.assetListView, "assetListView");
			this.assetListView.Appearance.Font = ((Font)(resources.GetObject("assetListView.Appearance.Font")));
			this.assetListView.Appearance.Options.UseFont = true;
			this.assetListView.Name = "assetListView";
			this.assetListView.ItemCheckedTriState += new ItemCheckedTriStateEventHandler(this.assetListView_ItemCheckedTriState);
			// 
			// advancedOptionsContextMenuStrip
			// 
			this.advancedOptionsContextMenuStrip.Items.AddRange(new ToolStripItem[] {
				this.listAllDirtyInmemoryToolStripMenuItem,
				this.clearRenderCacheToolStripMenuItem});
			this.advancedOptionsContextMenuStrip.Name = "contextMenuStrip1";
			resources.ApplyResources(this.advancedOptionsContextMenuStrip, "advancedOptionsContextMenuStrip");
			// 
			// listAllDirtyInmemoryToolStripMenuItem
			// 
			this.listAllDirtyInmemoryToolStripMenuItem.Name = "listAllDirtyInmemoryToolStripMenuItem";
			resources.ApplyResources(this.listAllDirtyInmemoryToolStripMenuItem, "listAllDirtyInmemoryToolStripMenuItem");
			this.listAllDirtyInmemoryToolStripMenuItem.Click += new EventHandler(this.listAllDirtyInmemoryToolStripMenuItem_Click);
			// 
			// clearRenderCacheToolStripMenuItem
			// 
			this.clearRenderCacheToolStripMenuItem.Name = "clearRenderCacheToolStripMenuItem";
			resources.ApplyResources(this.clearRenderCacheToolStripMenuItem, "clearRenderCacheToolStripMenuItem");
			this.clearRenderCacheToolStripMenuItem.Click += new EventHandler(this.clearPublishingQueueToolStripMenuItem_Click);
			// 
			// buttonAdvancedOptions
			// 
			resources.ApplyResources(this.buttonAdvancedOptions, "buttonAdvancedOptions");
			this.buttonAdvancedOptions.Appearance.Font = ((Font)(resources.GetObject("buttonAdvancedOptions.Appearance.Font")));
			this.buttonAdvancedOptions.Appearance.Options.UseFont = true;
			this.buttonAdvancedOptions.ContextMenuStrip = this.advancedOptionsContextMenuStrip;
			this.buttonAdvancedOptions.Image = ((Image)(resources.GetObject("buttonAdvancedOptions.Image")));
			this.buttonAdvancedOptions.ImageLocation = ImageLocation.MiddleLeft;
			this.buttonAdvancedOptions.Name = "buttonAdvancedOptions";
			this.buttonAdvancedOptions.WantDrawFocusRectangle = true;
			this.buttonAdvancedOptions.Click += new EventHandler(this.buttonAdvancedOptions_Click);
			// 
			// WizardPagePublishConfigureControl
			// 
			this.Appearance.Font = ((Font)(resources.GetObject("WizardPagePublishConfigureControl.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.buttonAdvancedOptions);
			this.Controls.Add(this.buttonPagesContextMenu);
			this.Controls.Add(this.assetListView);
			this.Controls.Add(this.pageTreeView);
			this.Controls.Add(this.buttonAssetsContextMenu);
			this.Controls.Add(this.simpleButton3);
			this.Name = "WizardPagePublishConfigureControl";
			resources.ApplyResources(this, "$this");
			this.Load += new EventHandler(this.wizardPagePublishConfigureControl_Load);
			this.pagesContextMenuStrip.ResumeLayout(false);
			this.fileAssetsContextMenuStrip.ResumeLayout(false);
			this.imageAssetsContextMenuStrip.ResumeLayout(false);
			this.advancedOptionsContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
