/*
 * Edits one WebPage in a tabbed dialog. Licensing and the current user's rights decide which tabs
 * remain, in the constructor and in InitiallyFillLists. On Load the lists are filled, the page's
 * values are copied into the controls with change handlers muted, and a first pass of name-driven
 * suggestions runs. After that, almost every edit copies all controls back into ElementToEdit
 * through collectInfo. It then recomputes the relative URL, the search-result preview and the
 * suggestion lists from that element. OK copies and validates once more, and a validation failure
 * keeps the dialog open. Secondary tabs appear in the navigation selector only after the
 * full-dialog link is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Code.AppHost;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomListBox;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTabControl;
using SolsaRel.Skinning.CustomGroup;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomDateEdit;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.UI.Common.AccessRights;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBase.App;
using NorvoFen.Main.UI.PageItems.PageItemDataInputs;
using NorvoFen.Main.UI.Attributes;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.Main.Properties;


namespace NorvoFen.Main.UI.Pages
{
	public class PageEditForm : DevExpressXtraFormBase
	{
		#region Constructors

		public PageEditForm()
		{
			// Starts true so the first opening of the folder drop-down builds its item list.
			this._needFillFolderNameDropDown = true;
			this.InitializeComponent();

			if (!DesignMode)
			{
				if (
					!MainHost.Current.LicenseManager.HasFeature(
						NorvoFen.LicensingV11.FeatureTypes.PageVisibilitySetting))
				{
					// Unlicensed features drop their whole tab page, so no code may assume these
					// pages are still in tabControl.TabPages.
					this.tabControl.TabPages.Remove(this.visibilitySettingsTabPage);
				}

				if (
					!MainHost.Current.LicenseManager.HasFeature(NorvoFen.LicensingV11.FeatureTypes.SecurityLimitations)
					)
				{
					this.tabControl.TabPages.Remove(this.permissionsTabPage);
				}

				if (
					!MainHost.Current.LicenseManager.HasFeature(
						NorvoFen.LicensingV11.FeatureTypes.XmlSitemapsGeneration))
				{
					this.sitemapFlagCheckBox.Visible = false;

					// With the sitemap checkbox hidden, the URL label, hint and URL control below
					// it are shifted up to close the gap. For example, with urlEnterControl.Top
					// 120, sitemapFlagCheckBox.Top 90 and a vertical padding of 4, del is 120 - 90
					// - 9 - 4 = 17, and each of the three moves up 17 pixels.
					Int32 del = this.urlEnterControl.Top - this.sitemapFlagCheckBox.Top - 9 -
								this.sitemapFlagCheckBox.Padding.Vertical;
					this.labelControl4.Top = this.labelControl4.Top - del;
					this.labelControl21.Top = this.labelControl21.Top - del;
					this.urlEnterControl.Top = this.urlEnterControl.Top - del;
				}

				this.buttonFullDialog.ForeColor = SkinHelper.FormElementTextColor;
				// FillItemToControls initialises this control again with the page being edited,
				// once the form has loaded.
				this.attributesEditControl.Initialize(this.ElementToEdit, false);
			}
		}


		#endregion


		#region Internal Container Elements

		/// <summary>
		/// True while Load fills lists and controls. Every change handler checks it, so values set
		/// programmatically do not trigger recalculation or copy half-filled controls back into the
		/// page.
		/// </summary>
		private bool _duringFillItemToControls;
		/// <summary>
		/// Set whenever the name changes and cleared once the folder drop-down is rebuilt, so the
		/// list is rebuilt only when its suggestions may have changed.
		/// </summary>
		private bool _needFillFolderNameDropDown;

		private System.ComponentModel.IContainer components = null;
		private MyPanelControl panelControl1;
		private MyArrowImageListBoxControl pageConfigurationTabPageSelectorControl;
		private MyHelperXtraTabControl tabControl;
		private MyHelperXtraTabPage fileSettingsTabPage;
		private MyHelperXtraTabPage extendedTabPage;
		private MyHelperXtraTabPage pageSettingsTabPage;
		private MyHelperXtraTabPage permissionsTabPage;
		private MyGroupControl groupControl1;
		private MyGroupControl groupControl2;
		private MyGroupControl groupControl3;
		private MyLabelControl labelControl5;
		private MyGroupControl groupControl5;
		private MyHelperXtraTabPage attributesTabPage;
		private MyGroupControl groupControl7;
		private MySimpleButton buttonCancel;
		private MySimpleButton buttonOK;
		private MyTextEdit nameTextBox;
		private MyLabelControl labelControl2;
		private MyLabelControl labelControl22;
		private UrlEnterUserControl urlEnterControl;
		private MyComboBoxEdit fileTypeComboBox;
		private MyComboBoxEdit folderNameComboBox;
		private MyComboBoxEdit fileNameComboBox;
		private MyLabelControl labelControl4;
		private MyLabelControl labelControl13;
		private MyLabelControl labelControl14;
		private MyLabelControl labelControl15;
		private MyTextEdit completePathTextBox;
		private MyLabelControl labelControl23;
		private AttributesEditUserControl attributesEditControl;
		private MyComboBoxEdit objectIDComboBox;
		private MyLabelControl labelControl9;
		private MyCheckEdit alwaysBuildCheckBox;
		private MyHelperXtraTabPage visibilitySettingsTabPage;
		private MyGroupControl groupControl10;
		private MyComboBoxEdit templateFileComboBox;
		private MyDateEdit activeBeginDateTimePicker;
		private MyLabelControl labelControl31;
		private MyLabelControl labelControl30;
		private MyDateEdit activeEndDateTimePicker;
		private PagePermissionsEditUserControl permissionsEditControl;
		private MyLabelControl labelControl19;
		private MyLabelControl labelControl18;
		private MyDateEdit expirationDateControl;
		private MyLabelControl labelControl20;
		private UserSelectUserControl respUser1Control;
		private UserSelectUserControl respUser2Control;
		private MyLabelControl labelControl21;
		private CountingLabelControl descriptionCountingLabel;
		private CountingLabelControl nameCountingLabel;
		private CountingLabelControl fileNameCountingLabel;
		private MyLabelControl labelControl26;
		private MyComboBoxEdit titleComboBox;
		private MyLabelControl labelControl1;
		private MyCheckEdit isVisibleCheckBox;
		private MyCheckEdit publishRadio;
		private CountingLabelControl countingLabelControl2;
		private CountingLabelControl titleCountingLabelControl;
		private MyLabelControl labelControl33;
		private SearchEngineResultItemPreviewControl searchEngineResultItemPreviewControl;
		private MyLabelControl labelControl25;
		private MyHelperXtraTabPage monitorTabPage;
		private MyGroupControl monitorGroupControl;
		private MyCheckEdit publishScheduled;
		private CountingLabelControl fileNameCountingLabel2;
		private MyComboBoxEdit fileNameComboBox2;
		private MyCheckEdit doNotPublishRadio;
		private MyCheckEdit sitemapFlagCheckBox;
		private FormBottomPanel formBottomPanel1;
		private MyColoredHyperLinkEdit buttonFullDialog;
		private MyTextEdit metaKeywordsTextBox;
		private MyTextEdit descriptionTextBox;
		private CountingLabelControl folderCountingLabel;

		#endregion

		#region Overrided Methods

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// The permissions and monitor tabs are kept only for an administrator, with user
			// management enabled and the SecurityLimitations feature licensed. Failing any one of
			// these removes both tabs.
			if (
				!MainHost.Current.WebProject.SettingsGeneral.CurrentUser.IsAdministrator ||
			    MainHost.Current.WebProject.SettingsGeneral.UserManagementDisabled ||
			    !MainHost.Current.LicenseManager.HasFeature(NorvoFen.LicensingV11.FeatureTypes.SecurityLimitations)
				)
			{
				this.tabControl.TabPages.Remove(this.permissionsTabPage);
				this.tabControl.TabPages.Remove(this.monitorTabPage);
			}

			// Passes false because the controls are still empty at this point in Load. Copying
			// them into the page first would overwrite its stored values before FillItemToControls
			// reads them.
			this.fillFileNameList(false);

			// fill file types
			this.fileTypeComboBox.Properties.Items.Clear();
			this.fileTypeComboBox.Properties.Items.Add(".php");
			this.fileTypeComboBox.Properties.Items.Add(".html");
			this.fileTypeComboBox.Properties.Items.Add(".aspx");
			this.fileTypeComboBox.Properties.Items.Add(".asp");
			this.fileTypeComboBox.Properties.Items.Add(".jsp");
			this.fileTypeComboBox.Properties.Items.Add(".phtml");
			this.fileTypeComboBox.Properties.Items.Add(".shtml");
			this.fileTypeComboBox.Properties.Items.Add(".pl");


			this.permissionsEditControl.ElementToEdit = this.ElementToEdit;

			// These attachments run once per form because InitiallyFillLists is called only from
			// Load; a second call would double the subscriptions.
			this.nameCountingLabel.Attach(this.nameTextBox);
			this.descriptionCountingLabel.Attach(this.descriptionTextBox);

			this.fileNameCountingLabel.Attach(this.fileNameComboBox);
			this.fileNameCountingLabel2.Attach(this.fileNameComboBox2);
			this.titleCountingLabelControl.Attach(this.titleComboBox);
			this.countingLabelControl2.Attach(this.metaKeywordsTextBox);
			this.folderCountingLabel.Attach(this.folderNameComboBox);

			// An empty or true inherited "sitemap_allow" lets the project-wide option decide. Any
			// other value disables the checkbox for this page. An option value outside the three
			// handled cases throws ArgumentOutOfRangeException.
			string allowStr = this.ElementToEdit.GetInheritedAttributeValue("sitemap_allow");
			if ((String.IsNullOrEmpty(allowStr)) || (ConvertHelper.ToBoolean(allowStr)))
			{
				switch (MainHost.Current.WebProject.SettingsGeneral.SitemapGenerationOption)
				{
					case RuntimeBusinessLogic.Rendering.Sitemaps.ProjectSitemapGenerationOption.Disabled:
					{
						this.sitemapFlagCheckBox.Enabled = false;
						// FillItemToControls runs after this in Load and sets Checked again, so
						// only the disabled state and the caption are sure to last.
						this.sitemapFlagCheckBox.Checked = false;
						this.sitemapFlagCheckBox.Text = Resources.PageEditForm_InitiallyFillLists__Sitemap_generation_is_disabled_;
						break;
					}
					case RuntimeBusinessLogic.Rendering.Sitemaps.ProjectSitemapGenerationOption.ExcludeAll:
					{
						this.sitemapFlagCheckBox.Enabled = true;
						this.sitemapFlagCheckBox.Text = Resources.PageEditForm_InitiallyFillLists_Do_not_include_in_sitemap;
						break;
					}
					case RuntimeBusinessLogic.Rendering.Sitemaps.ProjectSitemapGenerationOption.IncludeAll:
					{
						this.sitemapFlagCheckBox.Enabled = true;
						this.sitemapFlagCheckBox.Text = Resources.PageEditForm_InitiallyFillLists_Do_include_in_sitemap;
						break;
					}
					default:
					{
						throw new ArgumentOutOfRangeException();
					}
				}
			}
			else
			{
				this.sitemapFlagCheckBox.Enabled = false;
				this.sitemapFlagCheckBox.Checked = false;
				this.sitemapFlagCheckBox.Text = Resources.PageEditForm_InitiallyFillLists__Sitemap_generation_is_disabled_for_the_page_;
			}
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (
				!this.DesignMode &&
				!((RuntimeBaseHost) MainHost.Current).IsExiting &&
				this.UuiController.ShouldProcess(information)
				)
			{
				base.DoUpdateUI(information);

				// Once the advanced pages are shown, the link that reveals them is hidden.
				this.buttonFullDialog.Visible = !_showAdvancedTabPagesToo;

				// The begin and end pickers are editable only while the scheduled-publishing radio
				// is selected.
				this.activeBeginDateTimePicker.Enabled = this.activeEndDateTimePicker.Enabled = this.publishScheduled.Checked;
			}
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			this.nameTextBox.Text = this.ElementToEdit.Name;
			this.descriptionTextBox.Text = this.ElementToEdit.Description;
			this.isVisibleCheckBox.Checked = this.ElementToEdit.IsVisible;
			this.metaKeywordsTextBox.Text = this.ElementToEdit.SeoKeywords;
			this.titleComboBox.Text = this.ElementToEdit.Title;
			this.objectIDComboBox.Text = this.ElementToEdit.ObjectID;
			this.publishRadio.Checked = this.ElementToEdit.IsActive;
			this.doNotPublishRadio.Checked = !this.ElementToEdit.IsActive;

			if (DateTimeHelper.IsDateValid(ElementToEdit.ActiveBegin))
			{
				// publishScheduled shares RadioGroupIndex 1 with publishRadio and
				// doNotPublishRadio. Checking it here, after the IsActive-based assignment above,
				// deselects whichever of those two was checked.
				this.publishScheduled.Checked = true;
				this.activeBeginDateTimePicker.DateTime = ElementToEdit.ActiveBegin;
			}
			else
			{
				// A null EditValue leaves the picker empty. FillControlsToItem turns an empty
				// picker back into DateTime.MinValue.
				this.activeBeginDateTimePicker.EditValue = null;
			}

			if (DateTimeHelper.IsDateValid(ElementToEdit.ActiveEnd))
			{
				this.publishScheduled.Checked = true;
				this.activeEndDateTimePicker.DateTime = ElementToEdit.ActiveEnd;
			}
			else
			{
				this.activeEndDateTimePicker.EditValue = null;
			}

			if (DateTimeHelper.IsDateValid(ElementToEdit.ExpirationDate))
			{
				this.expirationDateControl.DateTime = ElementToEdit.ExpirationDate;
			}
			else
			{
				this.expirationDateControl.EditValue = null;
			}


			// Both file-name combos show the same value. Their change handlers keep them in step
			// from here on.
			this.fileNameComboBox.Text = this.fileNameComboBox2.Text = this.ElementToEdit.FileName;
			this.fileTypeComboBox.Text = this.ElementToEdit.FileType;

			this.folderNameComboBox.Text = this.ElementToEdit.FolderName;

			this.urlEnterControl.Url = this.ElementToEdit.TargetUrl;
			this.urlEnterControl.Target = this.ElementToEdit.TargetTarget;
			this.urlEnterControl.NoFollow = this.ElementToEdit.TargetNoFollow;


			this.templateFileComboBox.Text = this.ElementToEdit.TemplateFile;
			this.attributesEditControl.Initialize(this.ElementToEdit, false);

			this.alwaysBuildCheckBox.Checked = this.ElementToEdit.AlwaysBuild;
			// A new page takes its sitemap default from the inherited
			// "sitemap_article_default_checked" attribute, with true passed as the conversion
			// default. An existing page uses its own stored SitemapFlag.
			if (this.ElementToEdit.IsEmpty)
			{
				string logF = this.ElementToEdit.GetInheritedAttributeValue("sitemap_article_default_checked");
				this.sitemapFlagCheckBox.Checked = ConvertHelper.ToBoolean(logF, true);
			}
			else
			{
				this.sitemapFlagCheckBox.Checked = this.ElementToEdit.SitemapFlag;
			}
		}

		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			this.ElementToEdit.Name = this.nameTextBox.Text.Trim();
			this.ElementToEdit.Description = this.descriptionTextBox.Text.Trim();
			// Scheduled publishing also counts as active; only the do-not-publish radio yields
			// false.
			this.ElementToEdit.IsActive = this.publishRadio.Checked || this.publishScheduled.Checked;
			this.ElementToEdit.IsVisible = this.isVisibleCheckBox.Checked;
			this.ElementToEdit.SeoKeywords = this.metaKeywordsTextBox.Text.Trim();
			this.ElementToEdit.Title = this.titleComboBox.Text.Trim();
			this.ElementToEdit.ObjectID = this.objectIDComboBox.Text.Trim();

			// Dates are stored only in scheduled mode. If either immediate radio is checked, or
			// the picker is empty, MinValue is written. For example, publishRadio checked with a
			// begin date still showing gives ActiveBegin = DateTime.MinValue.
			this.ElementToEdit.ActiveBegin = (this.activeBeginDateTimePicker.EditValue == null) || publishRadio.Checked || doNotPublishRadio.Checked ? DateTime.MinValue : this.activeBeginDateTimePicker.DateTime;
			this.ElementToEdit.ActiveEnd = (this.activeEndDateTimePicker.EditValue == null) || publishRadio.Checked || doNotPublishRadio.Checked ? DateTime.MinValue : this.activeEndDateTimePicker.DateTime;
			this.ElementToEdit.ExpirationDate = (this.expirationDateControl.EditValue == null) ? DateTime.MinValue : this.expirationDateControl.DateTime;

			this.ElementToEdit.FileName = this.fileNameComboBox.Text.Trim();
			this.ElementToEdit.FileType = this.fileTypeComboBox.Text.Trim();

			this.ElementToEdit.FolderName = this.folderNameComboBox.Text.Trim();

			this.ElementToEdit.TargetUrl = ProducerStringHelper.Trim(this.urlEnterControl.Url);
			this.ElementToEdit.TargetTarget = ProducerStringHelper.Trim(this.urlEnterControl.Target);
			this.ElementToEdit.TargetNoFollow = this.urlEnterControl.NoFollow;

			this.ElementToEdit.TemplateFile = this.templateFileComboBox.Text;

			this.ElementToEdit.AlwaysBuild = this.alwaysBuildCheckBox.Checked;

			this.ElementToEdit.SitemapFlag = this.sitemapFlagCheckBox.Checked;

			// The responsible-user controls are filled only when the monitor tab is first shown
			// (see PageEditFormNew_InitializeTabPage). Copying them before that would replace the
			// page's users with empty selections.
			if (this.WasTabInitialized(this.monitorTabPage))
			{
				this.ElementToEdit.ResponsibleUser = this.respUser1Control.SelectedUser;
				this.ElementToEdit.ResponsibleUser2 = this.respUser2Control.SelectedUser;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Public Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public WebPage ElementToEdit { get; set; }

		/// <summary>
		/// With fill true, the current control values are written into ElementToEdit first, so
		/// every calculation made from the returned info reflects unsaved edits.
		/// </summary>
		private WebPageValueCalculationInformation collectInfo(bool fill)
		{
			// ReSharper disable HeuristicUnreachableCode
			if (fill)
			{
				this.FillControlsToItem();
			}

			return
				new WebPageValueCalculationInformation
					{CalculationContext = WebPageCalculationContext.CreationOrEdit, ElementToEdit = this.ElementToEdit};
			// ReSharper restore HeuristicUnreachableCode
		}

		private void updatePath()
		{
			var pageValueCalculationController = new WebPageValueCalculationController(MainHost.Current.WebProject);
			var info = this.collectInfo(true);
			// The read-only path box always shows the URL recalculated from the current control
			// values.
			this.completePathTextBox.Text = pageValueCalculationController.CalculateRelativeUrl(info);
		}

		#endregion

		#region Events

		private void PageEditFormNew_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				this.CenterToParent();

				// The flag is cleared in finally, so an exception during filling cannot leave
				// every change handler muted.
				_duringFillItemToControls = true;
				try
				{
					this.InitiallyFillLists();
					this.FillItemToControls();
				}
				finally
				{
					_duringFillItemToControls = false;
				}

				// Tab-initialisation events are connected only after the controls are filled, so
				// lazy tab setup reads the page's loaded values.
				this.ConnectTabControlInitializingEvents(this.tabControl);
				this.pageConfigurationTabPageSelectorControl.BindToTabControl(this.tabControl);

				// -- Calling this method will cause the TextChanged handler to be processed --
				// ... but the duringFillItemToControls has been unset to false, so it will be processed ...
				// ... and so this method works as a starter to run things ...
				nameTextBox_TextChanged(null, null);

				updatePath();

				this.PerformUpdateUI(null);
				// PerformUpdateUI goes through the update controller, while DoUpdateUI is called
				// directly so the date-picker enabling is applied at once, before the first
				// display.
				this.DoUpdateUI(new UpdateUIInformation(null));

				fillSearchEngineResultItemPreview();

				if (this.ElementToEdit.IsEmpty)
				{
					this.tabControl.SelectedTabPage = this.pageSettingsTabPage;
				}

				this.nameTextBox.Focus();
			}
		}

		private void PageEditFormNew_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			if (!DesignMode)
			{
				this.PerformUpdateUI(null);
			}
		}

		private void PageEditFormNew_InitializeTabPage(
			object sender, DevExpressXtraFormBase.InitializeTabPageEventArgs e)
		{
			if (!DesignMode)
			{
				// Each branch returns because the two pages need disjoint setup. The monitor
				// branch is what makes WasTabInitialized(monitorTabPage) a safe guard in
				// FillControlsToItem.
				if (e.TabPage == this.monitorTabPage)
				{
					this.respUser1Control.SelectedUser = this.ElementToEdit.ResponsibleUser;
					this.respUser2Control.SelectedUser = this.ElementToEdit.ResponsibleUser2;
					return;
				}

				if (e.TabPage == this.extendedTabPage)
				{
					var templateFileNames =
						MainHost.Current.WebProject.TemplateProjectsManager.GetIntersectTemplatesFileNames();

					// The entered template file name is saved and written back, so the added
					// suggestions never replace what the page already has.
					string s = this.templateFileComboBox.Text;

					// if there are any shared templates ...
					if (templateFileNames != null && templateFileNames.Length > 0)
					{
						foreach (var templateFileName in templateFileNames)
						{
							this.templateFileComboBox.Properties.Items.Add(templateFileName);
						}
					}

					this.templateFileComboBox.Text = s;
					return;
				}
			}
		}

		private void PageEditFormNew_WantPutTabPageToNavigationListView(
			object sender, WantPutTabPageToNavigationListViewEventArgs e)
		{
			if (!DesignMode)
			{
				// A page whose Tag converts to 0 is always listed. The designer gives the file,
				// attributes, permissions, monitor and extended pages the Tag "1", so those are
				// cancelled from the navigation list until _showAdvancedTabPagesToo is true.
				var specific = ConvertHelper.ToInt32(e.TabPage.Tag);

				switch (specific)
				{
					case 0:
						{
							break;
						}
					default:
						{
							if (_showAdvancedTabPagesToo)
							{
								break;
							}

							e.Cancel = true;
							break;
						}
				}
			}
		}

		/// <summary>
		/// buttonOK has DialogResult.OK from the designer. On a validation failure this is reset to
		/// None so the form stays open, and the exception is rethrown to be reported.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				this.checkCanDoSave();
			}
			catch (ValidationException)
			{
				this.DialogResult = DialogResult.None;
				throw;
			}
		}

		private void checkCanDoSave()
		{
			// Controls are copied first, so Validate checks the values the user sees, not the ones
			// loaded at open.
			this.FillControlsToItem();

			this.ElementToEdit.Validate();
		}

		/// <summary>
		/// Any name change rebuilds the suggestion lists from the newly copied page. These are the
		/// object ID, the title (the trimmed name itself) and the file names. The handler also
		/// marks the folder drop-down for rebuilding and refreshes the path and preview. The typed
		/// combo texts are saved and restored, so suggestions go only into the drop-downs.
		/// </summary>
		private void nameTextBox_TextChanged(object sender, EventArgs e)
		{
			// Both EditValueChanged and TextChanged are wired here, so a single edit can run the
			// whole recalculation twice.
			if (!DesignMode && !_duringFillItemToControls)
			{
				var pageValueCalculationController = new WebPageValueCalculationController(MainHost.Current.WebProject);
				var info = this.collectInfo(true);

				this._needFillFolderNameDropDown = true;

				var objectID = this.objectIDComboBox.Text.Trim();
				this.objectIDComboBox.Properties.Items.Clear();
				this.objectIDComboBox.Properties.Items.Add(pageValueCalculationController.CalculateObjectID(info));
				this.objectIDComboBox.Text = objectID;

				objectID = this.titleComboBox.Text;
				this.titleComboBox.Properties.Items.Clear();
				this.titleComboBox.Properties.Items.Add(this.nameTextBox.Text.Trim());
				this.titleComboBox.Text = objectID;

				this.fillFileNameList(true);
				this.updatePath();
				this.fillSearchEngineResultItemPreview();

				this.PerformUpdateUI(null);
			}
		}

		private void fillFileNameList(bool fill)
		{
			var pageValueCalculationController = new WebPageValueCalculationController(MainHost.Current.WebProject);
			var info = this.collectInfo(fill);

			var fileName = this.fileNameComboBox.Text.Trim();

			this.fileNameComboBox.Properties.Items.Clear();
			// The drop-down offers exactly two entries: the name calculated from the page, and
			// "index".
			this.fileNameComboBox.Properties.Items.Add(pageValueCalculationController.CalculateFileName(info));
			this.fileNameComboBox.Properties.Items.Add("index");

			// retain original file name over automatical change
			this.fileNameComboBox.Text = fileName;


			fileName = this.fileNameComboBox2.Text.Trim();

			this.fileNameComboBox2.Properties.Items.Clear();
			// The second file-name combo on the file-settings tab gets the same two suggestions.
			this.fileNameComboBox2.Properties.Items.AddRange(this.fileNameComboBox.Properties.Items);

			// retain original file name over automatical change
			this.fileNameComboBox2.Text = fileName;
		}

		private void fileNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this.DesignMode && !_duringFillItemToControls)
			{
				this.updatePath();

				this.fillSearchEngineResultItemPreview();
				this.PerformUpdateUI(null);
			}
		}

		private void fileNameComboBox_TextUpdate(object sender, EventArgs e)
		{
			if (!this.DesignMode && !_duringFillItemToControls)
			{
				// Copying only when the texts differ stops the two combos from updating each other
				// endlessly. When fileNameComboBox2_TextChanged runs as a result, it finds equal
				// texts and does not write back.
				if ((this.fileNameComboBox != null) && (this.fileNameComboBox2.Text != this.fileNameComboBox.Text))
				{
					this.fileNameComboBox2.Text = this.fileNameComboBox.Text;
				}

				this.updatePath();

				this.fillSearchEngineResultItemPreview();
				this.PerformUpdateUI(null);
			}
		}

		private void folderNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this.DesignMode && !_duringFillItemToControls)
			{
				this.updatePath();

				this.fillSearchEngineResultItemPreview();
				this.PerformUpdateUI(null);
			}
		}

		private void folderNameComboBox_TextUpdate(object sender, EventArgs e)
		{
			if (!this.DesignMode && !_duringFillItemToControls)
			{
				this.updatePath();

				this.fillSearchEngineResultItemPreview();
				this.PerformUpdateUI(null);
			}
		}

		private void fileTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this.DesignMode && !_duringFillItemToControls)
			{
				this.updatePath();

				this.fillSearchEngineResultItemPreview();
				this.PerformUpdateUI(null);
			}
		}

		private void fileTypeComboBox_TextUpdate(object sender, EventArgs e)
		{
			if (!_duringFillItemToControls && !this.DesignMode)
			{
				this.updatePath();

				this.fillSearchEngineResultItemPreview();
				this.PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Both caches live for the form's lifetime. The project's distinct folder names and the
		/// parent hierarchy are computed at most once per dialog, even though the drop-down may be
		/// rebuilt after each name change.
		/// </summary>
		private object[] _cacheForDistinctFolderNames;

		private string _cacheForParentFolderNameHierarchy;

		private void folderNameComboBox_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The rebuild runs only on the first popup after the name changes. Later popups reuse
			// the existing items until nameTextBox_TextChanged sets the flag again.
			if (!DesignMode && !_duringFillItemToControls && this._needFillFolderNameDropDown)
			{
				var pageValueCalculationController = new WebPageValueCalculationController(MainHost.Current.WebProject);
				var info = this.collectInfo(true);

				this._needFillFolderNameDropDown = false;

				this.folderNameComboBox.Properties.Items.Clear();

				if (this._cacheForDistinctFolderNames == null)
				{
					this._cacheForDistinctFolderNames =
						Array.ConvertAll(
							MainHost.Current.WebProject.PageManager.GetDistinctEnteredFolderNames(),
							x => (object)x);
				}

				// Items are added in this order: folder names already used in the project, then
				// the page's calculated object ID, then the parent hierarchy, then the hierarchy
				// combined with that object ID. Empty parts are skipped.
				if (this._cacheForDistinctFolderNames.Length > 0)
				{
					this.folderNameComboBox.Properties.Items.AddRange(this._cacheForDistinctFolderNames);
				}


				var folderName = pageValueCalculationController.CalculateObjectID(info);
				if (!String.IsNullOrEmpty(folderName))
				{
					this.folderNameComboBox.Properties.Items.Add(folderName);
				}

				if (this._cacheForParentFolderNameHierarchy == null)
				{
					this._cacheForParentFolderNameHierarchy
						= pageValueCalculationController.CalculateParentFolderHierarchy(info);
				}

				if (!string.IsNullOrEmpty(this._cacheForParentFolderNameHierarchy))
				{
					this.folderNameComboBox.Properties.Items.Add(this._cacheForParentFolderNameHierarchy);

					if (!String.IsNullOrEmpty(folderName))
					{
						this.folderNameComboBox.Properties.Items.Add(PathHelper.CombineVirtual(this._cacheForParentFolderNameHierarchy ,folderName));
					}
				}



			}
		}

		private void PageEditForm_Shown(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				this.nameTextBox.Focus();
			}
		}

		private void titleComboBox_TextChanged(object sender, EventArgs e)
		{
			if (!this.DesignMode && !_duringFillItemToControls)
			{
				this.updatePath();
				this.fillSearchEngineResultItemPreview();
				this.PerformUpdateUI(null);
			}
		}

		private void descriptionTextBox_TextChanged(object sender, EventArgs e)
		{
			if (!this.DesignMode && !_duringFillItemToControls)
			{
				this.updatePath();
				this.fillSearchEngineResultItemPreview();
				this.PerformUpdateUI(null);
			}
		}

		private void fillSearchEngineResultItemPreview()
		{
			var pageValueCalculationController = new WebPageValueCalculationController(MainHost.Current.WebProject);
			var info = this.collectInfo(true);

			// The preview gets the calculated name or title, the same relative URL the path box
			// shows, and the trimmed description.
			this.searchEngineResultItemPreviewControl.Fill(
				pageValueCalculationController.CalculateNameOrTitle(info),
				pageValueCalculationController.CalculateRelativeUrl(info),
				this.descriptionTextBox.Text.Trim());
		}

		private void fileNameComboBox2_TextChanged(object sender, EventArgs e)
		{
			if (!this.DesignMode && !_duringFillItemToControls)
			{
				if ((this.fileNameComboBox2 != null) && (this.fileNameComboBox.Text != this.fileNameComboBox2.Text))
				{
					this.fileNameComboBox.Text = this.fileNameComboBox2.Text;
				}

				this.updatePath();

				this.fillSearchEngineResultItemPreview();
			}
		}

		private void isActiveCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.DesignMode && !_duringFillItemToControls)
			{
				// A publish-mode radio change calls DoUpdateUI directly, so the date pickers are
				// enabled or disabled immediately.
				this.DoUpdateUI(new UpdateUIInformation(null));
			}
		}

		private void urlEnterControl_ValueChanged(object sender, EventArgs e)
		{
			if (!this.DesignMode && !_duringFillItemToControls)
			{
				this.updatePath();

				this.fillSearchEngineResultItemPreview();
				this.PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Static, so once the full-dialog link is used it stays true for every later PageEditForm
		/// in the process. Those forms then list all pages and hide the link from the start.
		/// </summary>
		private static bool _showAdvancedTabPagesToo;

		private void buttonFullDialog_OpenLink(
			object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			if (!this.DesignMode && !_duringFillItemToControls)
			{
				e.Handled = true;

				// The flag must be set before rebinding, because
				// PageEditFormNew_WantPutTabPageToNavigationListView reads it to decide which
				// pages the selector lists.
				_showAdvancedTabPagesToo = true;

				this.pageConfigurationTabPageSelectorControl.BindToTabControl(this.tabControl);

				this.updatePath();

				this.fillSearchEngineResultItemPreview();

				this.PerformUpdateUI(null);
			}
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the controls and wires the handlers above. The name, title, description and first
		/// file-name combo have both EditValueChanged and TextChanged attached. Publish, scheduled
		/// and do-not-publish are check edits joined by RadioGroupIndex 1. The tab pages' Tag
		/// values drive the navigation filter.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageEditForm));
			this.pageConfigurationTabPageSelectorControl = new MyArrowImageListBoxControl();
			this.tabControl = new MyHelperXtraTabControl();
			this.pageSettingsTabPage = new MyHelperXtraTabPage();
			this.groupControl1 = new MyGroupControl();
			this.metaKeywordsTextBox = new MyTextEdit();
			this.searchEngineResultItemPreviewControl = new SearchEngineResultItemPreviewControl();
			this.countingLabelControl2 = new CountingLabelControl();
			this.labelControl25 = new MyLabelControl();
			this.titleCountingLabelControl = new CountingLabelControl();
			this.labelControl33 = new MyLabelControl();
			this.labelControl26 = new MyLabelControl();
			this.titleComboBox = new MyComboBoxEdit();
			this.labelControl1 = new MyLabelControl();
			this.nameCountingLabel = new CountingLabelControl();
			this.fileNameCountingLabel = new CountingLabelControl();
			this.descriptionCountingLabel = new CountingLabelControl();
			this.fileNameComboBox = new MyComboBoxEdit();
			this.nameTextBox = new MyTextEdit();
			this.labelControl2 = new MyLabelControl();
			this.labelControl22 = new MyLabelControl();
			this.descriptionTextBox = new MyTextEdit();
			this.visibilitySettingsTabPage = new MyHelperXtraTabPage();
			this.groupControl10 = new MyGroupControl();
			this.sitemapFlagCheckBox = new MyCheckEdit();
			this.doNotPublishRadio = new MyCheckEdit();
			this.activeEndDateTimePicker = new MyDateEdit();
			this.activeBeginDateTimePicker = new MyDateEdit();
			this.publishScheduled = new MyCheckEdit();
			this.labelControl30 = new MyLabelControl();
			this.labelControl31 = new MyLabelControl();
			this.isVisibleCheckBox = new MyCheckEdit();
			this.publishRadio = new MyCheckEdit();
			this.labelControl21 = new MyLabelControl();
			this.labelControl4 = new MyLabelControl();
			this.urlEnterControl = new UrlEnterUserControl();
			this.fileSettingsTabPage = new MyHelperXtraTabPage();
			this.groupControl2 = new MyGroupControl();
			this.folderCountingLabel = new CountingLabelControl();
			this.fileNameCountingLabel2 = new CountingLabelControl();
			this.fileNameComboBox2 = new MyComboBoxEdit();
			this.completePathTextBox = new MyTextEdit();
			this.labelControl15 = new MyLabelControl();
			this.fileTypeComboBox = new MyComboBoxEdit();
			this.folderNameComboBox = new MyComboBoxEdit();
			this.labelControl13 = new MyLabelControl();
			this.labelControl23 = new MyLabelControl();
			this.labelControl14 = new MyLabelControl();
			this.attributesTabPage = new MyHelperXtraTabPage();
			this.groupControl7 = new MyGroupControl();
			this.attributesEditControl = new AttributesEditUserControl();
			this.permissionsTabPage = new MyHelperXtraTabPage();
			this.groupControl5 = new MyGroupControl();
			this.permissionsEditControl = new PagePermissionsEditUserControl();
			this.monitorTabPage = new MyHelperXtraTabPage();
			this.monitorGroupControl = new MyGroupControl();
			this.labelControl18 = new MyLabelControl();
			this.respUser1Control = new UserSelectUserControl();
			this.expirationDateControl = new MyDateEdit();
			this.respUser2Control = new UserSelectUserControl();
			this.labelControl20 = new MyLabelControl();
			this.labelControl19 = new MyLabelControl();
			this.extendedTabPage = new MyHelperXtraTabPage();
			this.groupControl3 = new MyGroupControl();
			this.alwaysBuildCheckBox = new MyCheckEdit();
			this.objectIDComboBox = new MyComboBoxEdit();
			this.labelControl9 = new MyLabelControl();
			this.templateFileComboBox = new MyComboBoxEdit();
			this.labelControl5 = new MyLabelControl();
			this.panelControl1 = new MyPanelControl();
			this.formBottomPanel1 = new FormBottomPanel();
			this.buttonFullDialog = new MyColoredHyperLinkEdit();
			this.buttonCancel = new MySimpleButton();
			this.buttonOK = new MySimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.pageSettingsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.metaKeywordsTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.titleComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fileNameComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.descriptionTextBox.Properties)).BeginInit();
			this.visibilitySettingsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl10)).BeginInit();
			this.groupControl10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sitemapFlagCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doNotPublishRadio.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.publishScheduled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.isVisibleCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.publishRadio.Properties)).BeginInit();
			this.fileSettingsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileNameComboBox2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.completePathTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fileTypeComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.folderNameComboBox.Properties)).BeginInit();
			this.attributesTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
			this.groupControl7.SuspendLayout();
			this.permissionsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
			this.groupControl5.SuspendLayout();
			this.monitorTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.monitorGroupControl)).BeginInit();
			this.monitorGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.expirationDateControl.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationDateControl.Properties)).BeginInit();
			this.extendedTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objectIDComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.templateFileComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pageConfigurationTabPageSelectorControl
			// 
			resources.ApplyResources(this.pageConfigurationTabPageSelectorControl, "pageConfigurationTabPageSelectorControl");
			this.pageConfigurationTabPageSelectorControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageConfigurationTabPageSelectorControl.Appearance.BackColor")));
			this.pageConfigurationTabPageSelectorControl.Appearance.Options.UseBackColor = true;
			this.pageConfigurationTabPageSelectorControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pageConfigurationTabPageSelectorControl.Name = "pageConfigurationTabPageSelectorControl";
			this.pageConfigurationTabPageSelectorControl.WantPutTabPageToNavigationListView += new System.EventHandler<WantPutTabPageToNavigationListViewEventArgs>(this.PageEditFormNew_WantPutTabPageToNavigationListView);
			// 
			// tabControl
			// 
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.pageSettingsTabPage;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.pageSettingsTabPage,
			this.visibilitySettingsTabPage,
			this.fileSettingsTabPage,
			this.attributesTabPage,
			this.permissionsTabPage,
			this.monitorTabPage,
			this.extendedTabPage});
			this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
			// 
			// pageSettingsTabPage
			// 
			this.pageSettingsTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("pageSettingsTabPage.Appearance.PageClient.BackColor")));
			this.pageSettingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.pageSettingsTabPage.Controls.Add(this.groupControl1);
			resources.ApplyResources(this.pageSettingsTabPage, "pageSettingsTabPage");
			this.pageSettingsTabPage.Name = "pageSettingsTabPage";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.metaKeywordsTextBox);
			this.groupControl1.Controls.Add(this.searchEngineResultItemPreviewControl);
			this.groupControl1.Controls.Add(this.countingLabelControl2);
			this.groupControl1.Controls.Add(this.labelControl25);
			this.groupControl1.Controls.Add(this.titleCountingLabelControl);
			this.groupControl1.Controls.Add(this.labelControl33);
			this.groupControl1.Controls.Add(this.labelControl26);
			this.groupControl1.Controls.Add(this.titleComboBox);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Controls.Add(this.nameCountingLabel);
			this.groupControl1.Controls.Add(this.fileNameCountingLabel);
			this.groupControl1.Controls.Add(this.descriptionCountingLabel);
			this.groupControl1.Controls.Add(this.fileNameComboBox);
			this.groupControl1.Controls.Add(this.nameTextBox);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.labelControl22);
			this.groupControl1.Controls.Add(this.descriptionTextBox);
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.HasPadding = true;
			this.groupControl1.Name = "groupControl1";
			// 
			// metaKeywordsTextBox
			// 
			resources.ApplyResources(this.metaKeywordsTextBox, "metaKeywordsTextBox");
			this.metaKeywordsTextBox.Bold = false;
			this.metaKeywordsTextBox.Name = "metaKeywordsTextBox";
			this.metaKeywordsTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("metaKeywordsTextBox.Properties.Appearance.Font")));
			this.metaKeywordsTextBox.Properties.Appearance.Options.UseFont = true;
			this.metaKeywordsTextBox.Properties.NullValuePrompt = resources.GetString("metaKeywordsTextBox.Properties.NullValuePrompt");
			this.metaKeywordsTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("metaKeywordsTextBox.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// searchEngineResultItemPreviewControl
			// 
			resources.ApplyResources(this.searchEngineResultItemPreviewControl, "searchEngineResultItemPreviewControl");
			this.searchEngineResultItemPreviewControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("searchEngineResultItemPreviewControl.Appearance.BackColor")));
			this.searchEngineResultItemPreviewControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("searchEngineResultItemPreviewControl.Appearance.Font")));
			this.searchEngineResultItemPreviewControl.Appearance.Options.UseBackColor = true;
			this.searchEngineResultItemPreviewControl.Appearance.Options.UseFont = true;
			this.searchEngineResultItemPreviewControl.MaximumSize = new System.Drawing.Size(4096, 90);
			this.searchEngineResultItemPreviewControl.MinimumSize = new System.Drawing.Size(177, 90);
			this.searchEngineResultItemPreviewControl.Name = "searchEngineResultItemPreviewControl";
			// 
			// countingLabelControl2
			// 
			resources.ApplyResources(this.countingLabelControl2, "countingLabelControl2");
			this.countingLabelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("countingLabelControl2.Appearance.Font")));
			this.countingLabelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("countingLabelControl2.Appearance.ForeColor")));
			this.countingLabelControl2.Name = "countingLabelControl2";
			this.countingLabelControl2.Type = CountingLabelControl.CountingType.None;
			// 
			// labelControl25
			// 
			this.labelControl25.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl25.Appearance.Font")));
			resources.ApplyResources(this.labelControl25, "labelControl25");
			this.labelControl25.Name = "labelControl25";
			// 
			// titleCountingLabelControl
			// 
			resources.ApplyResources(this.titleCountingLabelControl, "titleCountingLabelControl");
			this.titleCountingLabelControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("titleCountingLabelControl.Appearance.Font")));
			this.titleCountingLabelControl.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("titleCountingLabelControl.Appearance.ForeColor")));
			this.titleCountingLabelControl.Name = "titleCountingLabelControl";
			this.titleCountingLabelControl.Type = CountingLabelControl.CountingType.None;
			// 
			// labelControl33
			// 
			resources.ApplyResources(this.labelControl33, "labelControl33");
			this.labelControl33.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl33.Appearance.Font")));
			this.labelControl33.Name = "labelControl33";
			// 
			// labelControl26
			// 
			this.labelControl26.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl26.Appearance.Font")));
			resources.ApplyResources(this.labelControl26, "labelControl26");
			this.labelControl26.Name = "labelControl26";
			// 
			// titleComboBox
			// 
			resources.ApplyResources(this.titleComboBox, "titleComboBox");
			this.titleComboBox.Name = "titleComboBox";
			this.titleComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("titleComboBox.Properties.Appearance.Font")));
			this.titleComboBox.Properties.Appearance.Options.UseFont = true;
			this.titleComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("titleComboBox.Properties.Buttons"))))});
			this.titleComboBox.Properties.DropDownRows = 20;
			this.titleComboBox.Properties.MaxLength = 255;
			this.titleComboBox.EditValueChanged += new System.EventHandler(this.titleComboBox_TextChanged);
			this.titleComboBox.TextChanged += new System.EventHandler(this.titleComboBox_TextChanged);
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// nameCountingLabel
			// 
			resources.ApplyResources(this.nameCountingLabel, "nameCountingLabel");
			this.nameCountingLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameCountingLabel.Appearance.Font")));
			this.nameCountingLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("nameCountingLabel.Appearance.ForeColor")));
			this.nameCountingLabel.Name = "nameCountingLabel";
			this.nameCountingLabel.Type = CountingLabelControl.CountingType.None;
			// 
			// fileNameCountingLabel
			// 
			resources.ApplyResources(this.fileNameCountingLabel, "fileNameCountingLabel");
			this.fileNameCountingLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fileNameCountingLabel.Appearance.Font")));
			this.fileNameCountingLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("fileNameCountingLabel.Appearance.ForeColor")));
			this.fileNameCountingLabel.Name = "fileNameCountingLabel";
			this.fileNameCountingLabel.Type = CountingLabelControl.CountingType.None;
			// 
			// descriptionCountingLabel
			// 
			resources.ApplyResources(this.descriptionCountingLabel, "descriptionCountingLabel");
			this.descriptionCountingLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("descriptionCountingLabel.Appearance.Font")));
			this.descriptionCountingLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("descriptionCountingLabel.Appearance.ForeColor")));
			this.descriptionCountingLabel.Name = "descriptionCountingLabel";
			this.descriptionCountingLabel.Type = CountingLabelControl.CountingType.None;
			// 
			// fileNameComboBox
			// 
			resources.ApplyResources(this.fileNameComboBox, "fileNameComboBox");
			this.fileNameComboBox.Name = "fileNameComboBox";
			this.fileNameComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fileNameComboBox.Properties.Appearance.Font")));
			this.fileNameComboBox.Properties.Appearance.Options.UseFont = true;
			this.fileNameComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("fileNameComboBox.Properties.Buttons"))))});
			this.fileNameComboBox.Properties.DropDownRows = 20;
			this.fileNameComboBox.Properties.MaxLength = 255;
			this.fileNameComboBox.SelectedIndexChanged += new System.EventHandler(this.fileNameComboBox_SelectedIndexChanged);
			this.fileNameComboBox.EditValueChanged += new System.EventHandler(this.fileNameComboBox_TextUpdate);
			this.fileNameComboBox.TextChanged += new System.EventHandler(this.fileNameComboBox_TextUpdate);
			// 
			// nameTextBox
			// 
			resources.ApplyResources(this.nameTextBox, "nameTextBox");
			this.nameTextBox.Bold = false;
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
			this.nameTextBox.Properties.Appearance.Options.UseFont = true;
			this.nameTextBox.Properties.MaxLength = 255;
			this.nameTextBox.EditValueChanged += new System.EventHandler(this.nameTextBox_TextChanged);
			this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// labelControl22
			// 
			this.labelControl22.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl22.Appearance.Font")));
			resources.ApplyResources(this.labelControl22, "labelControl22");
			this.labelControl22.Name = "labelControl22";
			// 
			// descriptionTextBox
			// 
			resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
			this.descriptionTextBox.Bold = false;
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("descriptionTextBox.Properties.Appearance.Font")));
			this.descriptionTextBox.Properties.Appearance.Options.UseFont = true;
			this.descriptionTextBox.Properties.MaxLength = 255;
			this.descriptionTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("descriptionTextBox.Properties.NullValuePromptShowForEmptyValue")));
			this.descriptionTextBox.EditValueChanged += new System.EventHandler(this.descriptionTextBox_TextChanged);
			this.descriptionTextBox.TextChanged += new System.EventHandler(this.descriptionTextBox_TextChanged);
			// 
			// visibilitySettingsTabPage
			// 
			this.visibilitySettingsTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("visibilitySettingsTabPage.Appearance.PageClient.BackColor")));
			this.visibilitySettingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.visibilitySettingsTabPage.Controls.Add(this.groupControl10);
			resources.ApplyResources(this.visibilitySettingsTabPage, "visibilitySettingsTabPage");
			this.visibilitySettingsTabPage.Name = "visibilitySettingsTabPage";
			this.visibilitySettingsTabPage.Tag = "";
			// 
			// groupControl10
			// 
			this.groupControl10.Controls.Add(this.sitemapFlagCheckBox);
			this.groupControl10.Controls.Add(this.doNotPublishRadio);
			this.groupControl10.Controls.Add(this.activeEndDateTimePicker);
			this.groupControl10.Controls.Add(this.activeBeginDateTimePicker);
			this.groupControl10.Controls.Add(this.publishScheduled);
			this.groupControl10.Controls.Add(this.labelControl30);
			this.groupControl10.Controls.Add(this.labelControl31);
			this.groupControl10.Controls.Add(this.isVisibleCheckBox);
			this.groupControl10.Controls.Add(this.publishRadio);
			this.groupControl10.Controls.Add(this.labelControl21);
			this.groupControl10.Controls.Add(this.labelControl4);
			this.groupControl10.Controls.Add(this.urlEnterControl);
			resources.ApplyResources(this.groupControl10, "groupControl10");
			this.groupControl10.HasPadding = true;
			this.groupControl10.Name = "groupControl10";
			// 
			// sitemapFlagCheckBox
			// 
			resources.ApplyResources(this.sitemapFlagCheckBox, "sitemapFlagCheckBox");
			this.sitemapFlagCheckBox.Name = "sitemapFlagCheckBox";
			this.sitemapFlagCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sitemapFlagCheckBox.Properties.Appearance.Font")));
			this.sitemapFlagCheckBox.Properties.Appearance.Options.UseFont = true;
			this.sitemapFlagCheckBox.Properties.AutoWidth = true;
			this.sitemapFlagCheckBox.Properties.Caption = resources.GetString("sitemapFlagCheckBox.Properties.Caption");
			// 
			// doNotPublishRadio
			// 
			resources.ApplyResources(this.doNotPublishRadio, "doNotPublishRadio");
			this.doNotPublishRadio.Name = "doNotPublishRadio";
			this.doNotPublishRadio.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("doNotPublishRadio.Properties.Appearance.Font")));
			this.doNotPublishRadio.Properties.Appearance.Options.UseFont = true;
			this.doNotPublishRadio.Properties.AutoWidth = true;
			this.doNotPublishRadio.Properties.Caption = resources.GetString("doNotPublishRadio.Properties.Caption");
			this.doNotPublishRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.doNotPublishRadio.Properties.RadioGroupIndex = 1;
			this.doNotPublishRadio.TabStop = false;
			this.doNotPublishRadio.CheckedChanged += new System.EventHandler(this.isActiveCheckBox_CheckedChanged);
			// 
			// activeEndDateTimePicker
			// 
			resources.ApplyResources(this.activeEndDateTimePicker, "activeEndDateTimePicker");
			this.activeEndDateTimePicker.Name = "activeEndDateTimePicker";
			this.activeEndDateTimePicker.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("activeEndDateTimePicker.Properties.Appearance.Font")));
			this.activeEndDateTimePicker.Properties.Appearance.Options.UseFont = true;
			this.activeEndDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activeEndDateTimePicker.Properties.Buttons"))))});
			this.activeEndDateTimePicker.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// activeBeginDateTimePicker
			// 
			resources.ApplyResources(this.activeBeginDateTimePicker, "activeBeginDateTimePicker");
			this.activeBeginDateTimePicker.Name = "activeBeginDateTimePicker";
			this.activeBeginDateTimePicker.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("activeBeginDateTimePicker.Properties.Appearance.Font")));
			this.activeBeginDateTimePicker.Properties.Appearance.Options.UseFont = true;
			this.activeBeginDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activeBeginDateTimePicker.Properties.Buttons"))))});
			this.activeBeginDateTimePicker.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// publishScheduled
			// 
			resources.ApplyResources(this.publishScheduled, "publishScheduled");
			this.publishScheduled.Name = "publishScheduled";
			this.publishScheduled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("publishScheduled.Properties.Appearance.Font")));
			this.publishScheduled.Properties.Appearance.Options.UseFont = true;
			this.publishScheduled.Properties.AutoWidth = true;
			this.publishScheduled.Properties.Caption = resources.GetString("publishScheduled.Properties.Caption");
			this.publishScheduled.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.publishScheduled.Properties.RadioGroupIndex = 1;
			this.publishScheduled.TabStop = false;
			this.publishScheduled.CheckedChanged += new System.EventHandler(this.isActiveCheckBox_CheckedChanged);
			// 
			// labelControl30
			// 
			this.labelControl30.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl30.Appearance.Font")));
			resources.ApplyResources(this.labelControl30, "labelControl30");
			this.labelControl30.Name = "labelControl30";
			// 
			// labelControl31
			// 
			this.labelControl31.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl31.Appearance.Font")));
			resources.ApplyResources(this.labelControl31, "labelControl31");
			this.labelControl31.Name = "labelControl31";
			// 
			// isVisibleCheckBox
			// 
			resources.ApplyResources(this.isVisibleCheckBox, "isVisibleCheckBox");
			this.isVisibleCheckBox.Name = "isVisibleCheckBox";
			this.isVisibleCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("isVisibleCheckBox.Properties.Appearance.Font")));
			this.isVisibleCheckBox.Properties.Appearance.Options.UseFont = true;
			this.isVisibleCheckBox.Properties.AutoWidth = true;
			this.isVisibleCheckBox.Properties.Caption = resources.GetString("isVisibleCheckBox.Properties.Caption");
			// 
			// publishRadio
			// 
			resources.ApplyResources(this.publishRadio, "publishRadio");
			this.publishRadio.Name = "publishRadio";
			this.publishRadio.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("publishRadio.Properties.Appearance.Font")));
			this.publishRadio.Properties.Appearance.Options.UseFont = true;
			this.publishRadio.Properties.AutoWidth = true;
			this.publishRadio.Properties.Caption = resources.GetString("publishRadio.Properties.Caption");
			this.publishRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.publishRadio.Properties.RadioGroupIndex = 1;
			this.publishRadio.TabStop = false;
			this.publishRadio.CheckedChanged += new System.EventHandler(this.isActiveCheckBox_CheckedChanged);
			// 
			// labelControl21
			// 
			this.labelControl21.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl21.Appearance.Font")));
			this.labelControl21.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl21.Appearance.ForeColor")));
			this.labelControl21.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl21.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.labelControl21, "labelControl21");
			this.labelControl21.Name = "labelControl21";
			// 
			// labelControl4
			// 
			this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// urlEnterControl
			// 
			resources.ApplyResources(this.urlEnterControl, "urlEnterControl");
			this.urlEnterControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("urlEnterControl.Appearance.BackColor")));
			this.urlEnterControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("urlEnterControl.Appearance.Font")));
			this.urlEnterControl.Appearance.Options.UseBackColor = true;
			this.urlEnterControl.Appearance.Options.UseFont = true;
			this.urlEnterControl.IsModified = true;
			this.urlEnterControl.Name = "urlEnterControl";
			this.urlEnterControl.ValueChanged += new System.EventHandler(this.urlEnterControl_ValueChanged);
			// 
			// fileSettingsTabPage
			// 
			this.fileSettingsTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("fileSettingsTabPage.Appearance.PageClient.BackColor")));
			this.fileSettingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.fileSettingsTabPage.Controls.Add(this.groupControl2);
			resources.ApplyResources(this.fileSettingsTabPage, "fileSettingsTabPage");
			this.fileSettingsTabPage.Name = "fileSettingsTabPage";
			this.fileSettingsTabPage.Tag = "1";
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.folderCountingLabel);
			this.groupControl2.Controls.Add(this.fileNameCountingLabel2);
			this.groupControl2.Controls.Add(this.fileNameComboBox2);
			this.groupControl2.Controls.Add(this.completePathTextBox);
			this.groupControl2.Controls.Add(this.labelControl15);
			this.groupControl2.Controls.Add(this.fileTypeComboBox);
			this.groupControl2.Controls.Add(this.folderNameComboBox);
			this.groupControl2.Controls.Add(this.labelControl13);
			this.groupControl2.Controls.Add(this.labelControl23);
			this.groupControl2.Controls.Add(this.labelControl14);
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.HasPadding = true;
			this.groupControl2.Name = "groupControl2";
			// 
			// folderCountingLabel
			// 
			resources.ApplyResources(this.folderCountingLabel, "folderCountingLabel");
			this.folderCountingLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("folderCountingLabel.Appearance.Font")));
			this.folderCountingLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("folderCountingLabel.Appearance.ForeColor")));
			this.folderCountingLabel.Name = "folderCountingLabel";
			this.folderCountingLabel.Type = CountingLabelControl.CountingType.None;
			// 
			// fileNameCountingLabel2
			// 
			resources.ApplyResources(this.fileNameCountingLabel2, "fileNameCountingLabel2");
			this.fileNameCountingLabel2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fileNameCountingLabel2.Appearance.Font")));
			this.fileNameCountingLabel2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("fileNameCountingLabel2.Appearance.ForeColor")));
			this.fileNameCountingLabel2.Name = "fileNameCountingLabel2";
			this.fileNameCountingLabel2.Type = CountingLabelControl.CountingType.None;
			// 
			// fileNameComboBox2
			// 
			resources.ApplyResources(this.fileNameComboBox2, "fileNameComboBox2");
			this.fileNameComboBox2.Name = "fileNameComboBox2";
			this.fileNameComboBox2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fileNameComboBox2.Properties.Appearance.Font")));
			this.fileNameComboBox2.Properties.Appearance.Options.UseFont = true;
			this.fileNameComboBox2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("fileNameComboBox2.Properties.Buttons"))))});
			this.fileNameComboBox2.Properties.DropDownRows = 20;
			this.fileNameComboBox2.Properties.MaxLength = 255;
			this.fileNameComboBox2.TextChanged += new System.EventHandler(this.fileNameComboBox2_TextChanged);
			// 
			// completePathTextBox
			// 
			resources.ApplyResources(this.completePathTextBox, "completePathTextBox");
			this.completePathTextBox.Bold = false;
			this.completePathTextBox.Name = "completePathTextBox";
			this.completePathTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("completePathTextBox.Properties.Appearance.Font")));
			this.completePathTextBox.Properties.Appearance.Options.UseFont = true;
			this.completePathTextBox.Properties.ReadOnly = true;
			// 
			// labelControl15
			// 
			this.labelControl15.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl15.Appearance.Font")));
			resources.ApplyResources(this.labelControl15, "labelControl15");
			this.labelControl15.Name = "labelControl15";
			// 
			// fileTypeComboBox
			// 
			resources.ApplyResources(this.fileTypeComboBox, "fileTypeComboBox");
			this.fileTypeComboBox.Name = "fileTypeComboBox";
			this.fileTypeComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fileTypeComboBox.Properties.Appearance.Font")));
			this.fileTypeComboBox.Properties.Appearance.Options.UseFont = true;
			this.fileTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("fileTypeComboBox.Properties.Buttons"))))});
			this.fileTypeComboBox.Properties.DropDownRows = 20;
			this.fileTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.fileTypeComboBox_SelectedIndexChanged);
			this.fileTypeComboBox.TextChanged += new System.EventHandler(this.fileTypeComboBox_TextUpdate);
			// 
			// folderNameComboBox
			// 
			resources.ApplyResources(this.folderNameComboBox, "folderNameComboBox");
			this.folderNameComboBox.Name = "folderNameComboBox";
			this.folderNameComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("folderNameComboBox.Properties.Appearance.Font")));
			this.folderNameComboBox.Properties.Appearance.Options.UseFont = true;
			this.folderNameComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("folderNameComboBox.Properties.Buttons"))))});
			this.folderNameComboBox.Properties.DropDownRows = 20;
			this.folderNameComboBox.Properties.MaxLength = 255;
			this.folderNameComboBox.SelectedIndexChanged += new System.EventHandler(this.folderNameComboBox_SelectedIndexChanged);
			this.folderNameComboBox.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.folderNameComboBox_QueryPopUp);
			this.folderNameComboBox.TextChanged += new System.EventHandler(this.folderNameComboBox_TextUpdate);
			// 
			// labelControl13
			// 
			this.labelControl13.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl13.Appearance.Font")));
			resources.ApplyResources(this.labelControl13, "labelControl13");
			this.labelControl13.Name = "labelControl13";
			// 
			// labelControl23
			// 
			resources.ApplyResources(this.labelControl23, "labelControl23");
			this.labelControl23.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl23.Appearance.Font")));
			this.labelControl23.Name = "labelControl23";
			// 
			// labelControl14
			// 
			this.labelControl14.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl14.Appearance.Font")));
			resources.ApplyResources(this.labelControl14, "labelControl14");
			this.labelControl14.Name = "labelControl14";
			// 
			// attributesTabPage
			// 
			this.attributesTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("attributesTabPage.Appearance.PageClient.BackColor")));
			this.attributesTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.attributesTabPage.Controls.Add(this.groupControl7);
			resources.ApplyResources(this.attributesTabPage, "attributesTabPage");
			this.attributesTabPage.Name = "attributesTabPage";
			this.attributesTabPage.Tag = "1";
			// 
			// groupControl7
			// 
			this.groupControl7.Controls.Add(this.attributesEditControl);
			resources.ApplyResources(this.groupControl7, "groupControl7");
			this.groupControl7.HasPadding = true;
			this.groupControl7.Name = "groupControl7";
			// 
			// attributesEditControl
			// 
			resources.ApplyResources(this.attributesEditControl, "attributesEditControl");
			this.attributesEditControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("attributesEditControl.Appearance.BackColor")));
			this.attributesEditControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributesEditControl.Appearance.Font")));
			this.attributesEditControl.Appearance.Options.UseBackColor = true;
			this.attributesEditControl.Appearance.Options.UseFont = true;
			this.attributesEditControl.Name = "attributesEditControl";
			// 
			// permissionsTabPage
			// 
			this.permissionsTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("permissionsTabPage.Appearance.PageClient.BackColor")));
			this.permissionsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.permissionsTabPage.Controls.Add(this.groupControl5);
			resources.ApplyResources(this.permissionsTabPage, "permissionsTabPage");
			this.permissionsTabPage.Name = "permissionsTabPage";
			this.permissionsTabPage.Tag = "1";
			// 
			// groupControl5
			// 
			this.groupControl5.Controls.Add(this.permissionsEditControl);
			resources.ApplyResources(this.groupControl5, "groupControl5");
			this.groupControl5.HasPadding = true;
			this.groupControl5.Name = "groupControl5";
			// 
			// permissionsEditControl
			// 
			resources.ApplyResources(this.permissionsEditControl, "permissionsEditControl");
			this.permissionsEditControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("permissionsEditControl.Appearance.BackColor")));
			this.permissionsEditControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("permissionsEditControl.Appearance.Font")));
			this.permissionsEditControl.Appearance.Options.UseBackColor = true;
			this.permissionsEditControl.Appearance.Options.UseFont = true;
			this.permissionsEditControl.Name = "permissionsEditControl";
			// 
			// monitorTabPage
			// 
			this.monitorTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("monitorTabPage.Appearance.PageClient.BackColor")));
			this.monitorTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.monitorTabPage.Controls.Add(this.monitorGroupControl);
			resources.ApplyResources(this.monitorTabPage, "monitorTabPage");
			this.monitorTabPage.Name = "monitorTabPage";
			this.monitorTabPage.Tag = "1";
			// 
			// monitorGroupControl
			// 
			this.monitorGroupControl.Controls.Add(this.labelControl18);
			this.monitorGroupControl.Controls.Add(this.respUser1Control);
			this.monitorGroupControl.Controls.Add(this.expirationDateControl);
			this.monitorGroupControl.Controls.Add(this.respUser2Control);
			this.monitorGroupControl.Controls.Add(this.labelControl20);
			this.monitorGroupControl.Controls.Add(this.labelControl19);
			resources.ApplyResources(this.monitorGroupControl, "monitorGroupControl");
			this.monitorGroupControl.HasPadding = true;
			this.monitorGroupControl.Name = "monitorGroupControl";
			// 
			// labelControl18
			// 
			this.labelControl18.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl18.Appearance.Font")));
			resources.ApplyResources(this.labelControl18, "labelControl18");
			this.labelControl18.Name = "labelControl18";
			// 
			// respUser1Control
			// 
			resources.ApplyResources(this.respUser1Control, "respUser1Control");
			this.respUser1Control.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("respUser1Control.Appearance.BackColor")));
			this.respUser1Control.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("respUser1Control.Appearance.Font")));
			this.respUser1Control.Appearance.Options.UseBackColor = true;
			this.respUser1Control.Appearance.Options.UseFont = true;
			this.respUser1Control.IsModified = false;
			this.respUser1Control.Name = "respUser1Control";
			// 
			// expirationDateControl
			// 
			resources.ApplyResources(this.expirationDateControl, "expirationDateControl");
			this.expirationDateControl.Name = "expirationDateControl";
			this.expirationDateControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("expirationDateControl.Properties.Appearance.Font")));
			this.expirationDateControl.Properties.Appearance.Options.UseFont = true;
			this.expirationDateControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("expirationDateControl.Properties.Buttons"))))});
			this.expirationDateControl.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// respUser2Control
			// 
			resources.ApplyResources(this.respUser2Control, "respUser2Control");
			this.respUser2Control.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("respUser2Control.Appearance.BackColor")));
			this.respUser2Control.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("respUser2Control.Appearance.Font")));
			this.respUser2Control.Appearance.Options.UseBackColor = true;
			this.respUser2Control.Appearance.Options.UseFont = true;
			this.respUser2Control.IsModified = false;
			this.respUser2Control.Name = "respUser2Control";
			// 
			// labelControl20
			// 
			this.labelControl20.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl20.Appearance.Font")));
			resources.ApplyResources(this.labelControl20, "labelControl20");
			this.labelControl20.Name = "labelControl20";
			// 
			// labelControl19
			// 
			this.labelControl19.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl19.Appearance.Font")));
			resources.ApplyResources(this.labelControl19, "labelControl19");
			this.labelControl19.Name = "labelControl19";
			// 
			// extendedTabPage
			// 
			this.extendedTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("extendedTabPage.Appearance.PageClient.BackColor")));
			this.extendedTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.extendedTabPage.Controls.Add(this.groupControl3);
			resources.ApplyResources(this.extendedTabPage, "extendedTabPage");
			this.extendedTabPage.Name = "extendedTabPage";
			this.extendedTabPage.Tag = "1";
			// 
			// groupControl3
			// 
			this.groupControl3.Controls.Add(this.alwaysBuildCheckBox);
			this.groupControl3.Controls.Add(this.objectIDComboBox);
			this.groupControl3.Controls.Add(this.labelControl9);
			this.groupControl3.Controls.Add(this.templateFileComboBox);
			this.groupControl3.Controls.Add(this.labelControl5);
			resources.ApplyResources(this.groupControl3, "groupControl3");
			this.groupControl3.HasPadding = true;
			this.groupControl3.Name = "groupControl3";
			// 
			// alwaysBuildCheckBox
			// 
			resources.ApplyResources(this.alwaysBuildCheckBox, "alwaysBuildCheckBox");
			this.alwaysBuildCheckBox.Name = "alwaysBuildCheckBox";
			this.alwaysBuildCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("alwaysBuildCheckBox.Properties.Appearance.Font")));
			this.alwaysBuildCheckBox.Properties.Appearance.Options.UseFont = true;
			this.alwaysBuildCheckBox.Properties.AutoWidth = true;
			this.alwaysBuildCheckBox.Properties.Caption = resources.GetString("alwaysBuildCheckBox.Properties.Caption");
			// 
			// objectIDComboBox
			// 
			resources.ApplyResources(this.objectIDComboBox, "objectIDComboBox");
			this.objectIDComboBox.Name = "objectIDComboBox";
			this.objectIDComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("objectIDComboBox.Properties.Appearance.Font")));
			this.objectIDComboBox.Properties.Appearance.Options.UseFont = true;
			this.objectIDComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("objectIDComboBox.Properties.Buttons"))))});
			this.objectIDComboBox.Properties.DropDownRows = 20;
			this.objectIDComboBox.Properties.MaxLength = 255;
			// 
			// labelControl9
			// 
			this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			// 
			// templateFileComboBox
			// 
			resources.ApplyResources(this.templateFileComboBox, "templateFileComboBox");
			this.templateFileComboBox.Name = "templateFileComboBox";
			this.templateFileComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("templateFileComboBox.Properties.Appearance.Font")));
			this.templateFileComboBox.Properties.Appearance.Options.UseFont = true;
			this.templateFileComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("templateFileComboBox.Properties.Buttons"))))});
			this.templateFileComboBox.Properties.DropDownRows = 20;
			this.templateFileComboBox.Properties.MaxLength = 255;
			// 
			// labelControl5
			// 
			this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.tabControl);
			this.panelControl1.Controls.Add(this.pageConfigurationTabPageSelectorControl);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonFullDialog);
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
			this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
			this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
			this.formBottomPanel1.Name = "formBottomPanel1";
			// 
			// buttonFullDialog
			// 
			this.buttonFullDialog.AllowAutoWidth = true;
			resources.ApplyResources(this.buttonFullDialog, "buttonFullDialog");
			this.buttonFullDialog.CausesValidation = false;
			this.buttonFullDialog.Name = "buttonFullDialog";
			this.buttonFullDialog.Properties.AllowFocused = false;
			this.buttonFullDialog.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonFullDialog.Properties.Appearance.BackColor")));
			this.buttonFullDialog.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonFullDialog.Properties.Appearance.Font")));
			this.buttonFullDialog.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("buttonFullDialog.Properties.Appearance.ForeColor")));
			this.buttonFullDialog.Properties.Appearance.Options.UseBackColor = true;
			this.buttonFullDialog.Properties.Appearance.Options.UseFont = true;
			this.buttonFullDialog.Properties.Appearance.Options.UseForeColor = true;
			this.buttonFullDialog.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.buttonFullDialog.Properties.ReadOnly = true;
			this.buttonFullDialog.TabStop = false;
			this.buttonFullDialog.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonFullDialog_OpenLink);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// PageEditForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PageEditForm.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PageEditForm";
			this.ShowInTaskbar = false;
			this.InitializeTabPage += new System.EventHandler<DevExpressXtraFormBase.InitializeTabPageEventArgs>(this.PageEditFormNew_InitializeTabPage);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PageEditFormNew_FormClosing);
			this.Load += new System.EventHandler(this.PageEditFormNew_Load);
			this.Shown += new System.EventHandler(this.PageEditForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.pageSettingsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.metaKeywordsTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.titleComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fileNameComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.descriptionTextBox.Properties)).EndInit();
			this.visibilitySettingsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl10)).EndInit();
			this.groupControl10.ResumeLayout(false);
			this.groupControl10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sitemapFlagCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doNotPublishRadio.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.publishScheduled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.isVisibleCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.publishRadio.Properties)).EndInit();
			this.fileSettingsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileNameComboBox2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.completePathTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fileTypeComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.folderNameComboBox.Properties)).EndInit();
			this.attributesTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
			this.groupControl7.ResumeLayout(false);
			this.permissionsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
			this.groupControl5.ResumeLayout(false);
			this.monitorTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.monitorGroupControl)).EndInit();
			this.monitorGroupControl.ResumeLayout(false);
			this.monitorGroupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.expirationDateControl.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationDateControl.Properties)).EndInit();
			this.extendedTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objectIDComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.templateFileComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.formBottomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
