/*
 * Lets the user edit the filter settings of an article overview field: a maximum article count or
 * all articles, an optional creation date range, a template area, and a list of pages with or
 * without their sub-pages. The hosting form passes itself to Initialize, and InitiallyFillLists
 * loads the area names. SetValues then fills the controls from a string-keyed dictionary, and
 * GetValues writes them back along with SQL filter and sort code computed from those values.
 * Control changes call PerformUpdateUI, which reaches DoUpdateUI to recompute which editors are
 * enabled. The page grid is bound to a List of wrapper objects that the add and remove buttons
 * edit in place.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Common.Collections;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Pages.Select;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.App;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleOverview
{
    /// <summary>
    /// Apart from its child controls it keeps only the owner form; all persisted settings travel
    /// through the dictionary passed to SetValues and GetValues.
    /// </summary>
    public class WebArticleOverviewFilterContentControl : DevExpressXtraUserControlBase
    {

#region Members Section

        #region Fields

    /// <summary>
    /// Set only by Initialize; its FieldDef name prefixes every dictionary key, and GetValues
    /// passes that FieldDef to the filter calculator.
    /// </summary>
    private WebArticleOverviewForm _owner;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonAdd;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonDelete;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl includePagesGridControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView includePagesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn pageGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn withChildrenGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pathGridColumn;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label4;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit label6;
        /// <summary>
        /// Count editor with a designer default of 5; GetValues stores its decimal Value unchanged
        /// under the Count key.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit numberOfArticlesToShowControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit label5;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label7;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit createDateToDateTimePicker;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit createDateFromDateTimePicker;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit areaComboBox;
        /// <summary>
        /// SetValues does not store this box under a key of its own; its state is derived from the
        /// loaded count.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit allArticlesCheckEdit;
        private IContainer components = null;

        #endregion Fields


        #endregion Members Section

        #region Constructors Section

        public WebArticleOverviewFilterContentControl()
        : base()
        {
            // Builds the child controls and wires their event handlers; the owner and the grid
            // view's Init are only applied later by Initialize.
            InitializeComponent();

            if (DesignModeHelper.IsDesignMode)
                return;
        }

        #endregion Constructors Section

        #region Methods Section

        /// <summary>
        /// Must be called before SetValues or GetValues, which read the field name through _owner.
        /// </summary>
        public void Initialize(WebArticleOverviewForm owner)
        {
            _owner = owner;
            includePagesGridView.Init();
        }

        /// <summary>
        /// Recomputes which controls are enabled from the current state; every change handler calls
        /// it through PerformUpdateUI.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Each of the three guards returns before any control is touched, so nothing changes
            // while designing, while the application shuts down, or when the update controller
            // declines this request.
            if (DesignModeHelper.IsDesignMode == true)
                return;

            if (AppHost.MainHost.Instance.IsExiting == true)
                return;

            if (UuiController.ShouldProcess(information) == false)
                return;

            // The base update runs first, so the assignments below are applied after whatever the
            // base sets.
            base.DoUpdateUI(information);


            // Each date picker follows its own check box: label5 gates the start date and label6
            // the end date, the same boxes GetValues tests before reading a picker.
            createDateFromDateTimePicker.Enabled = label5.Checked;
            createDateToDateTimePicker.Enabled = label6.Checked;
            // Removing needs exactly one selected row, since buttonRemovePage_Click only reads the
            // first selected row.
            buttonDelete.Enabled = includePagesGridView.SelectedRowsCount == 1;

            // While "all" is checked the count is forced to 0; GetValues then stores Count 0,
            // which SetValues reads back as "all".
            if (allArticlesCheckEdit.Checked == true)
            {
                numberOfArticlesToShowControl.Enabled = false;
                numberOfArticlesToShowControl.Value = 0M;
            }
            else
            {
                // Unchecking re-enables the editor but keeps the 0 forced in while the box was
                // checked, so the user has to enter a new count.
                numberOfArticlesToShowControl.Enabled = true;
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // A new page is created here only to read the areas its template defines; the combo
            // box lists those areas after the all-areas entry.
            WebPage dummy = MainHost.Instance.Project.PageManager.FactorNewPage();
            PageTemplateInfo pageTemplateInfo = PageTemplateFileManager.GetPageTemplateInfo(dummy);
            // Clearing first lets this run again without duplicate entries; the all-areas name
            // always sits at index 0, and template areas follow in the order AreaInfos yields
            // them.
            areaComboBox.Properties.Items.Clear();
            areaComboBox.Properties.Items.Add(WebArticleOverviewFilterCalculator.AllAreasName);
            foreach( PageTemplateAreaInfo areaInfo in pageTemplateInfo.AreaInfos )
            {
                string name = areaInfo.Name;
                areaComboBox.Properties.Items.Add(name);
            }
        }

        /// <summary>
        /// Writes every setting into the dictionary under keys made from the field name plus a
        /// suffix, for example "ArticlesDateBegin".
        /// </summary>
        public void GetValues(StringObjectDictionary valuesToWriteTo)
        {
            DateTime dateBegin = DateTime.MinValue;
            DateTime dateEnd = DateTime.MinValue;

            // A checked box takes the picker's full DateTime, time of day included; SetValues
            // later keeps only the date part.
            if (label5.Checked == true)
                dateBegin = createDateFromDateTimePicker.DateTime;
            if (label6.Checked == true)
                dateEnd = createDateToDateTimePicker.DateTime;

            // Both ends must be valid before they are compared; an unchecked end stays
            // DateTime.MinValue and counts as open.
            if (DateTimeHelper.IsDateValid(dateBegin) == true
                && DateTimeHelper.IsDateValid(dateEnd) == true
                && dateBegin > dateEnd)
            {
                // Throws before anything is written to valuesToWriteTo, so a rejected range leaves
                // the dictionary unchanged.
                throw new ValidationException(NorvoFen.Main.Properties.Resources.Str_UIPageItems_TheStartDateMustBeLowerThanTheEndDate);
            }

            // Every key below is this name plus a fixed suffix, so fields with different names
            // keep separate settings in one dictionary.
            string name = _owner.FieldDef.Name;

            // An unset end is stored as an empty string, not as DateTime.MinValue; SetValues then
            // sees an invalid date and leaves its checkbox unchecked.
            if (DateTimeHelper.IsDateValid(dateBegin) == true)
                valuesToWriteTo[name + "DateBegin"] = dateBegin;
            else
                valuesToWriteTo[name + "DateBegin"] = string.Empty;
            if (DateTimeHelper.IsDateValid(dateEnd) == true)
                valuesToWriteTo[name + "DateEnd"] = dateEnd;
            else
                valuesToWriteTo[name + "DateEnd"] = string.Empty;

            // The as cast yields null when no item is selected, and that null is stored under the
            // Area key.
            string area = areaComboBox.SelectedItem as string;
            valuesToWriteTo[name + "Area"] = area;

            // Stored as a decimal; SetValues reads it back with ConvertHelper.ToInt32 and clamps
            // it to the editor's range.
            decimal count = numberOfArticlesToShowControl.Value;
            valuesToWriteTo[name + "Count"] = count;

            // sb collects plain page IDs, sb2 the id~flag pairs and sb3 the object ID strings
            // built by WebHelper.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
            System.Text.StringBuilder sb3 = new System.Text.StringBuilder();
            // Assumes DataSource is the List that SetValues assigned, so SetValues must run before
            // GetValues or the add/remove buttons are used.
            foreach (WebArticleOverviewForm.Wrapper wrapper in (List<WebArticleOverviewForm.Wrapper>)(includePagesGridControl.DataSource))
            {
                // The separator is added before every entry except the first, so three rows give
                // "a;b;c" with no trailing ';'.
                if (sb.Length > 0)
                    sb.Append(";");
                if (sb2.Length > 0)
                    sb2.Append(";");
                if (sb3.Length > 0)
                    sb3.Append(";");

                // The three lists are written in step, one entry per grid row in the same order,
                // joined by ';'. An empty grid yields empty strings for all three.
                sb.Append(wrapper.Page.ID.ToString(CultureInfo.InvariantCulture));
                // Writes the depth flag as 1 or 0, so "12~1" means page 12 including its
                // sub-pages; SetValues reads this back with ConvertHelper.ToBoolean.
                sb2.Append($"{wrapper.Page.ID}~{(wrapper.Deep ? 1 : 0)}");
                // SetValues does not read this list back; it rebuilds the grid rows from the
                // numeric IDs only.
                sb3.Append(WebHelper.BuildObjectIDString(wrapper.Page.ObjectID, NorvoFen.RuntimeBusinessLogic.Webbing.Misc.ObjectType.Page));

            }
            // All three keys are overwritten on every call, with empty strings when the grid is
            // empty, so a page list from an earlier save never survives.
            valuesToWriteTo[name + "Pages"] = sb.ToString();
            valuesToWriteTo[name + "EnhancedPages"] = sb2.ToString();
            valuesToWriteTo[name + "PageObjectIDs"] = sb3.ToString();

            // Filter and sort code are computed last, because the calculator reads the values just
            // written into the same dictionary.
            WebArticleOverviewFilterCalculator calculator = new WebArticleOverviewFilterCalculator(MainHost.Instance.Project, _owner.FieldDef, valuesToWriteTo);
            valuesToWriteTo[name + "Filter"] = calculator.GetSqlFilterCode();
            // The sort code comes from the same calculator instance, and so from the same
            // dictionary state, as the filter.
            valuesToWriteTo[name + "Sort"] = calculator.GetSqlSortCode();

        }

        /// <summary>
        /// Fills the controls from keys written by GetValues; a missing or empty value leaves the
        /// matching setting off or at its fallback.
        /// </summary>
        public void SetValues(StringObjectDictionary valuesToReadFrom)
        {
            string name = _owner.FieldDef.Name;
            // The stored value is either the DateTime or the empty string that GetValues writes
            // for an unset start.
            DateTime dateBegin = ConvertHelper.ToDateTime(valuesToReadFrom[name + "DateBegin"]);
            if (DateTimeHelper.IsDateValid(dateBegin) == true)
            {
                // Only the date part is shown; any time of day in the stored value is dropped.
                createDateFromDateTimePicker.DateTime = dateBegin.Date;
                label5.Checked = true;
            }
            else
            {
                // An unchecked end still sets the picker, so earlier values are not carried over
                // from a previous load.
                createDateFromDateTimePicker.DateTime = DateTime.MinValue;
                label5.Checked = false;
            }

            // The local dateBegin is reused here to hold the end date.
            dateBegin = ConvertHelper.ToDateTime(valuesToReadFrom[name + "DateEnd"]);
            if (DateTimeHelper.IsDateValid(dateBegin) == true)
            {
                createDateToDateTimePicker.DateTime = dateBegin.Date;
                label6.Checked = true;
            }
            else
            {
                createDateToDateTimePicker.DateTime = DateTime.MinValue;
                label6.Checked = false;
            }

            // The match ignores case, so a stored "main" selects an item named "Main".
            int index = findString(areaComboBox, ConvertHelper.ToString(valuesToReadFrom[name + "Area"], string.Empty));
            // An unknown or missing area falls back to index 0, which InitiallyFillLists always
            // fills with the all-areas entry.
            index = Math.Max(index, 0);
            // When the index actually changes, the SelectedIndexChanged handler requests another
            // UI update.
            areaComboBox.SelectedIndex = index;

            // The stored count is clamped to the spin edit's MinValue..MaxValue range (MaxValue
            // 10000), so an out-of-range value cannot reach the control.
            numberOfArticlesToShowControl.Value = Math.Min(numberOfArticlesToShowControl.Properties.MaxValue, Math.Max(numberOfArticlesToShowControl.Properties.MinValue, ConvertHelper.ToInt32(valuesToReadFrom[name + "Count"])));

            // Splitting an empty string yields one empty entry, so the loops below skip empty
            // strings instead of trusting the array length.
            string[] ss = ConvertHelper.ToString(valuesToReadFrom[name + "Pages"], string.Empty).Split(';');
            string[] ss2 = ConvertHelper.ToString(valuesToReadFrom[name + "EnhancedPages"], string.Empty).Split(';');

            // Collects (page ID, include sub-pages) pairs from whichever stored format is present,
            // before any page lookup happens.
            List<MyTuple<int, bool>> l = new List<MyTuple<int, bool>>();
            // EnhancedPages ("id~deep" pairs) wins when it has any non-empty entry; only then is
            // the plain Pages list ignored. Example: "12~1;40~0" loads page 12 with sub-pages and
            // page 40 without.
            if (ss2.Any(sc => !string.IsNullOrEmpty(sc)))
            {
                foreach (string sc in ss2)
                {
                    if (string.IsNullOrEmpty(sc))
                        continue;

                    string[] sd = sc.Split('~');
                    // Each entry must contain a '~'; an entry without one leaves sd with a single
                    // element and sd[1] throws.
                    l.Add(new MyTuple<int, bool>(ConvertHelper.ToInt32(sd[0]), ConvertHelper.ToBoolean(sd[1])));
                }
            }
            else
            {
                // Fallback for values holding only the plain ID list: every page is loaded without
                // sub-pages, because that list carries no depth flag.
                l.AddRange(ss.Where(sc => !string.IsNullOrEmpty(sc)).Select(sc => new MyTuple<int, bool>(ConvertHelper.ToInt32(sc), false)));
            }
            // A fresh list is built on every load and becomes the grid's DataSource, which the add
            // and remove handlers then edit in place.
            List<WebArticleOverviewForm.Wrapper> list = new List<WebArticleOverviewForm.Wrapper>();
            foreach (var tuple in l)
            {
                (int pageId, bool deep) = tuple;
                WebPage page = MainHost.Instance.Project.PageManager.GetPageByID(pageId);
                // Pages that no longer exist in the project are dropped silently, so saving again
                // removes their IDs from the stored values.
                if (EmptyHelper.IsNullOrEmpty(page))
                    continue;
                WebArticleOverviewForm.Wrapper wrapper = new WebArticleOverviewForm.Wrapper(page, deep);
                list.Add(wrapper);
            }
            // Assigning a new DataSource makes the grid show these rows without a separate
            // RefreshData call.
            includePagesGridControl.DataSource = list;

            // A count of 0 or less means "all articles". This runs after the count is set, because
            // DoUpdateUI sets the count to 0 whenever this box is checked.
            allArticlesCheckEdit.Checked = numberOfArticlesToShowControl.Value <= 0M;
        }

        /// <summary>
        /// Case-insensitive search in the combo box items; returns -1 when no item matches.
        /// </summary>
        private static int findString(ComboBoxEdit comboBoxEdit, string defaultValueExpanded)
        {
            // The index is counted while walking Items, so it lines up with SelectedIndex; with
            // the all-areas entry first, the second template area returns 2.
            int index = 0;
            foreach (string sc in comboBoxEdit.Properties.Items)
            {
                if (sc.EqualsNoCase(defaultValueExpanded))
                    return index;
                ++index;
            }
            return -1;
        }

        /// <summary>
        /// Focus and selection changes both refresh the UI so buttonDelete follows the current
        /// selected row count.
        /// </summary>
        private void includePagesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void includePagesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Wired to label5's Click event, while its CheckedChanged event uses
        /// label5_CheckedChanged_1; both only call PerformUpdateUI.
        /// </summary>
        private void label5_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void label6_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void buttonAddPage_Click(object sender, EventArgs e)
        {
            // The using block disposes the selection dialog whether or not the user confirms it.
            using (PageSelectForm form = new PageSelectForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    List<WebArticleOverviewForm.Wrapper> list = (List<WebArticleOverviewForm.Wrapper>)(includePagesGridControl.DataSource);
                    // Adds to the bound list itself; RefreshData is needed for the grid to show
                    // the new row.
                    list.Add(new WebArticleOverviewForm.Wrapper(form.SelectedPage, form.IncludeChildPages));

                    includePagesGridView.RefreshData();

                    // The update re-evaluates buttonDelete against the new row set.
                    this.PerformUpdateUI();
                }
            }
        }

        private void buttonRemovePage_Click(object sender, EventArgs e)
        {
            // Takes the first selected row handle and maps it back to the wrapper object shown in
            // that row.
            WebArticleOverviewForm.Wrapper wrapper = (WebArticleOverviewForm.Wrapper)(includePagesGridView.GetRow(includePagesGridView.GetSelectedRows()[0]));
            List<WebArticleOverviewForm.Wrapper> list = (List<WebArticleOverviewForm.Wrapper>)(includePagesGridControl.DataSource);
            // List.Remove drops the first matching entry from the bound list; the grid shows the
            // change only after RefreshData.
            list.Remove(wrapper);

            includePagesGridView.RefreshData();
        }

        #endregion Methods Section
        
        #region Methods Section

        /// <summary>
        /// The component container is disposed only when disposing is true, then the base Dispose
        /// runs in every case.
        /// </summary>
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
        /// CheckedChanged handler for label6; it also fires when SetValues changes Checked in code,
        /// so the end picker's enabled state follows a load.
        /// </summary>
        private void label6_CheckedChanged_1(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        /// <summary>
        /// CheckedChanged handler for label5; like the label6 one, it also runs when SetValues
        /// changes the box in code.
        /// </summary>
        private void label5_CheckedChanged_1(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        /// <summary>
        /// No enabled state in DoUpdateUI depends on the area, but a change still requests an
        /// update.
        /// </summary>
        private void areaComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Toggling this box is what makes DoUpdateUI zero and disable the count editor, or enable
        /// it again.
        /// </summary>
        private void allArticlesCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( WebArticleOverviewFilterContentControl ) );
            this.buttonAdd = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.buttonDelete = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.includePagesGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.includePagesGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.pageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.withChildrenGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.label6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.numberOfArticlesToShowControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.label5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.label7 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.createDateToDateTimePicker = new NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit();
            this.labelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.createDateFromDateTimePicker = new NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit();
            this.areaComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.allArticlesCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            ( (System.ComponentModel.ISupportInitialize)( this.includePagesGridControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.includePagesGridView ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.label6.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numberOfArticlesToShowControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numberOfArticlesToShowControl.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.label5.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.createDateToDateTimePicker.Properties.CalendarTimeProperties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.createDateToDateTimePicker.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.createDateFromDateTimePicker.Properties.CalendarTimeProperties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.createDateFromDateTimePicker.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.areaComboBox.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.allArticlesCheckEdit.Properties ) ).BeginInit();
            this.SuspendLayout();
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.buttonAdd.Appearance.Font = new System.Drawing.Font( "Segoe UI", 11F, System.Drawing.FontStyle.Bold , System.Drawing.GraphicsUnit.Pixel );
            this.buttonAdd.Appearance.Options.UseFont = true;
            this.buttonAdd.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonAdd.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonAdd.ImageOptions.SvgImage = ( (DevExpress.Utils.Svg.SvgImage)( resources.GetObject( "buttonAdd.ImageOptions.SvgImage" ) ) );
            this.buttonAdd.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonAdd.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonAdd.Location = new System.Drawing.Point( 0, 357 );
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonAdd.Size = new System.Drawing.Size( 26, 26 );
            this.buttonAdd.TabIndex = 11;
            this.buttonAdd.TabStop = false;
            this.buttonAdd.ToolTip = "Seite hinzufügen";
            this.buttonAdd.Click += new System.EventHandler( this.buttonAddPage_Click );
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.buttonDelete.Appearance.Font = new System.Drawing.Font( "Segoe UI", 11F, System.Drawing.FontStyle.Bold , System.Drawing.GraphicsUnit.Pixel );
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonDelete.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonDelete.ImageOptions.SvgImage = ( (DevExpress.Utils.Svg.SvgImage)( resources.GetObject( "buttonDelete.ImageOptions.SvgImage" ) ) );
            this.buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.Location = new System.Drawing.Point( 29, 357 );
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonDelete.Size = new System.Drawing.Size( 26, 26 );
            this.buttonDelete.TabIndex = 12;
            this.buttonDelete.TabStop = false;
            this.buttonDelete.ToolTip = "Seite entfernen";
            this.buttonDelete.Click += new System.EventHandler( this.buttonRemovePage_Click );
            // 
            // includePagesGridControl
            // 
            this.includePagesGridControl.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.includePagesGridControl.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.includePagesGridControl.Location = new System.Drawing.Point( 0, 183 );
            this.includePagesGridControl.MainView = this.includePagesGridView;
            this.includePagesGridControl.Name = "includePagesGridControl";
            this.includePagesGridControl.Size = new System.Drawing.Size( 422, 167 );
            this.includePagesGridControl.TabIndex = 10;
            this.includePagesGridControl.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.includePagesGridView} );
            // 
            // includePagesGridView
            // 
            this.includePagesGridView.Appearance.Empty.Font = new System.Drawing.Font( "Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.includePagesGridView.Appearance.EvenRow.Font = new System.Drawing.Font( "Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.includePagesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font( "Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.includePagesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font( "Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.includePagesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font( "Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.includePagesGridView.Appearance.GroupRow.Font = new System.Drawing.Font( "Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.includePagesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font( "Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.includePagesGridView.Appearance.OddRow.Font = new System.Drawing.Font( "Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.includePagesGridView.Appearance.Row.Font = new System.Drawing.Font( "Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.includePagesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font( "Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.includePagesGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.includePagesGridView.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.pageGridColumn,
            this.withChildrenGridColumn,
            this.pathGridColumn} );
            this.includePagesGridView.EmptyText = "Keine Elemente";
            this.includePagesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.includePagesGridView.GridControl = this.includePagesGridControl;
            this.includePagesGridView.GroupFormat = "[#image]{1} {2}";
            this.includePagesGridView.Name = "includePagesGridView";
            this.includePagesGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.includePagesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.includePagesGridView.OptionsBehavior.Editable = false;
            this.includePagesGridView.OptionsCustomization.AllowFilter = false;
            this.includePagesGridView.OptionsCustomization.AllowGroup = false;
            this.includePagesGridView.OptionsDetail.EnableMasterViewMode = false;
            this.includePagesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.includePagesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.includePagesGridView.OptionsView.EnableAppearanceOddRow = true;
            this.includePagesGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.includePagesGridView.OptionsView.ShowGroupPanel = false;
            this.includePagesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.includePagesGridView.OptionsView.ShowIndicator = false;
            this.includePagesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.includePagesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler( this.includePagesGridView_FocusedRowChanged );
            this.includePagesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler( this.includePagesGridView_SelectionChanged );
            // 
            // pageGridColumn
            // 
            this.pageGridColumn.Caption = "Seite";
            this.pageGridColumn.FieldName = "PageName";
            this.pageGridColumn.Name = "pageGridColumn";
            this.pageGridColumn.Visible = true;
            this.pageGridColumn.VisibleIndex = 0;
            // 
            // withChildrenGridColumn
            // 
            this.withChildrenGridColumn.Caption = "Unterg. Seiten";
            this.withChildrenGridColumn.FieldName = "DeepName";
            this.withChildrenGridColumn.Name = "withChildrenGridColumn";
            this.withChildrenGridColumn.OptionsColumn.AllowMove = false;
            this.withChildrenGridColumn.OptionsColumn.AllowShowHide = false;
            this.withChildrenGridColumn.OptionsColumn.AllowSize = false;
            this.withChildrenGridColumn.OptionsColumn.FixedWidth = true;
            this.withChildrenGridColumn.Visible = true;
            this.withChildrenGridColumn.VisibleIndex = 1;
            this.withChildrenGridColumn.Width = 120;
            // 
            // pathGridColumn
            // 
            this.pathGridColumn.Caption = "Pfad";
            this.pathGridColumn.FieldName = "Path";
            this.pathGridColumn.Name = "pathGridColumn";
            this.pathGridColumn.OptionsColumn.AllowMove = false;
            this.pathGridColumn.Visible = true;
            this.pathGridColumn.VisibleIndex = 2;
            this.pathGridColumn.Width = 108;
            // 
            // label4
            // 
            this.label4.Appearance.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.label4.Appearance.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ) );
            this.label4.Appearance.Options.UseFont = true;
            this.label4.Appearance.Options.UseForeColor = true;
            this.label4.IsGrayed = false;
            this.label4.Location = new System.Drawing.Point( 0, 5 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 120, 19 );
            this.label4.TabIndex = 0;
            this.label4.Text = "Max. Anzahl Artikel:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point( 0, 79 );
            this.label6.Name = "label6";
            this.label6.Properties.Appearance.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.label6.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ) );
            this.label6.Properties.Appearance.Options.UseFont = true;
            this.label6.Properties.Appearance.Options.UseForeColor = true;
            this.label6.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.label6.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.label6.Properties.AutoWidth = true;
            this.label6.Properties.Caption = "Erstelldatum bis:"; 
            this.label6.Size = new System.Drawing.Size( 124, 19 );
            this.label6.TabIndex = 5;
            this.label6.CheckedChanged += new System.EventHandler( this.label6_CheckedChanged_1 );
            this.label6.Click += new System.EventHandler( this.label6_CheckedChanged );
            // 
            // numberOfArticlesToShowControl
            // 
            this.numberOfArticlesToShowControl.EditValue = new decimal( new int[] {
            5,
            0,
            0,
            0} );
            this.numberOfArticlesToShowControl.Location = new System.Drawing.Point( 133, 0 );
            this.numberOfArticlesToShowControl.Name = "numberOfArticlesToShowControl";
            this.numberOfArticlesToShowControl.Properties.Appearance.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.numberOfArticlesToShowControl.Properties.Appearance.Options.UseFont = true;
            this.numberOfArticlesToShowControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.numberOfArticlesToShowControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numberOfArticlesToShowControl.Properties.AutoHeight = false;
            this.numberOfArticlesToShowControl.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.numberOfArticlesToShowControl.Properties.IsFloatValue = false;
            this.numberOfArticlesToShowControl.Properties.MaskSettings.Set( "mask", "N00" );
            this.numberOfArticlesToShowControl.Properties.MaxValue = new decimal( new int[] {
            10000,
            0,
            0,
            0} );
            this.numberOfArticlesToShowControl.Size = new System.Drawing.Size( 158, 30 );
            this.numberOfArticlesToShowControl.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point( 0, 42 );
            this.label5.Name = "label5";
            this.label5.Properties.Appearance.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.label5.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ) );
            this.label5.Properties.Appearance.Options.UseFont = true;
            this.label5.Properties.Appearance.Options.UseForeColor = true;
            this.label5.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.label5.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.label5.Properties.AutoWidth = true;
            this.label5.Properties.Caption = "Erstelldatum ab:";
            this.label5.Size = new System.Drawing.Size( 122, 19 );
            this.label5.TabIndex = 3;
            this.label5.CheckedChanged += new System.EventHandler( this.label5_CheckedChanged_1 );
            this.label5.Click += new System.EventHandler( this.label5_CheckedChanged );
            // 
            // label7
            // 
            this.label7.Appearance.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.label7.Appearance.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ) );
            this.label7.Appearance.Options.UseFont = true;
            this.label7.Appearance.Options.UseForeColor = true;
            this.label7.IsGrayed = false;
            this.label7.Location = new System.Drawing.Point( 0, 116 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 47, 19 );
            this.label7.TabIndex = 7;
            this.label7.Text = "Bereich:";
            // 
            // createDateToDateTimePicker
            // 
            this.createDateToDateTimePicker.EditValue = new System.DateTime( 2012, 4, 19, 0, 0, 0, 0 );
            this.createDateToDateTimePicker.Location = new System.Drawing.Point( 133, 74 );
            this.createDateToDateTimePicker.Name = "createDateToDateTimePicker";
            this.createDateToDateTimePicker.Properties.Appearance.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.createDateToDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.createDateToDateTimePicker.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.createDateToDateTimePicker.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.createDateToDateTimePicker.Properties.AutoHeight = false;
            this.createDateToDateTimePicker.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.createDateToDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.createDateToDateTimePicker.Size = new System.Drawing.Size( 158, 30 );
            this.createDateToDateTimePicker.TabIndex = 6;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ) );
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.IsGrayed = false;
            this.labelControl1.Location = new System.Drawing.Point( 0, 161 );
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size( 109, 19 );
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "Enthaltene Seiten:";
            // 
            // createDateFromDateTimePicker
            // 
            this.createDateFromDateTimePicker.EditValue = new System.DateTime( 2012, 4, 19, 0, 0, 0, 0 );
            this.createDateFromDateTimePicker.Location = new System.Drawing.Point( 133, 37 );
            this.createDateFromDateTimePicker.Name = "createDateFromDateTimePicker";
            this.createDateFromDateTimePicker.Properties.Appearance.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.createDateFromDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.createDateFromDateTimePicker.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.createDateFromDateTimePicker.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.createDateFromDateTimePicker.Properties.AutoHeight = false;
            this.createDateFromDateTimePicker.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.createDateFromDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.createDateFromDateTimePicker.Size = new System.Drawing.Size( 158, 30 );
            this.createDateFromDateTimePicker.TabIndex = 4;
            // 
            // areaComboBox
            // 
            this.areaComboBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.areaComboBox.DisplayMember = null;
            this.areaComboBox.Location = new System.Drawing.Point( 133, 111 );
            this.areaComboBox.Name = "areaComboBox";
            this.areaComboBox.Properties.AllowFocused = false;
            this.areaComboBox.Properties.Appearance.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.areaComboBox.Properties.Appearance.Options.UseFont = true;
            this.areaComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.areaComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.areaComboBox.Properties.AutoHeight = false;
            this.areaComboBox.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.areaComboBox.Properties.DropDownRows = 20;
            this.areaComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.areaComboBox.CueText = null;
            this.areaComboBox.Properties.NullValuePrompt = null;
            this.areaComboBox.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorNotFocused;
            this.areaComboBox.Size = new System.Drawing.Size( 289, 30 );
            this.areaComboBox.TabIndex = 8;
            this.areaComboBox.SelectedIndexChanged += new System.EventHandler( this.areaComboBox_SelectedIndexChanged );
            // 
            // allArticlesCheckEdit
            // 
            this.allArticlesCheckEdit.Location = new System.Drawing.Point( 300, 5 );
            this.allArticlesCheckEdit.Name = "allArticlesCheckEdit";
            this.allArticlesCheckEdit.Properties.Appearance.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.allArticlesCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ) );
            this.allArticlesCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.allArticlesCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this.allArticlesCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.allArticlesCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.allArticlesCheckEdit.Properties.AutoWidth = true;
            this.allArticlesCheckEdit.Properties.Caption = "Alle";
            this.allArticlesCheckEdit.Size = new System.Drawing.Size( 46, 19 );
            this.allArticlesCheckEdit.TabIndex = 2;
            this.allArticlesCheckEdit.CheckedChanged += new System.EventHandler( this.allArticlesCheckEdit_CheckedChanged );
            // 
            // WebArticleOverviewFilterContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font( "Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ), ( (int)( ( (byte)( 79 ) ) ) ) );
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.includePagesGridControl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numberOfArticlesToShowControl);
            this.Controls.Add(this.allArticlesCheckEdit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.createDateToDateTimePicker);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.createDateFromDateTimePicker);
            this.Controls.Add(this.areaComboBox);
            this.Name = "WebArticleOverviewFilterContentControl";
            this.Size = new System.Drawing.Size( 422, 383 );
            ( (System.ComponentModel.ISupportInitialize)( this.includePagesGridControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.includePagesGridView ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.label6.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numberOfArticlesToShowControl.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numberOfArticlesToShowControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.label5.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.createDateToDateTimePicker.Properties.CalendarTimeProperties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.createDateToDateTimePicker.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.createDateFromDateTimePicker.Properties.CalendarTimeProperties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.createDateFromDateTimePicker.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.areaComboBox.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.allArticlesCheckEdit.Properties ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
        #endregion Methods Section
    }
}
