/*
 * Edits the settings of a database page item in a dialog. Initialize stores the item and its area
 * info and seeds the object-ID list. On Load, InitiallyFillLists sets up the RSS checkbox,
 * FillItemToControls copies the item's values into the controls, and the form collapses if the
 * shared static flag asks for it. OK writes the controls back through FillControlsToItem and
 * validates the item, keeping the dialog open on a ValidationException. The expanded or collapsed
 * state lives in the toggle button's caption and a static field shared by every instance, so each
 * new dialog opens the way the last one was left.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Rss;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.General;
using SolsaRel.Skinning.CustomButton.InDialog;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomDateEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;
using NorvoFen.RuntimeBase.App;
using EltaTor.Common;

namespace NorvoFen.Main.PageItems.Databases
{
    public class DatabaseEditFormAdvanced : SolsaRel.Skinning.CustomForm.DevExpressXtraFormBase
    {

        #region Fields

        /// <summary>
        /// Form height taken right after layout, while the toggle button still reads "-"
        /// (expanded). It is the full height when expanding and the base for the collapsed height.
        /// </summary>
        private readonly int _initialHeight;

        // input
        private WebPageAreaInfo _areaInfo;
        private WebDatabase _pageItem;

        private IContainer components;
        private MyPanelControl panelControl1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyCheckEdit rssFlagCheckBox;
        private MyCheckEdit cacheArticleCheckBox;
        private MyCheckEdit alwaysBuildCheckBox;
        private MyComboBoxEdit objectIDComboBox;
        private MyLabelControl labelControl9;
        private LineUserControl lineUserControl1;
        private FormBottomPanel formBottomPanel1;
        protected MyInDialogButton buttonExpandCollapse;
        private MyCheckEdit doNotPublishRadio;
        private MyDateEdit activeEndDateTimePicker;
        private MyDateEdit activeBeginDateTimePicker;
        private MyCheckEdit publishScheduled;
        private MyLabelControl labelControl30;
        private MyLabelControl labelControl31;
        private MyCheckEdit publishRadio;
        private LineUserControl lineControl1;
        private MyLabelControl idLabel;
        private MyLabelControl myLabelControl1;

        #endregion

        #region Constructor

        public DatabaseEditFormAdvanced()
        {
            InitializeComponent();

            // Recorded only at run time; in the designer it stays 0.
            if (DesignMode == false)
                _initialHeight = Height;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The state is read from the toggle button's caption, "-" for expanded and "+" for
        /// collapsed, so toggleExpand must keep the caption in step with the visible controls.
        /// </summary>
        private bool isExpanded
        {
            get { return buttonExpandCollapse.Text == "-"; }
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Must be called before the form loads, because InitiallyFillLists and FillItemToControls
        /// dereference _pageItem. nameRaw must not be null, since it is trimmed.
        /// </summary>
        public void Initialize(WebDatabase pageItem, string nameRaw, WebPageAreaInfo areaInfo)
        {
            _pageItem = pageItem;
            _areaInfo = areaInfo;

            // make OID list
            var oid0 = ProducerStringHelper.MakeValidObjectID(nameRaw.Trim(), "_");
            // The current text is saved and restored around rebuilding the item list, so replacing
            // the single suggested ID leaves the edit text as it was.
            string oidLast = objectIDComboBox.Text;

            objectIDComboBox.Properties.Items.Clear();
            objectIDComboBox.Properties.Items.Add(oid0);

            objectIDComboBox.Text = oidLast;
        }

        #endregion

        #region FillItemToControls

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // An item counts as scheduled if either date is valid. Example: IsActive true, a valid
            // ActiveBegin and ActiveEnd at MinValue checks publishScheduled. IsActive false checks
            // doNotPublishRadio whatever the dates.
            bool isScheduled = DateTimeHelper.IsDateValid(_pageItem.ActiveBegin) || DateTimeHelper.IsDateValid(_pageItem.ActiveEnd);
            this.publishRadio.Checked = _pageItem.IsActive && !isScheduled;
            this.publishScheduled.Checked = _pageItem.IsActive && isScheduled;
            this.doNotPublishRadio.Checked = !_pageItem.IsActive;

            this.objectIDComboBox.Text = _pageItem.ObjectID;
            this.idLabel.Text = _pageItem.ID.ToString(CultureInfo.InvariantCulture);

            if (DateTimeHelper.IsDateValid(_pageItem.ActiveBegin))
            {
                this.activeBeginDateTimePicker.DateTime = _pageItem.ActiveBegin;
            }
            else
            {
                // An empty picker stands for "no date"; FillControlsToItem turns a null EditValue
                // back into DateTime.MinValue.
                this.activeBeginDateTimePicker.EditValue = null;
            }

            if (DateTimeHelper.IsDateValid(_pageItem.ActiveEnd))
            {
                this.activeEndDateTimePicker.DateTime = _pageItem.ActiveEnd;
            }
            else
            {
                this.activeEndDateTimePicker.EditValue = null;
            }

            // A new, empty item takes its RSS default from the page's inherited
            // "rss_article_default_checked" attribute instead of its own RssFlag.
            if (_pageItem.IsEmpty)
            {
                string s = _pageItem.Page.GetInheritedAttributeValue("rss_article_default_checked");
                this.rssFlagCheckBox.Checked = ConvertHelper.ToBoolean(s);
            }
            else
            {
                this.rssFlagCheckBox.Checked = _pageItem.RssFlag;
            }

            this.alwaysBuildCheckBox.Checked = _pageItem.AlwaysBuild;
            // The checkbox is the inverse of DontCache.
            this.cacheArticleCheckBox.Checked = !_pageItem.DontCache;
        }

        #endregion

        #region FillControlsToItem

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Both the "visible" and the "scheduled" radio mean active; only doNotPublishRadio
            // leaves IsActive false.
            _pageItem.IsActive = this.publishRadio.Checked || this.publishScheduled.Checked;
            _pageItem.ObjectID = this.objectIDComboBox.Text;

            // Dates are cleared to MinValue when the plain "visible" radio is checked or the
            // picker is empty. Example: with publishRadio checked and a begin date still in the
            // picker, MinValue is stored, so on reopening isScheduled is false and publishRadio is
            // checked again.
            _pageItem.ActiveBegin = this.publishRadio.Checked || this.activeBeginDateTimePicker.EditValue == null ? System.DateTime.MinValue : this.activeBeginDateTimePicker.DateTime;
            _pageItem.ActiveEnd = this.publishRadio.Checked || this.activeEndDateTimePicker.EditValue == null ? System.DateTime.MinValue : this.activeEndDateTimePicker.DateTime;
            _pageItem.RssFlag = this.rssFlagCheckBox.Checked;
            _pageItem.AlwaysBuild = this.alwaysBuildCheckBox.Checked;
            _pageItem.DontCache = !this.cacheArticleCheckBox.Checked;
        }

        #endregion

        #region InitiallyFillLists

        /// <summary>
        /// RSS availability is decided in order: area setting, then the page's inherited
        /// "rss_allow" attribute, then the project option. The first one that disables RSS unchecks
        /// and disables the box.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            bool isPageRssEnabled;
            WebPageAreaInfo areaInfo = _areaInfo;
            if (areaInfo != null && !areaInfo.AllowRssFeedFromPageItems)
            {
                this.rssFlagCheckBox.Enabled = false;
                this.rssFlagCheckBox.Checked = false;
                this.rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_RSSGenerationIsDisabled2;
                return;
            }
            else
            {
                string value = _pageItem.Page.GetInheritedAttributeValue("rss_allow");
                // A missing or empty attribute counts as allowed. Only a value that ToBoolean
                // turns into false disables RSS here.
                isPageRssEnabled = string.IsNullOrEmpty(value) || ConvertHelper.ToBoolean(value);
            }

            if (isPageRssEnabled)
            {
                // Off disables and unchecks the box. On and Default enable it with different
                // captions and leave Checked alone, for FillItemToControls to set. Any other value
                // throws.
                switch (MainHost.Current.WebProject.SettingsGeneral.RssGenerationOption)
                {
                    case ProjectRssGenerationOption.Off:
                        this.rssFlagCheckBox.Enabled = false;
                        this.rssFlagCheckBox.Checked = false;
                        this.rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_RSSGenerationIsDisabled;
                        break;

                    case ProjectRssGenerationOption.On:
                        this.rssFlagCheckBox.Enabled = true;
                        this.rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_DoNotIncludeInRSSFeed;
                        break;

                    case ProjectRssGenerationOption.Default:
                        this.rssFlagCheckBox.Enabled = true;
                        this.rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_DoIncludeInRSSFeed;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            else
            {
                this.rssFlagCheckBox.Enabled = false;
                this.rssFlagCheckBox.Checked = false;
                this.rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_RSSGenerationIsDisabled3;
            }
        }

        #endregion


        /// <summary>
        /// Static, so it is shared by all dialogs in the process. It starts true, so the first
        /// dialog opens collapsed, and each toggle records the user's choice for the next one.
        /// </summary>
        private static bool _initiallyCollapsed = true;

        private void toggleExpand()
        {
            if (isExpanded)
            {
                _initiallyCollapsed = true;

                buttonExpandCollapse.Text = "+";

                labelControl9.Visible = false;
                objectIDComboBox.Visible = false;
                alwaysBuildCheckBox.Visible = false;
                cacheArticleCheckBox.Visible = false;
                lineUserControl1.Visible = false;

                // The height removed is the span from the end-date picker's bottom to the cache
                // checkbox's bottom. With the designed layout that is (359+19) − (188+30) = 160
                // pixels less than _initialHeight.
                int controlHeightDiff = this.cacheArticleCheckBox.Bottom - this.activeEndDateTimePicker.Bottom;
                this.Height = _initialHeight - controlHeightDiff;
            }
            else
            {
                _initiallyCollapsed = false;

                buttonExpandCollapse.Text = "-";

                labelControl9.Visible = true;
                objectIDComboBox.Visible = true;
                alwaysBuildCheckBox.Visible = true;
                cacheArticleCheckBox.Visible = true;
                lineUserControl1.Visible = true;

                // Expanding restores the height captured in the constructor.
                Height = _initialHeight;
            }
        }

        #region ArticleEditForm_Load

        /// <summary>
        /// Lists are set up before the values are filled. Because the layout starts expanded, a
        /// single toggle collapses the form when the shared flag is set.
        /// </summary>
        private void ArticleEditForm_Load(object sender, System.EventArgs e)
        {
            this.CenterToParent();
            InitiallyFillLists();
            FillItemToControls();

            if (_initiallyCollapsed == true)
                toggleExpand();

            PerformUpdateUI(null);
        }

        #endregion

        #region ArticleEditForm_FormClosing

        private void ArticleEditForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        #endregion


        #region buttonOK_Click

        /// <summary>
        /// buttonOK carries DialogResult.OK, so a successful click closes the form with the item
        /// already updated.
        /// </summary>
        protected void buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                FillControlsToItem();
                _pageItem.Validate();
            }
            catch (ValidationException)
            {
                // Resetting DialogResult to None keeps the dialog open. The exception is then
                // rethrown for callers further up to handle; the item still holds the values
                // written by FillControlsToItem.
                DialogResult = DialogResult.None;
                throw;
            }
        }

        #endregion





        #region buttonExpandCollapse_Click

        private void buttonExpandCollapse_Click(object sender, System.EventArgs e)
        {
            this.toggleExpand();
        }

        #endregion


        #region Dispose

        /// <summary>
        /// components is disposed only on an explicit Dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Builds the layout in its expanded form, with the toggle reading "-". The vertical
        /// positions of the end-date picker and the cache checkbox decide how far toggleExpand
        /// shrinks the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.rssFlagCheckBox = new MyCheckEdit();
            this.cacheArticleCheckBox = new MyCheckEdit();
            this.alwaysBuildCheckBox = new MyCheckEdit();
            this.objectIDComboBox = new MyComboBoxEdit();
            this.labelControl9 = new MyLabelControl();
            this.panelControl1 = new MyPanelControl();
            this.idLabel = new MyLabelControl();
            this.myLabelControl1 = new MyLabelControl();
            this.doNotPublishRadio = new MyCheckEdit();
            this.activeEndDateTimePicker = new MyDateEdit();
            this.activeBeginDateTimePicker = new MyDateEdit();
            this.publishScheduled = new MyCheckEdit();
            this.labelControl30 = new MyLabelControl();
            this.labelControl31 = new MyLabelControl();
            this.publishRadio = new MyCheckEdit();
            this.lineControl1 = new LineUserControl();
            this.buttonExpandCollapse = new MyInDialogButton();
            this.lineUserControl1 = new LineUserControl();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.formBottomPanel1 = new FormBottomPanel();
            ((ISupportInitialize)(this.rssFlagCheckBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.cacheArticleCheckBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.objectIDComboBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.doNotPublishRadio.Properties)).BeginInit();
            ((ISupportInitialize)(this.activeEndDateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.activeEndDateTimePicker.Properties)).BeginInit();
            ((ISupportInitialize)(this.activeBeginDateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).BeginInit();
            ((ISupportInitialize)(this.publishScheduled.Properties)).BeginInit();
            ((ISupportInitialize)(this.publishRadio.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rssFlagCheckBox
            // 
            this.rssFlagCheckBox.Location = new Point(16, 16);
            this.rssFlagCheckBox.Name = "rssFlagCheckBox";
            this.rssFlagCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rssFlagCheckBox.Properties.Appearance.Options.UseFont = true;
            this.rssFlagCheckBox.Properties.AutoWidth = true;
            this.rssFlagCheckBox.Properties.Caption = "<RSS>";
            this.rssFlagCheckBox.Size = new Size(65, 19);
            this.rssFlagCheckBox.TabIndex = 0;
            // 
            // cacheArticleCheckBox
            // 
            this.cacheArticleCheckBox.Location = new Point(16, 359);
            this.cacheArticleCheckBox.Name = "cacheArticleCheckBox";
            this.cacheArticleCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cacheArticleCheckBox.Properties.Appearance.Options.UseFont = true;
            this.cacheArticleCheckBox.Properties.AutoWidth = true;
            this.cacheArticleCheckBox.Properties.Caption = "Datenbank beim Erstellen cachen";
            this.cacheArticleCheckBox.Size = new Size(225, 19);
            this.cacheArticleCheckBox.TabIndex = 14;
            // 
            // alwaysBuildCheckBox
            // 
            this.alwaysBuildCheckBox.Location = new Point(16, 333);
            this.alwaysBuildCheckBox.Name = "alwaysBuildCheckBox";
            this.alwaysBuildCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.alwaysBuildCheckBox.Properties.Appearance.Options.UseFont = true;
            this.alwaysBuildCheckBox.Properties.AutoWidth = true;
            this.alwaysBuildCheckBox.Properties.Caption = "Seite jedes mal erstellen";
            this.alwaysBuildCheckBox.Size = new Size(168, 19);
            this.alwaysBuildCheckBox.TabIndex = 13;
            // 
            // objectIDComboBox
            // 
            this.objectIDComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.objectIDComboBox.CueText = null;
            this.objectIDComboBox.Location = new Point(88, 259);
            this.objectIDComboBox.Name = "objectIDComboBox";
            this.objectIDComboBox.Properties.AllowFocused = false;
            this.objectIDComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.objectIDComboBox.Properties.Appearance.Options.UseFont = true;
            this.objectIDComboBox.Properties.AutoHeight = false;
            this.objectIDComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.objectIDComboBox.Properties.DropDownRows = 20;
            this.objectIDComboBox.Properties.NullValuePrompt = null;
            this.objectIDComboBox.Size = new Size(248, 30);
            this.objectIDComboBox.TabIndex = 12;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelControl9.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.labelControl9.IsGrayed = false;
            this.labelControl9.Location = new Point(16, 264);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new Size(64, 19);
            this.labelControl9.TabIndex = 11;
            this.labelControl9.Text = "Objekt-ID:";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.idLabel);
            this.panelControl1.Controls.Add(this.myLabelControl1);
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
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(16);
            this.panelControl1.Size = new Size(356, 399);
            this.panelControl1.TabIndex = 0;
            // 
            // idLabel
            // 
            this.idLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.idLabel.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.idLabel.IsGrayed = false;
            this.idLabel.Location = new Point(88, 299);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new Size(34, 19);
            this.idLabel.TabIndex = 16;
            this.idLabel.Text = "<ID>";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new Point(16, 299);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new Size(17, 19);
            this.myLabelControl1.TabIndex = 15;
            this.myLabelControl1.Text = "ID:";
            // 
            // doNotPublishRadio
            // 
            this.doNotPublishRadio.Location = new Point(16, 97);
            this.doNotPublishRadio.Name = "doNotPublishRadio";
            this.doNotPublishRadio.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.doNotPublishRadio.Properties.Appearance.Options.UseFont = true;
            this.doNotPublishRadio.Properties.AutoWidth = true;
            this.doNotPublishRadio.Properties.Caption = "Datenbank ist unsichtbar";
            this.doNotPublishRadio.Properties.CheckStyle = CheckStyles.Radio;
            this.doNotPublishRadio.Properties.RadioGroupIndex = 1;
            this.doNotPublishRadio.Size = new Size(176, 19);
            this.doNotPublishRadio.TabIndex = 3;
            this.doNotPublishRadio.TabStop = false;
            // 
            // activeEndDateTimePicker
            // 
            this.activeEndDateTimePicker.EditValue = new DateTime(2012, 4, 20, 0, 0, 0, 0);
            this.activeEndDateTimePicker.Location = new Point(130, 188);
            this.activeEndDateTimePicker.Name = "activeEndDateTimePicker";
            this.activeEndDateTimePicker.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.activeEndDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.activeEndDateTimePicker.Properties.AutoHeight = false;
            this.activeEndDateTimePicker.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.activeEndDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.activeEndDateTimePicker.Size = new Size(152, 30);
            this.activeEndDateTimePicker.TabIndex = 8;
            // 
            // activeBeginDateTimePicker
            // 
            this.activeBeginDateTimePicker.EditValue = new DateTime(2012, 4, 20, 0, 0, 0, 0);
            this.activeBeginDateTimePicker.Location = new Point(130, 151);
            this.activeBeginDateTimePicker.Name = "activeBeginDateTimePicker";
            this.activeBeginDateTimePicker.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.activeBeginDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.activeBeginDateTimePicker.Properties.AutoHeight = false;
            this.activeBeginDateTimePicker.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.activeBeginDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.activeBeginDateTimePicker.Size = new Size(152, 30);
            this.activeBeginDateTimePicker.TabIndex = 6;
            // 
            // publishScheduled
            // 
            this.publishScheduled.Location = new Point(16, 125);
            this.publishScheduled.Name = "publishScheduled";
            this.publishScheduled.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.publishScheduled.Properties.Appearance.Options.UseFont = true;
            this.publishScheduled.Properties.AutoWidth = true;
            this.publishScheduled.Properties.Caption = "Zeitgesteuerte Sichtbarkeit:";
            this.publishScheduled.Properties.CheckStyle = CheckStyles.Radio;
            this.publishScheduled.Properties.RadioGroupIndex = 1;
            this.publishScheduled.Size = new Size(189, 19);
            this.publishScheduled.TabIndex = 4;
            this.publishScheduled.TabStop = false;
            // 
            // labelControl30
            // 
            this.labelControl30.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelControl30.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.labelControl30.IsGrayed = false;
            this.labelControl30.Location = new Point(43, 156);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new Size(79, 19);
            this.labelControl30.TabIndex = 5;
            this.labelControl30.Text = "Sichtbar von:";
            // 
            // labelControl31
            // 
            this.labelControl31.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelControl31.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.labelControl31.IsGrayed = false;
            this.labelControl31.Location = new Point(43, 193);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new Size(73, 19);
            this.labelControl31.TabIndex = 7;
            this.labelControl31.Text = "Sichtbar bis:";
            // 
            // publishRadio
            // 
            this.publishRadio.Location = new Point(16, 69);
            this.publishRadio.Name = "publishRadio";
            this.publishRadio.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.publishRadio.Properties.Appearance.Options.UseFont = true;
            this.publishRadio.Properties.AutoWidth = true;
            this.publishRadio.Properties.Caption = "Datenbank ist sichtbar";
            this.publishRadio.Properties.CheckStyle = CheckStyles.Radio;
            this.publishRadio.Properties.RadioGroupIndex = 1;
            this.publishRadio.Size = new Size(160, 19);
            this.publishRadio.TabIndex = 2;
            this.publishRadio.TabStop = false;
            // 
            // lineControl1
            // 
            this.lineControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lineControl1.Location = new Point(16, 51);
            this.lineControl1.Margin = new Padding(0);
            this.lineControl1.Name = "lineControl1";
            this.lineControl1.Size = new Size(320, 1);
            this.lineControl1.TabIndex = 1;
            // 
            // buttonExpandCollapse
            // 
            this.buttonExpandCollapse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonExpandCollapse.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonExpandCollapse.Appearance.Options.UseFont = true;
            this.buttonExpandCollapse.Location = new Point(319, 193);
            this.buttonExpandCollapse.Name = "buttonExpandCollapse";
            this.buttonExpandCollapse.Size = new Size(18, 20);
            this.buttonExpandCollapse.TabIndex = 9;
            this.buttonExpandCollapse.Text = "-";
            this.buttonExpandCollapse.WantDrawFocusRectangle = true;
            this.buttonExpandCollapse.Click += new EventHandler(this.buttonExpandCollapse_Click);
            // 
            // lineUserControl1
            // 
            this.lineUserControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lineUserControl1.Location = new Point(16, 238);
            this.lineUserControl1.Margin = new Padding(0);
            this.lineUserControl1.Name = "lineUserControl1";
            this.lineUserControl1.Size = new Size(320, 1);
            this.lineUserControl1.TabIndex = 10;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(249, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(93, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(151, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(93, 28);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 399);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(356, 44);
            this.formBottomPanel1.TabIndex = 0;
            // 
            // DatabaseEditFormAdvanced
            // 
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(356, 443);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseEditFormAdvanced";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Datenbankeinstellungen";
            this.FormClosing += new FormClosingEventHandler(this.ArticleEditForm_FormClosing);
            this.Load += new EventHandler(this.ArticleEditForm_Load);
            ((ISupportInitialize)(this.rssFlagCheckBox.Properties)).EndInit();
            ((ISupportInitialize)(this.cacheArticleCheckBox.Properties)).EndInit();
            ((ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).EndInit();
            ((ISupportInitialize)(this.objectIDComboBox.Properties)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((ISupportInitialize)(this.doNotPublishRadio.Properties)).EndInit();
            ((ISupportInitialize)(this.activeEndDateTimePicker.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.activeEndDateTimePicker.Properties)).EndInit();
            ((ISupportInitialize)(this.activeBeginDateTimePicker.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).EndInit();
            ((ISupportInitialize)(this.publishScheduled.Properties)).EndInit();
            ((ISupportInitialize)(this.publishRadio.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
