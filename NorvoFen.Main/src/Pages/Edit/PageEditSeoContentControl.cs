/*
 * Moves a web page's SEO values between PageToEdit and a set of editors through three overridden
 * phases. InitiallyFillLists prepares the suggestion lists and the sitemap checkbox.
 * FillItemToControls copies the page into the editors and snapshots it. FillControlsToItem copies
 * the edits back and notes any difference from the snapshot. In between, edit events ask the owner
 * to copy the controls into the page and then recalculate the preview, and a file-name edit also
 * recalculates the page's ObjectID. NotifyAfterOKClick closes the cycle by offering to restore an
 * "index" file name and, when something changed, queuing an SEO re-check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Pages.Counting;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using EltaTor.Common;
using System.Collections.Generic;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBusinessLogic.Rendering.Sitemaps;
using NorvoFen.RuntimeBase.Configuration;
using WebPage = NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Pages.Edit
{
    /// <summary>
    /// Edits a page's SEO fields and sitemap flag and keeps a search-result preview in step with
    /// the current edits. Initialize must run before any list filling or event handling, because
    /// almost every member reads through _owner.
    /// </summary>
    public class PageEditSeoContentControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// These caches are filled on the first drop-down open and then reused for the life of this
        /// control. Only the drop-down refill is re-armed by a name change, never the cached
        /// values.
        /// </summary>
        object[] _cacheForDistinctFolderNames;
        /// <summary>
        /// The ??= assignment caches this value even when it is empty. Only a null result is
        /// recalculated on the next refill.
        /// </summary>
        string _cacheForParentFolderNameHierarchy;

        /// <summary>
        /// Holds the file name as stored on the page before editing. NotifyAfterOKClick compares
        /// against it and writes it back, so FillItemToControls must have run before OK is handled.
        /// </summary>
        string _initialFileName;

        /// <summary>
        /// Set only by Initialize and never checked for null. It supplies PageToEdit, the
        /// DuringFillItemToControls guard and DoFillControlsToItem.
        /// </summary>
        PageEditForm _owner;

        /// <summary>
        /// This is reset at the start of every FillControlsToItem call, so it reflects only the
        /// most recent transfer from the controls.
        /// </summary>
        bool _didChangeSomething;
        /// <summary>
        /// These snapshots are taken once in FillItemToControls and are not updated by
        /// FillControlsToItem. Each later transfer therefore compares against the original page
        /// values, and a field that was changed once still counts as changed on every transfer that
        /// follows.
        /// </summary>
        string _initialDescription;
        string _initialSeoKeywords;
        string _initialTitle;
        string _initialFileType;
        string _initialFolderName;
        /// <summary>
        /// Holds the stored flag, not the checkbox state. Under the show-all option it is compared
        /// with the inverted box value, so a stored true with an unchecked box counts as unchanged.
        /// </summary>
        bool _initialSitemapFlag;



        public PageEditSeoContentControl()
        {
            // Builds and wires the child controls before any licence or appearance tweak below can
            // touch them.
            InitializeComponent();

            // The licence query and appearance changes run only at run time, so the designer can
            // build the control without a licence manager.
            if (!DesignModeHelper.IsDesignMode)
            {
                // Without the sitemap licence feature the checkbox is hidden. It is still filled
                // and read like the other controls.
                if(!LicenseManager.Instance.HasFeature(FeatureTypes.SitemapGenerator))
                {
                    sitemapFlagCheckBox.Visible = false;
                }
                descriptionTextBox.HideScrollbarsIfContentMatches = true;
            }

        }

        /// <summary>
        /// Does nothing except store the owner. It does not fill or read any control.
        /// </summary>
        public void Initialize(PageEditForm owner)
        {
            _owner = owner;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode) return;

            // Skips UI refreshes while the application is shutting down, when the controls may
            // already be torn down.
            if (MainHost.Instance.IsExiting) return;

            if (!UuiController.ShouldProcess(information)) return;

            // The base pass runs only after all three guards have let the update through.
            base.DoUpdateUI(information);
        }


        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Passing false skips copying the controls into the page, so the default file name is
            // calculated from the page's stored values.
            fillFileNameList(false);

            // The list is cleared first, so a repeated call does not duplicate entries. It only
            // offers suggestions: FillControlsToItem stores whatever text the box holds, so other
            // extensions can still be typed.
            fileTypeComboBox.Properties.Items.Clear();
            fileTypeComboBox.Properties.Items.Add(".php");
            fileTypeComboBox.Properties.Items.Add(".html");
            fileTypeComboBox.Properties.Items.Add(".aspx");
            fileTypeComboBox.Properties.Items.Add(".asp");
            fileTypeComboBox.Properties.Items.Add(".jsp");
            fileTypeComboBox.Properties.Items.Add(".phtml");
            fileTypeComboBox.Properties.Items.Add(".shtml");
            fileTypeComboBox.Properties.Items.Add(".pl");


            // The counters are attached after the lists are filled, so each one tracks its own
            // field's length.
            descriptionCountingLabel.Attach(descriptionTextBox);
            titleCountingLabelControl.Attach(titleComboBox);


            // This value is read once here. The enabled state and text chosen below are not
            // re-evaluated later in this class.
            string attributeValue = _owner.PageToEdit.GetInheritedAttributeValue("sitemap_allow");


            // A missing or empty inherited "sitemap_allow" is treated as allowed. Only an explicit
            // false value locks the checkbox.
            if (string.IsNullOrEmpty(attributeValue) || ConvertHelper.ToBoolean(attributeValue))
            {
                switch (_owner.PageToEdit.WebProject.SettingsGeneral.SitemapGenerationOption)
                {
                    case ProjectSitemapGenerationOption.NoneByDefault:
                        {
                            // The box is locked in this case. Under this option the value written
                            // back to the page is fixed in FillControlsToItem, whatever the box
                            // shows.
                            sitemapFlagCheckBox.Enabled = false;
                            sitemapFlagCheckBox.Checked = true;
                            sitemapFlagCheckBox.Text = Properties.Resources.PageEditForm_InitiallyFillLists__Sitemap_generation_is_disabled_;
                            break;
                        }
                    case ProjectSitemapGenerationOption.AllByDefaultShownExceptSpecifiled:
                        {
                            // Only the enabled state and caption are set here. The checked state
                            // comes from the page in FillItemToControls.
                            sitemapFlagCheckBox.Enabled = true;
                            sitemapFlagCheckBox.Text = Properties.Resources.PageEditForm_InitiallyFillLists_Do_include_in_sitemap;
                            break;
                        }
                    default:
                        // Throws on any sitemap option added later, so a new option needs its own
                        // case here, in FillItemToControls and in FillControlsToItem.
                        throw new ArgumentOutOfRangeException();
                }
            }
            else
            {
                // The project's sitemap option is not examined on this path, so an unknown option
                // does not throw here.
                sitemapFlagCheckBox.Enabled = false;
                sitemapFlagCheckBox.Checked = true;
                sitemapFlagCheckBox.Text = Properties.Resources.PageEditForm_InitiallyFillLists__Sitemap_generation_is_disabled_for_the_page_;
            }
        }




        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // The snapshots come from the page untrimmed, while FillControlsToItem compares
            // trimmed text against them. A stored title "Home " therefore returns as "Home", which
            // differs, so the title counts as changed even when the user never edited it.
            _initialDescription = _owner.PageToEdit.Description;
            _initialSeoKeywords = _owner.PageToEdit.SeoKeywords;
            _initialTitle = _owner.PageToEdit.Title;
            _initialFileName = _owner.PageToEdit.FileName;
            _initialFileType = _owner.PageToEdit.FileType;
            _initialFolderName = _owner.PageToEdit.FolderName;
            _initialSitemapFlag = _owner.PageToEdit.SitemapFlag;


            descriptionTextBox.Text = _owner.PageToEdit.Description;
            metaKeywordsTextBox.Text = _owner.PageToEdit.SeoKeywords;
            titleComboBox.Text = _owner.PageToEdit.Title;
            // Setting this text raises fileNameComboBox2_TextChanged. That handler returns early
            // while the owner reports DuringFillItemToControls, so ObjectID is not recalculated
            // during the load.
            fileNameComboBox2.Text = _owner.PageToEdit.FileName;
            fileTypeComboBox.Text = _owner.PageToEdit.FileType;
            folderNameComboBox.Text = _owner.PageToEdit.FolderName;



            // Under the show-all option, a set SitemapFlag marks the page as excluded, while the
            // checkbox reads "include". That is why the flag is inverted: a flag of true shows the
            // box unchecked. Any option not listed throws.
            sitemapFlagCheckBox.Checked =
                _owner.PageToEdit.WebProject.SettingsGeneral.SitemapGenerationOption switch
                                                                                               {
                                                                                                   ProjectSitemapGenerationOption.NoneByDefault =>
                                                                                                       false,
                                                                                                   ProjectSitemapGenerationOption.
                                                                                                       AllByDefaultShownExceptSpecifiled =>
                                                                                                       !_owner.PageToEdit.SitemapFlag,
                                                                                                   _ => throw new ArgumentOutOfRangeException()
                                                                                               };
        }


        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _didChangeSomething = false;

            // The description is trimmed and collapsed to a single line before it is compared and
            // stored.
            _owner.PageToEdit.Description = checkSetMod(_initialDescription, ProducerStringHelper.MakeSingleLine(descriptionTextBox.Text.Trim()));
            // Keywords are only trimmed. Unlike the description, line breaks are not collapsed.
            _owner.PageToEdit.SeoKeywords = checkSetMod(_initialSeoKeywords, metaKeywordsTextBox.Text.Trim());

            // checkSetMod always returns the control value, so the page always receives the edit;
            // the snapshot only decides the change flag. Example: a stored title of null with an
            // empty box gives cur null and nev "", which counts as a change and stores "".
            _owner.PageToEdit.Title = checkSetMod(_initialTitle, titleComboBox.Text.Trim());

            _owner.PageToEdit.FileName = checkSetMod(_initialFileName, fileNameComboBox2.Text.Trim());

            _owner.PageToEdit.FileType = checkSetMod(_initialFileType, fileTypeComboBox.Text.Trim());
            _owner.PageToEdit.FolderName = checkSetMod(_initialFolderName, folderNameComboBox.Text.Trim());

            // This mirrors the inversion used when filling the controls. A checked "include" box
            // stores false. Under NoneByDefault the stored flag is always false, whatever the box
            // shows.
            _owner.PageToEdit.SitemapFlag = checkSetMod(_initialSitemapFlag, _owner.PageToEdit.WebProject.SettingsGeneral.SitemapGenerationOption switch
                                                                                                               {
                                                                                                                   ProjectSitemapGenerationOption.NoneByDefault =>
                                                                                                                       false,
                                                                                                                   ProjectSitemapGenerationOption.
                                                                                                                       AllByDefaultShownExceptSpecifiled =>
                                                                                                                       !sitemapFlagCheckBox.Checked,
                                                                                                                   _ => throw new ArgumentOutOfRangeException()
                                                                                                               });
        }


        /// <summary>
        /// Returns the new value and raises _didChangeSomething when it differs from the initial
        /// one. Two nulls count as unchanged and return default, which is null for strings. A
        /// change from null to a value, or the reverse, counts as a change. Values are compared
        /// with Equals, so the comparison is case-sensitive for strings: "Index" versus "index" is
        /// a change.
        /// </summary>
        T checkSetMod<T>(T cur, T nev)
        {
            if (cur == null && nev == null) return default;
            if (cur == null || nev == null)
            {
                _didChangeSomething = true;
                return nev;
            }

            if (!cur.Equals(nev)) _didChangeSomething = true;
            return nev;
        }


        void fillFileNameList(bool fill)
        {
            // A new calculation controller is built on each call. No controller is kept between
            // calls.
            WebPageValueCalculationController calculationController = new WebPageValueCalculationController(_owner.PageToEdit.WebProject);

            WebPageValueCalculationInformation calculationInformation = collectInfo(fill);

            string selectedFileName = fileNameComboBox2.Text.Trim();
            // Clearing the items can reset the edit text, so the typed file name is saved first
            // and put back afterwards.
            fileNameComboBox2.Properties.Items.Clear();
            // The calculated default name comes first, followed by the fixed "index" choice.
            fileNameComboBox2.Properties.Items.Add(calculationController.CalculateFileName(calculationInformation));
            fileNameComboBox2.Properties.Items.Add("index");
            fileNameComboBox2.Text = selectedFileName;
        }

        /// <summary>
        /// The four combo handlers below all forward to the same guarded refresh. Which control
        /// each one is attached to in InitializeComponent therefore does not change the outcome.
        /// </summary>
        private void folderNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkDoFillSearchEngineResultItemPreview();
        }

        private void folderNameComboBox_TextUpdate(object sender, EventArgs e)
        {
            checkDoFillSearchEngineResultItemPreview();
        }

        private void fileTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkDoFillSearchEngineResultItemPreview();
        }

        private void fileTypeComboBox_TextUpdate(object sender, EventArgs e)
        {
            checkDoFillSearchEngineResultItemPreview();
        }

        void checkDoFillSearchEngineResultItemPreview()
        {
            // Skipped while the owner loads values into the controls. Otherwise every field
            // assignment would trigger a preview calculation based on half-filled controls.
            if (_owner.DuringFillItemToControls) return;
            if (DesignModeHelper.IsDesignMode) return;
            // The preview calculation runs collectInfo(true), so every edit that reaches this line
            // also asks the owner to copy all controls into PageToEdit.
            fillSearchEngineResultItemPreview();
            // Requests a UI update pass after the preview is redrawn, passing no specific update
            // information.
            PerformUpdateUI(null);
        }

        private void folderNameComboBox_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (DesignModeHelper.IsDesignMode) return;
            if (_owner.DuringFillItemToControls) return;
            // Refilled only after a name change re-arms this flag. Later opens keep the existing
            // items.
            if (!_needFillFolderNameDropDown) return;

            // The drop-down is not cancelled on any path, so it opens with whatever items are
            // present at that moment.
            WebPageValueCalculationController calculationController = new WebPageValueCalculationController(_owner.PageToEdit.WebProject);

            // This copies the controls into the page on every refill, even when both caches are
            // already set and the result is not used.
            WebPageValueCalculationInformation calculationInformation = collectInfo(true);

            _needFillFolderNameDropDown = false;
            // The flag is cleared before filling, so a failure below does not cause a retry on
            // every open.
            folderNameComboBox.Properties.Items.Clear();

            // Cast to object gives the object array that AddRange takes. The project's folder
            // names are queried only on the first refill.
            _cacheForDistinctFolderNames ??= _owner.PageToEdit.WebProject.PageManager.GetDistinctEnteredFolderNames().Cast<object>().ToArray();

            if (_cacheForDistinctFolderNames.Length > 0)
            {
                folderNameComboBox.Properties.Items.AddRange(_cacheForDistinctFolderNames);
            }

            _cacheForParentFolderNameHierarchy ??= calculationController.CalculateParentFolderHierarchy(calculationInformation);
            // An empty parent hierarchy is not offered as a choice.
            if (!string.IsNullOrEmpty(_cacheForParentFolderNameHierarchy))
            {
                folderNameComboBox.Properties.Items.Add(_cacheForParentFolderNameHierarchy);
            }
        }

        /// <summary>
        /// Unlike checkDoFillSearchEngineResultItemPreview, this path skips the design-mode and
        /// fill guards and does not request a UI update afterwards.
        /// </summary>
        public void NotifyLoad()
        {
            // Draws the first preview once the owning form has loaded. Before that point the
            // change handlers may have been suppressed.
            fillSearchEngineResultItemPreview();
        }

        /// <summary>
        /// Starts as true, so the first open fills the drop-down. QueryPopUp clears it and
        /// NotifyNameChanged sets it again.
        /// </summary>
        private bool _needFillFolderNameDropDown = true;

        /// <summary>
        /// Title and description edits each have their handler attached to both EditValueChanged
        /// and TextChanged, so a single edit can run the guarded refresh twice.
        /// </summary>
        private void titleComboBox_TextChanged(object sender, EventArgs e)
        {
            checkDoFillSearchEngineResultItemPreview();
        }

        private void descriptionTextBox_TextChanged(object sender, EventArgs e)
        {
            checkDoFillSearchEngineResultItemPreview();
        }

        internal void fillSearchEngineResultItemPreview()
        {
            WebPageValueCalculationController calculationController = new WebPageValueCalculationController(_owner.PageToEdit.WebProject);

            // Because the controls are copied into the page first, the calculated title and
            // relative URL reflect edits that are not yet saved.
            WebPageValueCalculationInformation calculationInformation = collectInfo(true);

            // The description is passed only trimmed, so line breaks that FillControlsToItem would
            // collapse can still appear in the preview.
            searchEngineResultItemPreviewControl.Fill(
                calculationController.CalculateNameOrTitle(calculationInformation),
                calculationController.CalculateRelativeUrl(calculationInformation),
                descriptionTextBox.Text.Trim());
        }

        private void fileNameComboBox2_TextChanged(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode) return;
            if (_owner.DuringFillItemToControls) return;
            // A file name change alters the page's ObjectID right away, before OK is pressed. The
            // page is first refreshed from the controls via collectInfo(true).
            _owner.PageToEdit.ObjectID = new WebPageValueCalculationController(_owner.PageToEdit.WebProject).CalculateObjectID(collectInfo(true));

            // The guarded refresh calls collectInfo(true) again, so a file-name edit copies the
            // controls into the page twice.
            checkDoFillSearchEngineResultItemPreview();
        }

        /// <summary>
        /// With fill set, the owner first writes every control value into PageToEdit. Calculations
        /// that follow then see the current edits instead of the stored values.
        /// </summary>
        WebPageValueCalculationInformation collectInfo(bool fill)
        {

            // Callers pass true for live calculations. Passing false leaves values already written
            // straight to PageToEdit in place.
            if (fill)
            {
                _owner.DoFillControlsToItem();
            }


            // A new information object is created on each call. It always uses the Immediate
            // context and points at the page being edited.
            WebPageValueCalculationInformation calculationInformation = new WebPageValueCalculationInformation
            {
                CalculationContext = WebPageValueCalculationContext.Immediate,
                ElementToEdit = _owner.PageToEdit
            };
            return calculationInformation;
        }

        /// <summary>
        /// Offers the new name as the only title suggestion and keeps whatever title the user has
        /// typed. Re-arms the folder drop-down, then recalculates the file-name list and the
        /// preview.
        /// </summary>
        public void NotifyNameChanged(string name)
        {
            _needFillFolderNameDropDown = true;

            string oldValue = titleComboBox.Text;
            titleComboBox.Properties.Items.Clear();
            titleComboBox.Properties.Items.Add(name);
            titleComboBox.Text = oldValue;
            // Passing true copies the current controls into the page before the default file name
            // is recalculated.
            fillFileNameList(true);
            fillSearchEngineResultItemPreview();
        }

        public bool NotifyAfterOKClick()
        {
            // The comparison ignores case, so "Index" also counts as an index page. The warning
            // appears only when a page that started as index is renamed away from it.
            if (_initialFileName.EqualsNoCase("index") && !fileNameComboBox2.Text.Trim().EqualsNoCase("index"))
            {
                // Button1 (Yes, which restores "index") is the default, so pressing Enter restores
                // the file name.
                DialogResult result = MainHost.Instance.MessageBoxShow(
                    new MyMessageBoxInformation
                    {
                        Owner = this,
                        Text = "Sie benötigen eine Index-Seite, damit Ihre Website korrekt aufrufbar ist." + Environment.NewLine +
                               Environment.NewLine +
                               "Sollen wir das für Sie korrigieren?",
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button1
                    }.SetButtonText(DialogResult.Yes, "Dateiname wieder auf \"index\" setzen")
                              .SetButtonText(DialogResult.No, "Dateiname beibehalten"));

                if (result == DialogResult.Yes)
                {
                    // Writes straight to the page, undoing the new name that FillControlsToItem
                    // has already stored. The combo box itself keeps the typed name.
                    _owner.PageToEdit.FileName = _initialFileName;
                    // Passes false because with true the typed name still in the combo box would
                    // be copied back into the page, overwriting the restored name before ObjectID
                    // is calculated.
                    _owner.PageToEdit.ObjectID = new WebPageValueCalculationController(_owner.PageToEdit.WebProject).CalculateObjectID(collectInfo(false));
                }
            }

            // The return value tells the caller whether any SEO field differed from its initial
            // value at the last transfer.
            if (_didChangeSomething)
            {
                {
                    {
                        // The "as" cast yields null when the application's main form is a
                        // different type. That null is then absorbed by the null-conditional chain
                        // in the queued action.
                        MainForm mf = MainHost.Instance.ApplicationContext.MainForm as MainForm;

                        // The re-check is queued asynchronously on the main form, so it runs after
                        // this dialog's handling finishes. The null-conditional chain tolerates a
                        // missing main form, preview control or tab control.
                        FormHelper.AsyncInvoke(mf, () =>
                                                       {
                                                           mf?.AreaTabControl?.PreviewControl?.NotifyReRunSeoCheck("PageProperties");
                                                       });
                    }

                }
                // Returns true whenever the last transfer saw a difference, whether or not the
                // index prompt appeared or was answered Yes.
                return true;
            }

            return false;

        }

        private MyCheckEdit sitemapFlagCheckBox;
        private MyMemoEdit descriptionTextBox;
        private MyLabelControl labelControl33;
        private MyComboBoxEdit folderNameComboBox;
        private MyLabelControl labelControl14;
        /// <summary>
        /// This file-name box drives ObjectID recalculation through its TextChanged handler. It is
        /// also read when comparing against "index" after OK.
        /// </summary>
        private MyComboBoxEdit fileNameComboBox2;
        private MyComboBoxEdit fileTypeComboBox;
        private SearchEngineResultItemPreviewControl searchEngineResultItemPreviewControl;
        private MyLabelControl labelControl15;
        private MyTextEdit metaKeywordsTextBox;
        private MyLabelControl labelControl2;
        private MyComboBoxEdit titleComboBox;
        private CountingLabelControl descriptionCountingLabel;
        private MyLabelControl labelControl1;
        private MyLabelControl labelControl26;
        private CountingLabelControl titleCountingLabelControl;

        private IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then defers to the base
        /// for the child controls.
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
        /// Builds the layout and wires the change events. The keyword box and sitemap checkbox get
        /// no handlers, so editing them does not refresh the preview; their values reach the page
        /// only on the next transfer. Each BeginInit is matched by an EndInit before layout
        /// resumes.
        /// </summary>
        private void InitializeComponent()
        {
            sitemapFlagCheckBox = new MyCheckEdit();
            descriptionTextBox = new MyMemoEdit();
            labelControl33 = new MyLabelControl();
            folderNameComboBox = new MyComboBoxEdit();
            labelControl14 = new MyLabelControl();
            fileNameComboBox2 = new MyComboBoxEdit();
            fileTypeComboBox = new MyComboBoxEdit();
            searchEngineResultItemPreviewControl = new SearchEngineResultItemPreviewControl();
            labelControl15 = new MyLabelControl();
            metaKeywordsTextBox = new MyTextEdit();
            labelControl2 = new MyLabelControl();
            titleComboBox = new MyComboBoxEdit();
            descriptionCountingLabel = new CountingLabelControl();
            labelControl1 = new MyLabelControl();
            labelControl26 = new MyLabelControl();
            titleCountingLabelControl = new CountingLabelControl();
            ((ISupportInitialize)sitemapFlagCheckBox.Properties).BeginInit();
            ((ISupportInitialize)descriptionTextBox.Properties).BeginInit();
            ((ISupportInitialize)folderNameComboBox.Properties).BeginInit();
            ((ISupportInitialize)fileNameComboBox2.Properties).BeginInit();
            ((ISupportInitialize)fileTypeComboBox.Properties).BeginInit();
            ((ISupportInitialize)metaKeywordsTextBox).BeginInit();
            ((ISupportInitialize)metaKeywordsTextBox.Properties).BeginInit();
            ((ISupportInitialize)titleComboBox.Properties).BeginInit();
            ((ISupportInitialize)descriptionCountingLabel).BeginInit();
            ((ISupportInitialize)titleCountingLabelControl).BeginInit();
            SuspendLayout();
            // 
            // sitemapFlagCheckBox
            // 
            sitemapFlagCheckBox.Location = new Point(0, 355);
            sitemapFlagCheckBox.Name = "sitemapFlagCheckBox";
            sitemapFlagCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            sitemapFlagCheckBox.Properties.Appearance.Options.UseFont = true;
            sitemapFlagCheckBox.Properties.AutoWidth = true;
            sitemapFlagCheckBox.Properties.Caption = "<Sitemap>";
            sitemapFlagCheckBox.Size = new Size(92, 19);
            sitemapFlagCheckBox.TabIndex = 30;
            // 
            // descriptionTextBox
            // 
            descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            descriptionTextBox.CueText = null;
            descriptionTextBox.Location = new Point(93, 74);
            descriptionTextBox.Name = "descriptionTextBox";
            descriptionTextBox.Properties.AcceptsReturn = false;
            descriptionTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            descriptionTextBox.Properties.Appearance.Options.UseFont = true;
            descriptionTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            descriptionTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            descriptionTextBox.Properties.NullValuePrompt = null;
            descriptionTextBox.Properties.ScrollBars = ScrollBars.None;
            descriptionTextBox.Size = new Size(371, 48);
            descriptionTextBox.TabIndex = 19;
            descriptionTextBox.EditValueChanged += descriptionTextBox_TextChanged;
            descriptionTextBox.TextChanged += descriptionTextBox_TextChanged;
            // 
            // labelControl33
            // 
            labelControl33.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl33.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl33.Appearance.Options.UseFont = true;
            labelControl33.Appearance.Options.UseForeColor = true;
            labelControl33.IsGrayed = false;
            labelControl33.Location = new Point(0, 231);
            labelControl33.Name = "labelControl33";
            labelControl33.Size = new Size(110, 19);
            labelControl33.TabIndex = 28;
            labelControl33.Text = "Google-Vorschau:";
            // 
            // folderNameComboBox
            // 
            folderNameComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            folderNameComboBox.CueText = null;
            folderNameComboBox.DisplayMember = null;
            folderNameComboBox.Location = new Point(93, 144);
            folderNameComboBox.Name = "folderNameComboBox";
            folderNameComboBox.Properties.AllowFocused = false;
            folderNameComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            folderNameComboBox.Properties.Appearance.Options.UseFont = true;
            folderNameComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            folderNameComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            folderNameComboBox.Properties.AutoHeight = false;
            folderNameComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            folderNameComboBox.Properties.CaseSensitiveSearch = true;
            folderNameComboBox.Properties.DropDownRows = 20;
            folderNameComboBox.Properties.MaxLength = 255;
            folderNameComboBox.Properties.NullValuePrompt = null;
            folderNameComboBox.Size = new Size(371, 30);
            folderNameComboBox.TabIndex = 22;
            folderNameComboBox.SelectedIndexChanged += fileTypeComboBox_SelectedIndexChanged;
            folderNameComboBox.QueryPopUp += folderNameComboBox_QueryPopUp;
            folderNameComboBox.EditValueChanged += folderNameComboBox_TextUpdate;
            // 
            // labelControl14
            // 
            labelControl14.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl14.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl14.Appearance.Options.UseFont = true;
            labelControl14.Appearance.Options.UseForeColor = true;
            labelControl14.IsGrayed = false;
            labelControl14.Location = new Point(0, 149);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new Size(47, 19);
            labelControl14.TabIndex = 21;
            labelControl14.Text = "Ordner:";
            // 
            // fileNameComboBox2
            // 
            fileNameComboBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            fileNameComboBox2.CueText = null;
            fileNameComboBox2.DisplayMember = null;
            fileNameComboBox2.Location = new Point(93, 181);
            fileNameComboBox2.Name = "fileNameComboBox2";
            fileNameComboBox2.Properties.AllowFocused = false;
            fileNameComboBox2.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            fileNameComboBox2.Properties.Appearance.Options.UseFont = true;
            fileNameComboBox2.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            fileNameComboBox2.Properties.AppearanceDisabled.Options.UseForeColor = true;
            fileNameComboBox2.Properties.AutoHeight = false;
            fileNameComboBox2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            fileNameComboBox2.Properties.DropDownRows = 20;
            fileNameComboBox2.Properties.MaxLength = 255;
            fileNameComboBox2.Properties.NullValuePrompt = null;
            fileNameComboBox2.Size = new Size(290, 30);
            fileNameComboBox2.TabIndex = 25;
            fileNameComboBox2.SelectedIndexChanged += folderNameComboBox_SelectedIndexChanged;
            fileNameComboBox2.EditValueChanged += folderNameComboBox_TextUpdate;
            fileNameComboBox2.TextChanged += fileNameComboBox2_TextChanged;
            // 
            // fileTypeComboBox
            // 
            fileTypeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            fileTypeComboBox.CueText = null;
            fileTypeComboBox.DisplayMember = null;
            fileTypeComboBox.Location = new Point(386, 181);
            fileTypeComboBox.Name = "fileTypeComboBox";
            fileTypeComboBox.Properties.AllowFocused = false;
            fileTypeComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            fileTypeComboBox.Properties.Appearance.Options.UseFont = true;
            fileTypeComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            fileTypeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            fileTypeComboBox.Properties.AutoHeight = false;
            fileTypeComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            fileTypeComboBox.Properties.DropDownRows = 20;
            fileTypeComboBox.Properties.NullValuePrompt = null;
            fileTypeComboBox.Size = new Size(78, 30);
            fileTypeComboBox.TabIndex = 26;
            fileTypeComboBox.SelectedIndexChanged += fileTypeComboBox_SelectedIndexChanged;
            fileTypeComboBox.EditValueChanged += fileTypeComboBox_TextUpdate;
            // 
            // searchEngineResultItemPreviewControl
            // 
            searchEngineResultItemPreviewControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            searchEngineResultItemPreviewControl.BackColor = Color.FromArgb(206, 206, 206);
            searchEngineResultItemPreviewControl.Location = new Point(0, 253);
            searchEngineResultItemPreviewControl.Name = "searchEngineResultItemPreviewControl";
            searchEngineResultItemPreviewControl.Padding = new Padding(1);
            searchEngineResultItemPreviewControl.Size = new Size(464, 88);
            searchEngineResultItemPreviewControl.TabIndex = 29;
            // 
            // labelControl15
            // 
            labelControl15.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl15.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl15.Appearance.Options.UseFont = true;
            labelControl15.Appearance.Options.UseForeColor = true;
            labelControl15.IsGrayed = false;
            labelControl15.Location = new Point(0, 186);
            labelControl15.Name = "labelControl15";
            labelControl15.Size = new Size(69, 19);
            labelControl15.TabIndex = 23;
            labelControl15.Text = "&Dateiname:";
            // 
            // metaKeywordsTextBox
            // 
            metaKeywordsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            metaKeywordsTextBox.CueText = "5-10 Komma-getrennte Begriffe, die diese Seite beschreiben";
            metaKeywordsTextBox.EditValue = "";
            metaKeywordsTextBox.Location = new Point(93, 0);
            metaKeywordsTextBox.Name = "metaKeywordsTextBox";
            metaKeywordsTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            metaKeywordsTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            metaKeywordsTextBox.Properties.Appearance.Options.UseFont = true;
            metaKeywordsTextBox.Properties.Appearance.Options.UseForeColor = true;
            metaKeywordsTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            metaKeywordsTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            metaKeywordsTextBox.Properties.AutoHeight = false;
            metaKeywordsTextBox.Properties.MaxLength = 255;
            metaKeywordsTextBox.Properties.NullValuePrompt = null;
            metaKeywordsTextBox.Size = new Size(371, 30);
            metaKeywordsTextBox.TabIndex = 15;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl2.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Appearance.Options.UseForeColor = true;
            labelControl2.IsGrayed = false;
            labelControl2.Location = new Point(0, 79);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(85, 19);
            labelControl2.TabIndex = 18;
            labelControl2.Text = "&Beschreibung:";
            // 
            // titleComboBox
            // 
            titleComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            titleComboBox.CueText = null;
            titleComboBox.DisplayMember = null;
            titleComboBox.Location = new Point(93, 37);
            titleComboBox.Name = "titleComboBox";
            titleComboBox.Properties.AllowFocused = false;
            titleComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            titleComboBox.Properties.Appearance.Options.UseFont = true;
            titleComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            titleComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            titleComboBox.Properties.AutoHeight = false;
            titleComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            titleComboBox.Properties.DropDownRows = 20;
            titleComboBox.Properties.MaxLength = 255;
            titleComboBox.Properties.NullValuePrompt = null;
            titleComboBox.Size = new Size(371, 30);
            titleComboBox.TabIndex = 17;
            titleComboBox.EditValueChanged += titleComboBox_TextChanged;
            titleComboBox.TextChanged += titleComboBox_TextChanged;
            // 
            // descriptionCountingLabel
            // 
            descriptionCountingLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            descriptionCountingLabel.BackColor = Color.Transparent;
            descriptionCountingLabel.Location = new Point(467, 79);
            descriptionCountingLabel.Name = "descriptionCountingLabel";
            descriptionCountingLabel.Size = new Size(21, 17);
            descriptionCountingLabel.SizeMode = PictureBoxSizeMode.CenterImage;
            descriptionCountingLabel.TabIndex = 27;
            descriptionCountingLabel.TabStop = false;
            descriptionCountingLabel.Type = CountingLabelControl.CountingType.MetaDescription;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Appearance.Options.UseForeColor = true;
            labelControl1.IsGrayed = false;
            labelControl1.Location = new Point(0, 42);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(28, 19);
            labelControl1.TabIndex = 16;
            labelControl1.Text = "&Titel:";
            // 
            // labelControl26
            // 
            labelControl26.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl26.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl26.Appearance.Options.UseFont = true;
            labelControl26.Appearance.Options.UseForeColor = true;
            labelControl26.IsGrayed = false;
            labelControl26.Location = new Point(0, 5);
            labelControl26.Name = "labelControl26";
            labelControl26.Size = new Size(62, 19);
            labelControl26.TabIndex = 14;
            labelControl26.Text = "Keywords:";
            // 
            // titleCountingLabelControl
            // 
            titleCountingLabelControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            titleCountingLabelControl.BackColor = Color.Transparent;
            titleCountingLabelControl.Location = new Point(467, 43);
            titleCountingLabelControl.Name = "titleCountingLabelControl";
            titleCountingLabelControl.Size = new Size(21, 17);
            titleCountingLabelControl.SizeMode = PictureBoxSizeMode.CenterImage;
            titleCountingLabelControl.TabIndex = 24;
            titleCountingLabelControl.TabStop = false;
            titleCountingLabelControl.Type = CountingLabelControl.CountingType.Title;
            // 
            // PageEditSeoContentControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(sitemapFlagCheckBox);
            Controls.Add(descriptionTextBox);
            Controls.Add(labelControl33);
            Controls.Add(folderNameComboBox);
            Controls.Add(labelControl14);
            Controls.Add(fileNameComboBox2);
            Controls.Add(fileTypeComboBox);
            Controls.Add(searchEngineResultItemPreviewControl);
            Controls.Add(labelControl15);
            Controls.Add(metaKeywordsTextBox);
            Controls.Add(labelControl2);
            Controls.Add(titleComboBox);
            Controls.Add(descriptionCountingLabel);
            Controls.Add(labelControl1);
            Controls.Add(labelControl26);
            Controls.Add(titleCountingLabelControl);
            Name = "PageEditSeoContentControl";
            Size = new Size(488, 379);
            ((ISupportInitialize)sitemapFlagCheckBox.Properties).EndInit();
            ((ISupportInitialize)descriptionTextBox.Properties).EndInit();
            ((ISupportInitialize)folderNameComboBox.Properties).EndInit();
            ((ISupportInitialize)fileNameComboBox2.Properties).EndInit();
            ((ISupportInitialize)fileTypeComboBox.Properties).EndInit();
            ((ISupportInitialize)metaKeywordsTextBox.Properties).EndInit();
            ((ISupportInitialize)metaKeywordsTextBox).EndInit();
            ((ISupportInitialize)titleComboBox.Properties).EndInit();
            ((ISupportInitialize)descriptionCountingLabel).EndInit();
            ((ISupportInitialize)titleCountingLabelControl).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
