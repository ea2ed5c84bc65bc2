/*
 * A modal dialog that edits a WebDatabase page item's publishing state, active date range, object
 * ID, RSS flag, always-build flag and caching flag. The caller runs Initialize to hand over the
 * item and area info before the form is shown. On Load the RSS check box is configured first and
 * the item's values are copied into the controls second. On OK the control values are written back
 * into the item and validated. A static flag carries the collapsed or expanded state of the
 * secondary properties from one instance to the next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.Skinning.CustomForm;
using NorvoFen.RuntimeBusinessLogic.Rendering.Rss;
using Ralvenor.EnterpriseLibrary.Common;
using SolsaRel.General.Base;

namespace NorvoFen.Main.UI.PageItems.Databases
{
	public class DatabaseEditFormAdvanced : DevExpressXtraFormBase
	{
		private WebDatabase _pageItem;
		private WebPageAreaInfo _areaInfo;
		/// <summary>
		/// Full expanded height, read after InitializeComponent. Collapsing shrinks the form
		/// relative to it. It stays 0 in design mode.
		/// </summary>
		private readonly int _initialHeight;
		private System.ComponentModel.IContainer components;

		public DatabaseEditFormAdvanced()
		{
			InitializeComponent();
			if (!DesignMode)
			{
				_initialHeight = Height;
			}
		}

		/// <summary>
		/// Must run before Load, because Load reads _pageItem. A null nameRaw throws at Trim.
		/// </summary>
		public void Initialize(WebDatabase pageItem, string nameRaw, WebPageAreaInfo areaInfo)
		{
			_pageItem = pageItem;
			_areaInfo = areaInfo;

			// The trimmed name becomes a valid object ID, with "_" as the replacement, and is
			// offered as the only suggestion. The combo's existing text is saved and restored so
			// the suggestion does not overwrite it.
			var defaultName = ProducerStringHelper.MakeValidObjectID(nameRaw.Trim(), "_");

			var oldText = objectIDComboBox.Text;
			objectIDComboBox.Properties.Items.Clear();
			objectIDComboBox.Properties.Items.Add(defaultName);
			objectIDComboBox.Text = oldText;
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			// Any valid begin or end date counts as a schedule. Example: an active item with only
			// ActiveEnd set gets publishScheduled checked. The three boxes share RadioGroupIndex
			// 1, so this picks exactly one of them.
			var hasSchedule = DateTimeHelper.IsDateValid(_pageItem.ActiveBegin) || DateTimeHelper.IsDateValid(_pageItem.ActiveEnd);
			publishRadio.Checked = _pageItem.IsActive && !hasSchedule;
			publishScheduled.Checked = _pageItem.IsActive && hasSchedule;
			doNotPublishRadio.Checked = !_pageItem.IsActive;

			objectIDComboBox.Text = _pageItem.ObjectID;

			if (DateTimeHelper.IsDateValid(_pageItem.ActiveBegin))
			{
				activeBeginDateTimePicker.DateTime = _pageItem.ActiveBegin;
			}
			else
			{
				activeBeginDateTimePicker.EditValue = null;
			}

			if (DateTimeHelper.IsDateValid(_pageItem.ActiveEnd))
			{
				activeEndDateTimePicker.DateTime = _pageItem.ActiveEnd;
			}
			else
			{
				activeEndDateTimePicker.EditValue = null;
			}

			// Relies on InitiallyFillLists having already run, since a disabled box is forced off
			// here. For a new (empty) item, the default comes from the page's inherited
			// "rss_article_default_checked" attribute.
			if (!rssFlagCheckBox.Enabled)
			{
				rssFlagCheckBox.Checked = false;
			}
			else if (_pageItem.IsEmpty)
			{
				var rssArticleDefaultChecked = _pageItem.Page.GetInheritedAttributeValue("rss_article_default_checked");
				rssFlagCheckBox.Checked = ConvertHelper.ToBoolean(rssArticleDefaultChecked);
			}
			else
			{
				rssFlagCheckBox.Checked = _pageItem.RssFlag;
			}

			alwaysBuildCheckBox.Checked = _pageItem.AlwaysBuild;
			// The mapping is inverted: a checked box means caching is on, while the item stores
			// DontCache.
			cacheArticleCheckBox.Checked = !_pageItem.DontCache;
		}

		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			// Immediate and scheduled publishing both store IsActive true. Only the dates tell
			// them apart on the next load.
			_pageItem.IsActive = publishRadio.Checked || publishScheduled.Checked;

			_pageItem.ObjectID = objectIDComboBox.Text;

			// An empty date editor is stored as DateTime.MinValue, which FillItemToControls reads
			// back as "no date".
			_pageItem.ActiveBegin = (activeBeginDateTimePicker.EditValue == null ? DateTime.MinValue : activeBeginDateTimePicker.DateTime);
			_pageItem.ActiveEnd = (activeEndDateTimePicker.EditValue == null ? DateTime.MinValue : activeEndDateTimePicker.DateTime);

			_pageItem.RssFlag = rssFlagCheckBox.Checked;
			_pageItem.AlwaysBuild = alwaysBuildCheckBox.Checked;

			_pageItem.DontCache = !cacheArticleCheckBox.Checked;
		}

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// A null area info allows RSS. An empty or missing inherited "rss_allow" attribute
			// also counts as allowed. OptOut disables the box, while OptIn and IndividualSetting
			// enable it with different captions. Any other enum value throws.
			if (_areaInfo == null || _areaInfo.AllowRssFeedFromPageItems)
			{
				var pageRssAllow = _pageItem.Page.GetInheritedAttributeValue("rss_allow");
				if (string.IsNullOrEmpty(pageRssAllow) || ConvertHelper.ToBoolean(pageRssAllow))
				{
					switch (MainHost.Current.WebProject.SettingsGeneral.RssGenerationOption)
					{
						case ProjectRssGenerationOption.OptOut:
							rssFlagCheckBox.Enabled = false;
							rssFlagCheckBox.Checked = false;
							rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_RSSGenerationIsDisabled;
							break;
						case ProjectRssGenerationOption.OptIn:
							rssFlagCheckBox.Enabled = true;
							rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_DoNotIncludeInRSSFeed;
							break;
						case ProjectRssGenerationOption.IndividualSetting:
							rssFlagCheckBox.Enabled = true;
							rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_DoIncludeInRSSFeed;
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}
				}
				else
				{
					rssFlagCheckBox.Enabled = false;
					rssFlagCheckBox.Checked = false;
					rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_RSSGenerationIsDisabled3;
				}
			}
			else
			{
				rssFlagCheckBox.Enabled = false;
				rssFlagCheckBox.Checked = false;
				rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_RSSGenerationIsDisabled2;
			}
		}

		/// <summary>
		/// Static, so every instance in the process shares it. The last expand or collapse choice
		/// is reused the next time the form opens.
		/// </summary>
		private static bool _initiallyCollapsed = true;

		/// <summary>
		/// Gets a value indicating whether the secondary properties are being shown
		/// </summary>
		private bool isExpanded
		{
			// The button's text is the only record of the current state, so its "+" and "-" must
			// stay in step with what toggleExpand sets.
			get { return buttonExpandCollapse.Text == "-"; }
		}

		/// <summary>
		/// Toggles the display of the secondary properties
		/// </summary>
		private void toggleExpand()
		{
			if (isExpanded)
			{
				// Change the state
				_initiallyCollapsed = true;
				buttonExpandCollapse.Text = "+";

				// Hide secondary properties
				labelControl9.Visible = false;
				objectIDComboBox.Visible = false;
				alwaysBuildCheckBox.Visible = false;
				cacheArticleCheckBox.Visible = false;
				lineUserControl1.Visible = false;

				// The height of the hidden rows is the gap between the end-date picker's bottom
				// and the cache check box's bottom. Example: bottoms of 150 and 220 shrink the
				// form by 70 below _initialHeight.
				int delta = cacheArticleCheckBox.Bottom - activeEndDateTimePicker.Bottom;
				Height = _initialHeight - delta;
			}
			else
			{
				// Change the state
				_initiallyCollapsed = false;
				buttonExpandCollapse.Text = "-";

				// Show secondary properties
				labelControl9.Visible = true;
				objectIDComboBox.Visible = true;
				alwaysBuildCheckBox.Visible = true;
				cacheArticleCheckBox.Visible = true;
				lineUserControl1.Visible = true;

				Height = _initialHeight;
			}
		}


		/// <summary>
		/// The order matters: lists before values, because the RSS value depends on whether the box
		/// was disabled. toggleExpand flips from whatever the button currently shows, so collapsing
		/// here assumes the form starts expanded.
		/// </summary>
		private void ArticleEditForm_Load(object sender, EventArgs e)
		{
			CenterToParent();

			InitiallyFillLists();
			FillItemToControls();

			if (_initiallyCollapsed)
			{
				toggleExpand();
			}

			PerformUpdateUI(null);
		}

		private void ArticleEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// buttonOK carries DialogResult.OK. Resetting it to None on a ValidationException keeps
		/// the dialog open, and the exception is rethrown to the caller's handler. The item has
		/// already received the edited values even when validation fails.
		/// </summary>
		protected void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				FillControlsToItem();

				_pageItem.Validate();
			}
			catch (ValidationException)
			{
				DialogResult = DialogResult.None;
				throw;
			}
		}

		private void buttonExpandCollapse_Click(object sender, EventArgs e)
		{
			toggleExpand();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseEditFormAdvanced));
            this.rssFlagCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.cacheArticleCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.alwaysBuildCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.objectIDComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl9 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.doNotPublishRadio = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.activeEndDateTimePicker = new SolsaRel.Skinning.CustomDateEdit.MyDateEdit();
            this.activeBeginDateTimePicker = new SolsaRel.Skinning.CustomDateEdit.MyDateEdit();
            this.publishScheduled = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.labelControl30 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl31 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.publishRadio = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.lineControl1 = new SolsaRel.General.LineUserControl();
            this.buttonExpandCollapse = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.lineUserControl1 = new SolsaRel.General.LineUserControl();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.rssFlagCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cacheArticleCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectIDComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doNotPublishRadio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishScheduled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishRadio.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rssFlagCheckBox
            // 
            resources.ApplyResources(this.rssFlagCheckBox, "rssFlagCheckBox");
            this.rssFlagCheckBox.Name = "rssFlagCheckBox";
            this.rssFlagCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("rssFlagCheckBox.Properties.Appearance.Font")));
            this.rssFlagCheckBox.Properties.Appearance.Options.UseFont = true;
            this.rssFlagCheckBox.Properties.AutoWidth = true;
            this.rssFlagCheckBox.Properties.Caption = resources.GetString("rssFlagCheckBox.Properties.Caption");
            // 
            // cacheArticleCheckBox
            // 
            resources.ApplyResources(this.cacheArticleCheckBox, "cacheArticleCheckBox");
            this.cacheArticleCheckBox.Name = "cacheArticleCheckBox";
            this.cacheArticleCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cacheArticleCheckBox.Properties.Appearance.Font")));
            this.cacheArticleCheckBox.Properties.Appearance.Options.UseFont = true;
            this.cacheArticleCheckBox.Properties.AutoWidth = true;
            this.cacheArticleCheckBox.Properties.Caption = resources.GetString("cacheArticleCheckBox.Properties.Caption");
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
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.doNotPublishRadio);
            this.panelControl1.Controls.Add(this.activeEndDateTimePicker);
            this.panelControl1.Controls.Add(this.activeBeginDateTimePicker);
            this.panelControl1.Controls.Add(this.publishScheduled);
            this.panelControl1.Controls.Add(this.labelControl30);
            this.panelControl1.Controls.Add(this.labelControl31);
            this.panelControl1.Controls.Add(this.publishRadio);
            this.panelControl1.Controls.Add(this.lineControl1);
            this.panelControl1.Controls.Add(this.buttonExpandCollapse);
            this.panelControl1.Controls.Add(this.lineUserControl1);
            this.panelControl1.Controls.Add(this.cacheArticleCheckBox);
            this.panelControl1.Controls.Add(this.alwaysBuildCheckBox);
            this.panelControl1.Controls.Add(this.objectIDComboBox);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.rssFlagCheckBox);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // doNotPublishRadio
            // 
            resources.ApplyResources(this.doNotPublishRadio, "doNotPublishRadio");
            this.doNotPublishRadio.Name = "doNotPublishRadio";
            this.doNotPublishRadio.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("doNotPublishRadio.Properties.Appearance.Font")));
            this.doNotPublishRadio.Properties.Appearance.Options.UseFont = true;
            this.doNotPublishRadio.Properties.AutoWidth = true;
            this.doNotPublishRadio.Properties.Caption = resources.GetString("doNotPublishRadio.Properties.Caption");
            this.doNotPublishRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.doNotPublishRadio.Properties.RadioGroupIndex = 1;
            this.doNotPublishRadio.TabStop = false;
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
            this.publishScheduled.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.publishScheduled.Properties.RadioGroupIndex = 1;
            this.publishScheduled.TabStop = false;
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
            // publishRadio
            // 
            resources.ApplyResources(this.publishRadio, "publishRadio");
            this.publishRadio.Name = "publishRadio";
            this.publishRadio.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("publishRadio.Properties.Appearance.Font")));
            this.publishRadio.Properties.Appearance.Options.UseFont = true;
            this.publishRadio.Properties.AutoWidth = true;
            this.publishRadio.Properties.Caption = resources.GetString("publishRadio.Properties.Caption");
            this.publishRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.publishRadio.Properties.RadioGroupIndex = 1;
            this.publishRadio.TabStop = false;
            // 
            // lineControl1
            // 
            resources.ApplyResources(this.lineControl1, "lineControl1");
            this.lineControl1.Name = "lineControl1";
            // 
            // buttonExpandCollapse
            // 
            resources.ApplyResources(this.buttonExpandCollapse, "buttonExpandCollapse");
            this.buttonExpandCollapse.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonExpandCollapse.Appearance.Font")));
            this.buttonExpandCollapse.Appearance.Options.UseFont = true;
            this.buttonExpandCollapse.Name = "buttonExpandCollapse";
            this.buttonExpandCollapse.WantDrawFocusRectangle = true;
            this.buttonExpandCollapse.Click += new System.EventHandler(this.buttonExpandCollapse_Click);
            // 
            // lineUserControl1
            // 
            resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.Name = "lineUserControl1";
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
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // DatabaseEditFormAdvanced
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("DatabaseEditFormAdvanced.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseEditFormAdvanced";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ArticleEditForm_FormClosing);
            this.Load += new System.EventHandler(this.ArticleEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rssFlagCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cacheArticleCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectIDComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doNotPublishRadio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishScheduled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishRadio.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;

		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit rssFlagCheckBox;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit cacheArticleCheckBox;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit alwaysBuildCheckBox;
		private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit objectIDComboBox;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl9;
		private SolsaRel.General.LineUserControl lineUserControl1;
		private FormBottomPanel formBottomPanel1;
		protected SolsaRel.Skinning.CustomButton.MySimpleButton buttonExpandCollapse;
        /// <summary>
        /// doNotPublishRadio, publishScheduled and publishRadio are check edits drawn in standard
        /// style. They share RadioGroupIndex 1 so that they behave as one radio group.
        /// </summary>
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit doNotPublishRadio;
        private SolsaRel.Skinning.CustomDateEdit.MyDateEdit activeEndDateTimePicker;
        private SolsaRel.Skinning.CustomDateEdit.MyDateEdit activeBeginDateTimePicker;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit publishScheduled;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl30;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl31;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit publishRadio;
        private SolsaRel.General.LineUserControl lineControl1;
	}
}
