/*
 * Lists the page items that refer to pages, articles, texts, files, forms or images about to be
 * deleted, and lets the user confirm or pick one referring item. A caller first calls one
 * SetElement overload: it fills objectIDs (or stores the image collection in _images), sets the
 * label text and runs GetReferences, which fills either usages or table. ShowDialog then decides
 * from those results whether to show only a yes/no question or the full form. The Load handler
 * fills the list from the same results. The Goto button records the selected item's page-item ID,
 * which PageItemID, PageID and the instance Goto expose.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Main
{
    /// <summary>
    /// The form that handles the display of items that're using the page which is about to be deleted.
    /// </summary>
	public class DeleteUsedElementForm : RuntimeGui.Code.FormBase
	{
		/// <summary>
		/// Owns the components made with it, such as imageList1; Dispose releases them.
		/// </summary>
		private IContainer components;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl sortingListViewControl1;
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.Button buttonGoto;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
		private System.Windows.Forms.GroupBox groupBox1;

		/// <summary>
		/// Query result with page and item names and IDs; it stays null unless GetReferences takes
		/// the object-ID branch.
		/// </summary>
		DataTable table = null;
		/// <summary>
		/// Set from the selected list item's Tag when Goto is clicked; 0 means nothing was chosen.
		/// </summary>
		int _pageItemID = 0;
        /// <summary>
        /// Nothing in this class clears the list, so a second SetElement call appends to the IDs of
        /// the first.
        /// </summary>
        readonly System.Collections.Generic.List<string> objectIDs = new System.Collections.Generic.List<string>();
		/// <summary>
		/// When non-null, GetReferences and the Load handler take the image-usage path instead of
		/// the object-ID query.
		/// </summary>
		private RuntimeBusinessLogic.Code.Webbing.Assets.WebImageAssetCollection _images = null;
		/// <summary>
		/// Image usages from the asset manager; filled only on the image path.
		/// </summary>
		RuntimeBusinessLogic.Code.Webbing.Assets.ImageAssetUsage[] usages = null;

        #region ReferencedItemsCount, PageItemID, PageID
        /// <summary>
        /// Gets the number of total items in the dialog box, which means the number
        /// of items that refer to the item that the user wants to delete.
        /// </summary>
        public int ReferencedItemsCount
        {
            get
            {
                // On the image path, where objectIDs stays empty, the usages are counted instead.
                if (this._images != null && usages != null)
                {
                    return usages.Length;
                }
                if (objectIDs.Count > 0 && table != null)
                {
                    return table.Rows.Count;
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets the ID of the page item which the user has currently highlighted
        /// in the dialog box.
        /// </summary>
        public int PageItemID
        {
            get
            {
                return _pageItemID;
            }
        }
        /// <summary>
        /// Gets the ID of the page that contains the chosen page item.
        /// </summary>
        public int PageID
        {
            get
            {
                // With no item chosen there is no page to look up.
                if (_pageItemID == 0)
                {
                    return 0;
                }

                // Reads the editable version, the same version the reference query searches, so an
                // item that is gone yields 0 below.
                RuntimeBusinessLogic.Code.Webbing.PageItems.WebPageItem item = NorvoFen.Main.Code.AppHost.Host.Current.WebProject.PageItemManager.GetPageItemByID(_pageItemID, RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning.VersioningVersion.Editable);
                if (item == null)
                {
                    return 0;
                }

                return item.PageID;
            }
        }
        #endregion
        #region GetAffectedOIDs
        /// <summary>
        /// Walks the page tree depth first, adding the parent's ID before its children's, and
        /// visits only children returned as visible under the default active mode. A page with an
        /// empty ObjectID adds nothing itself, but its children are still visited.
        /// </summary>
        private void GetAffectedOIDs(RuntimeBusinessLogic.Code.Webbing.Pages.WebPage page)
		{
			// (Get children pages);
			RuntimeBusinessLogic.Code.Webbing.Pages.WebPageCollection childPages = page.WebProject.PageManager.GetPageChildPages(page,
				RuntimeBusinessLogic.Code.Webbing.Pages.PageRetrieveActiveMode.Default,
				RuntimeBusinessLogic.Code.Webbing.Pages.PageRetrieveVisibilityMode.Visible);

			// (Get for this page);
			if (!string.IsNullOrEmpty(page.ObjectID))
			{
				objectIDs.Add(RuntimeBusinessLogic.Code.Webbing.WebHelper.BuildObjectIDString(page));
			}

			// (Get for children pages);
			if (childPages != null)
			{
				foreach (RuntimeBusinessLogic.Code.Webbing.Pages.WebPage childPage in childPages)
				{
					GetAffectedOIDs(childPage);
				}
			}
		}
		/// <summary>
		/// Images are not turned into ID strings; keeping the collection makes GetReferences ask
		/// the asset manager for usages instead.
		/// </summary>
		private void GetAffectedOIDs(RuntimeBusinessLogic.Code.Webbing.Assets.WebImageAssetCollection images)
		{
			this._images = images;
		}
		private void GetAffectedOIDs(RuntimeBusinessLogic.Code.Webbing.Assets.WebFileAssetCollection files)
		{
			if (files != null)
			{
				foreach (RuntimeBusinessLogic.Code.Webbing.Assets.WebFileAsset file in files)
				{
					if (!string.IsNullOrEmpty(file.ObjectID))
					{
						objectIDs.Add(RuntimeBusinessLogic.Code.Webbing.WebHelper.BuildObjectIDString(file));
					}
				}
			}
		}
		private void GetAffectedOIDs(RuntimeBusinessLogic.Code.Webbing.Assets.WebTextAssetCollection texts)
		{
			if (texts != null)
			{
				foreach (RuntimeBusinessLogic.Code.Webbing.Assets.WebTextAsset text in texts)
				{
					if (!string.IsNullOrEmpty(text.ObjectID))
					{
						objectIDs.Add(RuntimeBusinessLogic.Code.Webbing.WebHelper.BuildObjectIDString(text));
					}
				}
			}
		}
		/// <summary>
		/// Articles get their ID string by prefixing the raw ObjectID, not through
		/// BuildObjectIDString as the other kinds do.
		/// </summary>
		private void GetAffectedOIDs(RuntimeBusinessLogic.Code.Webbing.PageItems.WebPageItemCollection items)
		{
			if (items != null)
			{
				foreach (RuntimeBusinessLogic.Code.Webbing.PageItems.WebPageItem item in items)
				{
					if (!string.IsNullOrEmpty(item.ObjectID))
					{
						string objectID = "oid://article/" + item.ObjectID;
						objectIDs.Add(objectID);
					}
				}
			}
		}
		private void GetAffectedOIDs(RuntimeBusinessLogic.Code.Webbing.Assets.WebFormAssetCollection forms)
		{
			if (forms != null)
			{
				foreach (RuntimeBusinessLogic.Code.Webbing.Assets.WebFormAsset form in forms)
				{
					if (!string.IsNullOrEmpty(form.ObjectID))
					{
						objectIDs.Add(RuntimeBusinessLogic.Code.Webbing.WebHelper.BuildObjectIDString(form));
					}
				}
			}
		}
		/// <summary>
		/// Images take precedence over object IDs. When neither images nor IDs were collected, both
		/// usages and table stay null, and ShowDialog then shows only the confirmation question.
		/// </summary>
		private void GetReferences()
		{
			if (this._images != null)
			{
				usages = NorvoFen.Main.Code.AppHost.Host.Current.WebProject.AssetManager.GetImageAssetsUsages(this._images);
			}
			else if (objectIDs.Count > 0)
			{
				string filter = string.Empty;
				int cnt = 0;
				foreach (string objectID in objectIDs)
				{
					if (!string.IsNullOrEmpty(filter))
					{
						// Joins the conditions so a row matches if its field values contain any
						// one of the IDs.
						filter += " OR ";
					}
					// Each condition is a substring match anywhere in FieldValues. Single quotes
					// are doubled so the ID stays inside the SQL literal: an ID a'b becomes a''b.
					filter += string.Format("[{0}].[FieldValues] LIKE '%{1}%' ",
						RuntimeBusinessLogic.Code.Webbing.PageItems.WebPageItem.GetTableNameFromVersioningVersion(
						RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning.VersioningVersion.Editable), objectID.Replace("'", "''"));
					cnt++;
					// cnt is raised after each condition is added, so the loop stops after the
					// 26th: with 30 IDs, IDs 27 to 30 are not searched.
					if (cnt > 25) break;
				}

				// The WHERE conditions test item columns, so a page row joined to no item has a
				// NULL FieldValues and fails every LIKE. Only pages with a matching item remain,
				// capped at 50 rows.
				string selectSql = string.Format(
@"SELECT TOP 50 [Page].[Name] AS Name1, [{0}].[Name] AS Name2, 
						[{0}].[ID] as ID2, [Page].[ID] as ID1 FROM [Page] 
						LEFT OUTER JOIN [{0}] ON [{0}].[PageID] = [Page].[ID] WHERE ",
				RuntimeBusinessLogic.Code.Webbing.PageItems.WebPageItem.GetTableNameFromVersioningVersion(
					RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning.VersioningVersion.Editable))
				+ filter;

				table = NorvoFen.Main.Code.AppHost.Host.Current.WebProject.DataQuerier.ExecuteTable(selectSql,
					new Ralvenor.EnterpriseLibrary.Data.Caching.DataCacheInformation(new string[] { "Page", "PageItem", "PageItemVersion" }));
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteUsedElementForm));
            this.sortingListViewControl1 = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.infoLabel = new System.Windows.Forms.Label();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sortingListViewControl1
            // 
            resources.ApplyResources(this.sortingListViewControl1, "sortingListViewControl1");
            this.sortingListViewControl1.AutoCheckSelected = true;
            this.sortingListViewControl1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.sortingListViewControl1.ColumnTypes = null;
            this.sortingListViewControl1.FullRowSelect = true;
            this.sortingListViewControl1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.sortingListViewControl1.HideSelection = false;
            this.sortingListViewControl1.MultiSelect = false;
            this.sortingListViewControl1.Name = "sortingListViewControl1";
            this.sortingListViewControl1.SmallImageList = this.imageList1;
            this.sortingListViewControl1.UseCompatibleStateImageBehavior = false;
            this.sortingListViewControl1.UseTriStateCheckBoxes = false;
            this.sortingListViewControl1.View = System.Windows.Forms.View.Details;
            this.sortingListViewControl1.SelectedIndexChanged += new System.EventHandler(this.sortingListViewControl1_SelectedIndexChanged);
            this.sortingListViewControl1.DoubleClick += new System.EventHandler(this.sortingListViewControl1_DoubleClick);
            this.sortingListViewControl1.SizeChanged += new System.EventHandler(this.sortingListViewControl1_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "page");
            // 
            // infoLabel
            // 
            resources.ApplyResources(this.infoLabel, "infoLabel");
            this.infoLabel.Name = "infoLabel";
            // 
            // buttonGoto
            // 
            resources.ApplyResources(this.buttonGoto, "buttonGoto");
            this.buttonGoto.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.UseVisualStyleBackColor = true;
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // supportOptionsControl
            // 
            resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
            this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.Name = "supportOptionsControl";
            this.supportOptionsControl.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.sortingListViewControl1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // DeleteUsedElementForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.supportOptionsControl);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonGoto);
            this.Controls.Add(this.infoLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteUsedElementForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DeleteUsedElementForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeleteUsedElementForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public DeleteUsedElementForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void  Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call, the only case where managed
			// components should be released here.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region SetElement
		/// <summary>
		/// Sets the element, the page being deleted, which the items are going to refer.
		/// </summary>
		/// <param name="to">the page.</param>
		public void SetElement(RuntimeBusinessLogic.Code.Webbing.Pages.WebPage to)
		{
			// Collection comes first because the label picks singular or plural text from the
			// number of IDs collected. A page with child pages therefore gets the plural text.
			GetAffectedOIDs(to);
			this.infoLabel.Text = (objectIDs.Count == 1 ? Properties.Resources.Str_UIMain_TheFollowingElementsContainAReferenceToThePageAboutToDelete
							: Properties.Resources.Str_UIMain_TheFollowingElementsContainAReferenceToThePagesAboutToDelete);
			GetReferences();
		}
		/// <summary>
		/// Sets the element, the articles being deleted, which the items are going to refer.
		/// </summary>
		/// <param name="to">the articles.</param>
		public void SetElement(RuntimeBusinessLogic.Code.Webbing.PageItems.WebPageItemCollection to)
		{
			GetAffectedOIDs(to);
			this.infoLabel.Text = (objectIDs.Count == 1 ? Properties.Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheArticleAboutToDelete
							: Properties.Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheArticlesAboutToDelete);
			GetReferences();
		}
		/// <summary>
		/// Sets the element, the images being deleted, which the items are going to refer.
		/// </summary>
		/// <param name="to">the images.</param>
		public void SetElement(RuntimeBusinessLogic.Code.Webbing.Assets.WebImageAssetCollection to)
		{
			GetAffectedOIDs(to);
			// Images add no IDs, so the count comes from the collection itself; a null collection
			// would throw here.
			this.infoLabel.Text = (to.Count == 1 ? Properties.Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheImageAboutToDelete
							: Properties.Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheImagesAboutToDelete);
			GetReferences();
		}
		/// <summary>
		/// Sets the element, the texts being deleted, which the items are going to refer.
		/// </summary>
		/// <param name="to">the texts.</param>
		public void SetElement(RuntimeBusinessLogic.Code.Webbing.Assets.WebTextAssetCollection to)
		{
			GetAffectedOIDs(to);
			this.infoLabel.Text = (objectIDs.Count == 1 ? Properties.Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheTextAboutToDelete
							: Properties.Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheTextsAboutToDelete);
			GetReferences();
		}
		/// <summary>
		/// Sets the element, the files being deleted, which the items are going to refer.
		/// </summary>
		/// <param name="to">the files.</param>
		public void SetElement(RuntimeBusinessLogic.Code.Webbing.Assets.WebFileAssetCollection to)
		{
			GetAffectedOIDs(to);
			this.infoLabel.Text = (objectIDs.Count == 1 ? Properties.Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheFileAboutToDelete
							: Properties.Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheFilesAboutToDelete);
			GetReferences();
		}
		/// <summary>
		/// Sets the element, the forms being deleted, which the items are going to refer.
		/// </summary>
		/// <param name="to">the forms.</param>
		public void SetElement(RuntimeBusinessLogic.Code.Webbing.Assets.WebFormAssetCollection to)
		{
			GetAffectedOIDs(to);
			this.infoLabel.Text = (objectIDs.Count == 1 ? Properties.Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheFormAboutToDelete
							: Properties.Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheFormsAboutToDelete);
			GetReferences();
		}
        #endregion

		#region Goto
		/// <summary>
		/// If the user wants to "Go to" the page or page-item, for example.
		/// If __both__ (a page-item), __the page, not the item, is set as the active
		/// item. That __does not set the page-item as (editable) (!).
		/// </summary>
		public static void Goto(int pageID, int pageItemID)
		{
			// Nothing to select when neither ID is known.
			if (pageID == 0 && pageItemID == 0) return;

			MainForm form = NorvoFen.Main.Code.AppHost.Host.Current.MainForm;
			RuntimeBusinessLogic.Code.Webbing.Projects.WebProject project = NorvoFen.Main.Code.AppHost.Host.Current.WebProject;

			RuntimeBusinessLogic.Code.Webbing.PageItems.WebPageItem pageItem = 
				project.PageItemManager.GetPageItemByID(
				pageItemID, RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning.VersioningVersion.Editable);

			// An item whose page is not given supplies its own page ID. For example, Goto(0, 42)
			// selects the page that holds item 42.
			if (pageItem != null && pageID == 0)
			{
				pageID = pageItem.PageID;
			}

			// The page is selected first and the item only after it. With no page ID and an item
			// that cannot be found, nothing is selected.
			if (pageID != 0)
			{
				form.PageTreeControl.TreeView.SelectPageByID(pageID, true);

				if (pageItemID != 0)
				{
					form.AreaTabControl.SelectPageItemByID(pageItemID, true);
				}
			}
		}
		/// <summary>
		/// Just the goto method of the page item.
		/// </summary>
		public static void Goto(int pageID)
		{
			// Selects only the page, with no item.
			Goto(pageID, 0);
		}
		#endregion

		#region Dynamic
		/// <summary>
		/// If the use presses this button, then GoTo is called.
		/// </summary>
		public void Goto()
		{
			// PageID looks the item up again, so a chosen item that no longer exists yields page
			// 0. Goto then uses only the item ID, and the item cannot be found either.
			Goto(PageID, _pageItemID);
		}
		/// <summary>
		/// Call to update the dialog box's ui, which means refreshing its appearance if it has something
		/// to do with user interaction.
		/// </summary>
		public override void UpdateUI()
		{
			base.UpdateUI();
			// one not disabled always. (as it is DialogResult.OK).
			buttonOK.Enabled = true;
			// Goto needs a selected row to read the page-item ID from.
			buttonGoto.Enabled = (sortingListViewControl1.SelectedItems.Count > 0 ? true : false);
		}
	    #endregion
		#region ShowDialog
		/// <summary>
		/// Declared without override, so this method hides Form.ShowDialog(IWin32Window). A call
		/// through a Form-typed reference skips the shortcut below and always shows the full form.
		/// </summary>
		public DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner)
		{
			// With no references found, the form is never shown. The question's Yes maps to OK and
			// anything else to Cancel, so callers get the same results the full form returns. The
			// default button is No.
			if ((usages == null || usages.Length <= 0) && (table == null || table.Rows.Count <= 0))
			{
				DialogResult result = NorvoFen.Main.Code.AppHost.Host.Current.MessageBoxShow(
					this,
					Properties.Resources.Str_UIMain_DoYouReallyWantToDeleteTheSelectedItemssPermanently,
					RuntimeBase.Code.RuntimeBaseConfiguration.ApplicationTitle,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				
				if (result == DialogResult.Yes)
				{
					return DialogResult.OK;
				}
				else
				{
					return DialogResult.Cancel;
				}
			}
			else
			{
				return base.ShowDialog(owner);
			}
		}
		#endregion

		#region Event handlers
		private void DeleteUsedElementForm_Load(object sender, System.EventArgs e)
		{
			// Restores the saved state before centering, so the dialog always opens centered over
			// its parent.
			Ralvenor.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.RestoreState(this);
			CenterToParent();

			// Usage rows carry their own page and item names, so no table lookup is needed on this
			// path.
			if (this._images != null && usages != null)
			{
				foreach (RuntimeBusinessLogic.Code.Webbing.Assets.ImageAssetUsage usage in usages)
				{
					ListViewItem item = new ListViewItem(new string[] { usage.PageName, usage.PageItemName });
                    item.ImageKey = "page";
					item.Tag = usage.PageItemID;
					sortingListViewControl1.Items.Add(item);
				}			
			}
			else
			{
				if (objectIDs.Count > 0 && table != null)
				{
					foreach (DataRow row in table.Rows)
					{
						string pageTitle = Ralvenor.EnterpriseLibrary.Data.DBHelper.ReadFieldString(row["Name1"]);
						string itemTitle = Ralvenor.EnterpriseLibrary.Data.DBHelper.ReadFieldString(row["Name2"]);
						int pageItemID = Ralvenor.EnterpriseLibrary.Data.DBHelper.ReadFieldInteger(row["ID2"]);

						ListViewItem item = new ListViewItem(new string[] { pageTitle, itemTitle });
                        item.ImageKey = "page";
						// The Tag holds a boxed int, which buttonGoto_Click unboxes with a direct
						// cast.
						item.Tag = pageItemID;
						sortingListViewControl1.Items.Add(item);
					}
				}
			}

			UpdateUI();
			// Sizes the columns once at load, in case no SizeChanged event arrives before the form
			// is first shown.
			sortingListViewControl1_SizeChanged(null, null);
		}

		private void DeleteUsedElementForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			Ralvenor.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.SaveState(this);
		}

		private void sortingListViewControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateUI();
		}

		private void sortingListViewControl1_SizeChanged(object sender, System.EventArgs e)
		{
			// Gives the page-name and item-name columns half the width each.
			Ralvenor.EnterpriseLibrary.Windows.Common.FormHelper.ResizeListViewColumns(sortingListViewControl1, new double[] { 0.5, 0.5 });
		}

		private void sortingListViewControl1_DoubleClick(object sender, System.EventArgs e)
		{
			// Calling the click handler directly only records the selected ID, so the Retry result
			// the button carries is set here as well to close the form.
			UpdateUI(); //(make sure GoTo button is enabled properly)
			if (buttonGoto.Enabled)
			{
				buttonGoto_Click(null, null);
				this.DialogResult = DialogResult.Retry;
			}
		}

		private void buttonGoto_Click(object sender, System.EventArgs e)
		{
			if (sortingListViewControl1.SelectedItems.Count > 0)
			{
				ListViewItem item = sortingListViewControl1.SelectedItems[0];
				// Reads the first selected row; MultiSelect is off, so there is at most one.
				_pageItemID = (int)item.Tag;
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Sets the result explicitly and closes, matching the OK result the button already
			// carries.
			this.DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help provided by the base form.
			ExecuteHelp();
		}
		#endregion
    }
}
