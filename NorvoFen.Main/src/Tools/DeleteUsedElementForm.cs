/*
 * Shows which pages and articles still reference pages, articles, images or files about to be
 * deleted, and lets the user confirm, cancel or jump to one referrer. Each SetElement overload
 * collects the targets and then runs GetReferences. Targets become object-ID strings, except
 * images, whose collection is kept as is. GetReferences fills either an image-usage array or a
 * data table from a LIKE query over page item field values. ShowDialog asks a plain yes/no
 * question when nothing references the targets and otherwise shows the form, whose Load turns the
 * found references into grid rows. After a Retry close, PageItemID and PageID hold the selected
 * row, which Goto passes on for navigation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files.Usages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.Usages;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using EltaTor.Data;
using EltaTor.Data.Caching;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Tools
{
	/// <summary>
	/// Zeigt an, welche Elemente einen Verweis auf das zu löschend (gewünschte) Element enthalten und initiert das löschen.
	/// </summary>
	public class DeleteUsedElementForm : DevExpressXtraFormBase
	{
		
		#region Members
		/// <summary>
		/// Page item IDs whose image usages are dropped; compared with each usage's ArticleID and
		/// used only on the image path of GetReferences.
		/// </summary>
		private int[] _ignoredRefererPageItemIDs;
		/// <summary>
		/// When non-null, selects the image path in GetReferences and Load, and supplies the count
		/// for the confirmation text when there are no object IDs.
		/// </summary>
		private WebImageAssetCollection _images;
		/// <summary>
		/// Object-ID strings built by the collectors; entries are only appended, so repeated
		/// SetElement calls add up. Its count picks singular or plural wording.
		/// </summary>
		private readonly List<string> _objectIDs = new List<string>();
		private string _plural;
		/// <summary>
		/// Set from the selected row by buttonGoto_Click; stays 0 until a row is chosen.
		/// </summary>
		public int PageItemID { get; private set; }
		private int _pageID;
		private string _singular;
		/// <summary>
		/// Result of the LIKE query on the object-ID path; Load reads its Name1, Name2 and ID2
		/// columns.
		/// </summary>
		private DataTable _table;

		#endregion

		#region Construction

		public DeleteUsedElementForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Prefers the page ID stored from the selected row. Rows built from the query table carry
		/// PageID 0, so it then looks up the article by PageItemID and returns its page, or 0 when
		/// nothing is selected or no article is found.
		/// </summary>
		public int PageID
		{
			get
			{
				if (_pageID > 0)
					return _pageID;

				if (PageItemID == 0)
					return 0;

				WebArticle article = MainHost.Instance.WebProject.ArticleManager.GetArticleByID(PageItemID);
				if (article != null)
					return article.PageID;
				return 0;
			}
		}

		#endregion

		#region Public methods

		#region Set element(s)

		/// <summary>
		/// Collects the page and, recursively, all its child pages; the page noun is the same for
		/// singular and plural.
		/// </summary>
		public void SetElement(WebPage to)
		{
			getAffectedOiDs(to);

			infoLabel.Text = _objectIDs.Count == 1
				                 ? Resources.Str_UIMain_TheFollowingElementsContainAReferenceToThePageAboutToDelete
				                 : Resources.Str_UIMain_TheFollowingElementsContainAReferenceToThePagesAboutToDelete;

			_singular = _plural = Resources.DeleteUsedElementForm_Page;

			this.GetReferences();
		}

		public void SetElement(IEnumerable<WebArticle> to)
		{
			getAffectedOiDs(to);

			infoLabel.Text = _objectIDs.Count == 1
				                 ? Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheArticleAboutToDelete
				                 : Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheArticlesAboutToDelete;

			_singular = Resources.DeleteUsedElementForm_Article;
			_plural = Resources.DeleteUsedElementForm_Articles;

			this.GetReferences();
		}

		public void SetElement(WebImageAssetCollection to)
		{
			getAffectedOiDs(to);

			// Unlike the other overloads, the wording counts the image collection, since images
			// add nothing to _objectIDs.
			infoLabel.Text = to.Count == 1
				                 ? Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheImageAboutToDelete
				                 : Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheImagesAboutToDelete;

			_singular = Resources.DeleteUsedElementForm_Image;
			_plural = Resources.DeleteUsedElementForm_Images;

			this.GetReferences();
		}

		public void SetElement(IEnumerable<WebFileAsset> to)
		{
			getAffectedOiDs(to);

			infoLabel.Text = _objectIDs.Count == 1
				                 ? Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheFileAboutToDelete
				                 : Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheFilesAboutToDelete;

			_singular = Resources.DeleteUsedElementForm_File;
			_plural = Resources.DeleteUsedElementForm_Files;

			this.GetReferences();
		}

		#endregion

		/// <summary>
		/// Uses PageID, which may fall back to an article lookup, together with the PageItemID
		/// stored by buttonGoto_Click.
		/// </summary>
		public void Goto()
		{
			PageSection.TreeGotoController.Goto(this.PageID, this.PageItemID, true, false, true);
		}

		#endregion

		#region UIUpdating

		/// <summary>
		/// Skipped in design mode, during application exit, or when the update controller declines.
		/// Otherwise Delete stays enabled and Goto is enabled only when the first selected row is a
		/// data row.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (base.DesignMode)
				return;
			if (MainHost.Instance.IsExiting)
				return;

			if (!UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);

			this.buttonOK.Enabled = true;

			this.buttonGoto.Enabled = this.elementsGridView.SelectedRowsCount > 0 && this.elementsGridView.IsDataRow(this.elementsGridView.GetSelectedRows()[0]);
		}

		#endregion

		#region Show dialog

		/// <summary>
		/// Because this hides Form.ShowDialog rather than overriding it, only calls through this
		/// type reach it. With no image usages and no query rows, a message box replaces the form,
		/// its Yes mapped to OK and anything else to Cancel; otherwise the form itself is shown.
		/// </summary>
		public new DialogResult ShowDialog(IWin32Window owner)
		{
			if (_usages == null || _usages.Length==0)
				if (_table == null || _table.Rows.Count <= 0)
				{
					// Counts object IDs first, then images; for three selected files the plural
					// question and button text are used.
					int references = _objectIDs.Count;

					if (references <= 0 && _images != null)
						references = _images.Count;
					string question = references == 1
						                  ? string.Format(Resources.Str_UIMain_ConfirmDeleteSingular, _singular)
						                  : string.Format(Resources.Str_UIMain_ConfirmDeletePlural, _plural);
					// The button text uses the noun shortened by makeShort.
					string yesText = references == 1
						                 ? String.Format(Resources.SR_ButtonDeleteElementSingular, makeShort(_singular))
						                 : String.Format(Resources.SR_ButtonDeleteElementPlural, makeShort(_plural));

					var arguments = new MyMessageBoxInformation
						{
							Owner = MainHost.GetIntelligentActiveForm(),
							Text = question,
							Caption = RuntimeBaseConfiguration.ApplicationTitle,
							Buttons = MessageBoxButtons.YesNo,
							Icon = MessageBoxIcon.Question,
							DefaultButton = MessageBoxDefaultButton.Button2
						}.SetButtonText(DialogResult.Yes, yesText).SetButtonText(DialogResult.No, Resources.SR_Cancel);

					return
						MainHost.Instance.MessageBoxShow(arguments) == DialogResult.Yes
							? DialogResult.OK
							: DialogResult.Cancel;
				}
			return base.ShowDialog(owner);
		}

		#endregion

		#region Helper methods

		/// <summary>
		/// Drops everything up to the first space when that space is not at index 0, trims, then
		/// upper-cases the first character. "ein Artikel" becomes "Artikel", "datei" becomes
		/// "Datei", and an empty string stays empty.
		/// </summary>
		private static string makeShort(string text)
		{
			int i = text.IndexOf(' ');
			if (i > 0)
			{
				text = text.Substring(i + 1).Trim();
			}

			if (text.Length > 0)
			{
				text = text.Substring(0, 1).ToUpperInvariant() + text.Substring(1);
			}

			return text;
		}

		private void getAffectedOiDs(WebPage page)
		{
			if (page == null)
				return;

			// Child pages are fetched whatever their active or visibility state, so inactive or
			// hidden descendants are included.
			WebPageCollection pList = page.WebProject.PageManager.GetPageChildPages(page, PageRetrieveActiveMode.Any, PageRetrieveVisibilityMode.Any);

			// A page without an ObjectID adds no string, but its children are still walked.
			if (!string.IsNullOrEmpty(page.ObjectID))
				_objectIDs.Add(WebHelper.BuildObjectIDString(page));

			if (pList != null)
				foreach (WebPage pageChild in pList)
					getAffectedOiDs(pageChild);
		}

		/// <summary>
		/// Images are not turned into ID strings; the collection is stored and GetReferences asks
		/// the usage controller directly.
		/// </summary>
		private void getAffectedOiDs(WebImageAssetCollection images)
		{
			_images = images;
		}

		private void getAffectedOiDs(IEnumerable<WebFileAsset> files)
		{
			if (files == null)
				return;
			foreach (WebFileAsset file in files)
			{
				if (!String.IsNullOrEmpty(file.ObjectID))
					_objectIDs.Add(WebHelper.BuildObjectIDString(file));
			}
		}

		private void getAffectedOiDs(IEnumerable<WebArticle> items)
		{
			if (items == null)
				return;
			foreach (WebArticle item in items)
			{
				if (!String.IsNullOrEmpty(item.ObjectID))
				{
					string fullQualifiedOid = "oid://article/" + item.ObjectID;
					_objectIDs.Add(fullQualifiedOid);
				}
			}
		}

		private ImageAssetUsage[] _usages;

		private void GetReferences()
		{
			// The image path returns early, so _table stays null and ShowDialog then decides on
			// _usages alone.
			if (_images != null)
			{
				_usages = ImageAssetUsageDeterminationController.GetUsages(_images, false);

				if ((_usages != null) && (_usages.Length > 0) &&
					(_ignoredRefererPageItemIDs != null) && (_ignoredRefererPageItemIDs.Length > 0))
				{
					// If every usage is filtered out, the empty array makes ShowDialog fall back
					// to the plain confirmation.
					_usages = _usages.ToList().Where(u => !_ignoredRefererPageItemIDs.Any(i => i == u.ArticleID)).ToArray();
				}

				return;
			}
			if (_objectIDs.Count > 0)
			{
				// Builds one LIKE term per object ID joined with OR; single quotes are doubled as
				// SQL string literals require.
				string whereExpression = String.Empty;
				int count = 0;
				foreach (string oid in _objectIDs)
				{
					if (!String.IsNullOrEmpty(whereExpression))
						whereExpression += " OR ";
					whereExpression += String.Format("[PageItem].[FieldValues] LIKE '%{0}%' ", oid.Replace("'", "''"));
					count++;
					// count rises after each term is appended, so the loop stops after the 26th
					// term and later IDs are not searched.
					if (count > 25)
						break;
				}

				// At most 50 rows come back, each pairing a matching page item with its page's
				// name and ID.
				string query = @"SELECT TOP 50 
						[Page].[Name] AS Name1, 
						[PageItem].[Name] AS Name2, 
						[Page].[ID] as ID1, 
						[PageItem].[ID] as ID2 
					FROM [Page] 
						LEFT OUTER JOIN [PageItem] 
						ON [Page].[ID] = [PageItem].[PageID] 
					WHERE " + whereExpression;
				// The cache information names the Page and PageItem tables the query reads.
				_table = MainHost.Instance.WebProject.DataQuerier.ExecuteTable(query, new DataCacheInformation("Page", "PageItem"));
			}
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Handles the Load event of the DeleteUsedElementForm control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void DeleteUsedElementForm_Load(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

			CenterToParent();

			// Image usages and query rows are mapped to the same row type, so one grid layout
			// shows both.
			var l = new List<UsageWrapper>();

			// Usages from a source attribute get " (Attribut)" appended to the article or
			// attribute name.
			if (_images != null && _usages != null)
				l.AddRange(_usages.Select(usage => new UsageWrapper {ArticleID = usage.ArticleID,
					                                                            PageID = usage.PageID,
					                                                            PageName = usage.PageName, 
					                                                            PageItemName = usage.GetArticleOrAttributeName() + ((usage.GetUsageType() == ImageAssetUsageType.SourceAttribute)?" (Attribut)":"") }));
			else if (_objectIDs.Count > 0 && _table != null)
				l.AddRange(_table.Rows.Cast<DataRow>().Select(row => new UsageWrapper
					{
						ArticleID = DBHelper.ReadFieldInteger(row["ID2"]),
						PageName = DBHelper.ReadFieldString(row["Name1"]),
						PageItemName = DBHelper.ReadFieldString(row["Name2"])
					}));

			// Bound as an array; with no rows the grid shows its empty text.
			elementsGridControl.DataSource = l.ToArray();

			PerformUpdateUI(null);
		}

		/// <summary>
		/// Handles the FormClosing event of the DeleteUsedElementForm control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
		private void DeleteUsedElementForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Handles the DoubleClick event of the elementsGridView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void sortingListViewControl1_DoubleClick(object sender, EventArgs e)
		{
			// Refreshes button state first, so the check below sees the current selection.
			PerformUpdateUI(null);
			if (this.buttonGoto.Enabled)
			{
				this.buttonGoto_Click(null, null);
				// Setting DialogResult on a modal form closes it, so a double click both stores
				// the selection and ends the dialog with Retry, as the Goto button does through
				// its own DialogResult.
				DialogResult = DialogResult.Retry;
			}
		}

		/// <summary>
		/// Handles the Click event of the buttonGoto control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void buttonGoto_Click(object sender, EventArgs e)
		{
			if (this.elementsGridView.SelectedRowsCount > 0 && this.elementsGridView.IsDataRow(this.elementsGridView.GetSelectedRows()[0]))
			{
				// Grid rows are the UsageWrapper objects bound in Load, which is why this cast
				// holds.
				var usageWrapper = (UsageWrapper)this.elementsGridView.GetRow(this.elementsGridView.GetSelectedRows()[0]);
				this.PageItemID = usageWrapper.ArticleID;
				this._pageID = usageWrapper.PageID;
			}
		}

		/// <summary>
		/// Handles the Click event of the buttonOK control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Repeats the button's own DialogResult of OK, and Close ends the dialog.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void elementsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Handles the SelectionChanged event of the elementsGridView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.Data.SelectionChangedEventArgs"/> instance containing the event data.</param>
		private void elementsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			PerformUpdateUI(null);
		}

		#endregion

		/// <summary>
		/// Must be called before SetElement, because the filter is applied inside GetReferences,
		/// which SetElement runs.
		/// </summary>
		public void SetIgnoreRefererPageItems(int[] ignoredRefererPageItemIDs)
		{
			_ignoredRefererPageItemIDs = ignoredRefererPageItemIDs;
		}

		#region Designer

		private System.ComponentModel.IContainer components;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl infoLabel;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonGoto;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl elementsGridControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView elementsGridView;
		private DevExpress.XtraGrid.Columns.GridColumn pageGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn elementGridColumn;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the Load, FormClosing, grid selection and double-click handlers. The Goto button
		/// closes with Retry, Delete with OK and Cancel with Cancel. The grid columns bind by
		/// FieldName to UsageWrapper's PageName and PageItemName.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteUsedElementForm));
			this.infoLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonGoto = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
			this.elementsGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
			this.elementsGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
			this.pageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.elementGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.elementsGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elementsGridView)).BeginInit();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// infoLabel
			// 
			this.infoLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.infoLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.infoLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.infoLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.infoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.infoLabel.IsGrayed = false;
			this.infoLabel.Location = new System.Drawing.Point(16, 19);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(52, 19);
			this.infoLabel.TabIndex = 0;
			this.infoLabel.Text = "<INFO>";
			// 
			// buttonGoto
			// 
			this.buttonGoto.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonGoto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonGoto.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonGoto.Appearance.Options.UseFont = true;
			this.buttonGoto.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.buttonGoto.Image = ((System.Drawing.Image)(resources.GetObject("buttonGoto.Image")));
			this.buttonGoto.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonGoto.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonGoto.Location = new System.Drawing.Point(75, 8);
			this.buttonGoto.Name = "buttonGoto";
			this.buttonGoto.Size = new System.Drawing.Size(93, 28);
			this.buttonGoto.TabIndex = 2;
			this.buttonGoto.Text = "&Gehe zu";
			this.buttonGoto.WantDrawFocusRectangle = true;
			this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.Location = new System.Drawing.Point(271, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(93, 28);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonOK
			// 
			this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.Location = new System.Drawing.Point(173, 8);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(93, 28);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "&Löschen";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.elementsGridControl);
			this.panelControl1.Controls.Add(this.infoLabel);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
			this.panelControl1.Size = new System.Drawing.Size(376, 276);
			this.panelControl1.TabIndex = 0;
			// 
			// elementsGridControl
			// 
			this.elementsGridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.elementsGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.elementsGridControl.Location = new System.Drawing.Point(16, 51);
			this.elementsGridControl.MainView = this.elementsGridView;
			this.elementsGridControl.Name = "elementsGridControl";
			this.elementsGridControl.Size = new System.Drawing.Size(346, 205);
			this.elementsGridControl.TabIndex = 1;
			this.elementsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.elementsGridView});
			// 
			// elementsGridView
			// 
			this.elementsGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.elementsGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.elementsGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.elementsGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.elementsGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.elementsGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.elementsGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.elementsGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.elementsGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.elementsGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.elementsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.pageGridColumn,
			this.elementGridColumn});
			this.elementsGridView.EmptyText = "Keine Elemente";
			this.elementsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.elementsGridView.GridControl = this.elementsGridControl;
			this.elementsGridView.Name = "elementsGridView";
			this.elementsGridView.OptionsBehavior.Editable = false;
			this.elementsGridView.OptionsCustomization.AllowColumnMoving = false;
			this.elementsGridView.OptionsCustomization.AllowFilter = false;
			this.elementsGridView.OptionsCustomization.AllowGroup = false;
			this.elementsGridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.elementsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.elementsGridView.OptionsSelection.UseIndicatorForSelection = false;
			this.elementsGridView.OptionsView.EnableAppearanceEvenRow = true;
			this.elementsGridView.OptionsView.EnableAppearanceOddRow = true;
			this.elementsGridView.OptionsView.ShowGroupPanel = false;
			this.elementsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.elementsGridView.OptionsView.ShowIndicator = false;
			this.elementsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.elementsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.elementsGridView_SelectionChanged);
			this.elementsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.elementsGridView_FocusedRowChanged);
			this.elementsGridView.DoubleClick += new System.EventHandler(this.sortingListViewControl1_DoubleClick);
			// 
			// pageGridColumn
			// 
			this.pageGridColumn.Caption = "Seite";
			this.pageGridColumn.FieldName = "PageName";
			this.pageGridColumn.Name = "pageGridColumn";
			this.pageGridColumn.Visible = true;
			this.pageGridColumn.VisibleIndex = 0;
			this.pageGridColumn.Width = 150;
			// 
			// elementGridColumn
			// 
			this.elementGridColumn.Caption = "Artikel";
			this.elementGridColumn.FieldName = "PageItemName";
			this.elementGridColumn.Name = "elementGridColumn";
			this.elementGridColumn.Visible = true;
			this.elementGridColumn.VisibleIndex = 1;
			this.elementGridColumn.Width = 180;
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Controls.Add(this.buttonGoto);
			this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 276);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(376, 44);
			this.formBottomPanel1.TabIndex = 18;
			// 
			// DeleteUsedElementForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(376, 320);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(382, 348);
			this.Name = "DeleteUsedElementForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Löschen bestätigen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeleteUsedElementForm_FormClosing);
			this.Load += new System.EventHandler(this.DeleteUsedElementForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.elementsGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elementsGridView)).EndInit();
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Row object for the grid; ArticleID and PageID feed the Goto selection.
		/// </summary>
		private class UsageWrapper
		{
			public int ArticleID { get; set; }
			public int PageID { get; set; }
			public string PageName { get; set; }
			public string PageItemName { get; set; }
			public string AttributeName { get; set; }
		}
	}
}
