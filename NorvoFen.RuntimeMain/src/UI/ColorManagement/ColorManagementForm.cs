/*
 * Lists colour schemes from the colour scheme manager and from the layout manager in one
 * owner-drawn list view, grouped by category name, with a second column that paints each scheme's
 * colours as small squares. Load restores window and list layout, fills the list, and then
 * DoUpdateUI sets which buttons are enabled from the current selection. Editing works on the
 * object returned by Clone() and copies the changes back with CopyFrom only when the edit dialog
 * returns OK, so cancelling leaves the scheme untouched. Protected schemes cannot be edited or
 * deleted in place; editing one offers to create a copy first. Closing saves window, tab and list
 * state, then calls FillControlsToItem.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Template.ColorSchemes;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeGui.MiscControls;

using ColorScheme=NorvoFen.RuntimeBusinessLogic.Template.ColorSchemes.ColorScheme;

using NorvoFen.RuntimeMain.Code.AppHost;

using NorvoFen.RuntimeMain.Properties;

using Zeta.EnterpriseLibrary.Windows.Controls;
using Host=NorvoFen.RuntimeMain.Code.AppHost.Host;

using System.IO;

#endregion

namespace NorvoFen.RuntimeMain.UI.ColorManagement
{
    /// <summary>
    /// Dialog that shows all colour schemes and runs the new, edit, clone and delete commands on
    /// them.
    /// </summary>
    public class ColorManagementForm : FormBase
    {
        #region Construction and Destruction
        public ColorManagementForm()
        {
            InitializeComponent();
        }


        #endregion
        #region VS Form Designer Support Code
        private IContainer components;
        /// <summary>
        /// Holds the single image with key "scheme", which UpdateColorSchemeInList assigns to every
        /// list item.
        /// </summary>
        private ImageList colorSchemesImageList;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        private TabPage tabPage4;
        private GroupBox groupBox3;
        private Button buttonNewColorScheme;
        /// <summary>
        /// Owner-drawn list; column 0 is drawn by default and column 1 is painted as colour
        /// swatches in colorSchemesListView_DrawSubItem.
        /// </summary>
        private SortingListViewControl colorSchemesListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader4;
        private PictureBox pictureBox1;
        private Button buttonDeleteColorScheme;
        private Button buttonEditColorScheme;
        private ExtendedTabControl tabControl;
        private TabPage tabPage2;
        private GroupBox groupBox1;
        private ImageList tabImageList;
        private NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
        private Button buttonHelp;
        private Button buttonOK;
        private PictureBox pictureBox2;
        private Button buttonMore;
        private System.Windows.Forms.ContextMenuStrip moreContextMenuStrip;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private GroupBox groupBox2;
        private Panel schemeDetailsPanel;
        private Label schemeNameLabel;
        private Label schemeDescriptionLabel;
        private Button buttonClone;
        private InformationLightUserControl informationLightUserControl1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorManagementForm));
            this.colorSchemesImageList = new System.Windows.Forms.ImageList(this.components);
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.informationLightUserControl1 = new NorvoFen.RuntimeGui.MiscControls.InformationLightUserControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.schemeDetailsPanel = new System.Windows.Forms.Panel();
            this.schemeNameLabel = new System.Windows.Forms.Label();
            this.schemeDescriptionLabel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonNewColorScheme = new System.Windows.Forms.Button();
            this.colorSchemesListView = new Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonClone = new System.Windows.Forms.Button();
            this.buttonDeleteColorScheme = new System.Windows.Forms.Button();
            this.buttonEditColorScheme = new System.Windows.Forms.Button();
            this.tabControl = new NorvoFen.RuntimeGui.ExtendedControls.ExtendedTabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonMore = new System.Windows.Forms.Button();
            this.moreContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabImageList = new System.Windows.Forms.ImageList(this.components);
            this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tabPage4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.schemeDetailsPanel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.moreContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // colorSchemesImageList
            // 
            this.colorSchemesImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("colorSchemesImageList.ImageStream")));
            this.colorSchemesImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.colorSchemesImageList.Images.SetKeyName(0, "scheme");
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.informationLightUserControl1);
            this.tabPage4.Controls.Add(this.groupBox2);
            this.tabPage4.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // informationLightUserControl1
            // 
            resources.ApplyResources(this.informationLightUserControl1, "informationLightUserControl1");
            this.informationLightUserControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.informationLightUserControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.informationLightUserControl1.MinimumSize = new System.Drawing.Size(167, 24);
            this.informationLightUserControl1.Name = "informationLightUserControl1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.schemeDetailsPanel);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // schemeDetailsPanel
            // 
            resources.ApplyResources(this.schemeDetailsPanel, "schemeDetailsPanel");
            this.schemeDetailsPanel.Controls.Add(this.schemeNameLabel);
            this.schemeDetailsPanel.Controls.Add(this.schemeDescriptionLabel);
            this.schemeDetailsPanel.Name = "schemeDetailsPanel";
            // 
            // schemeNameLabel
            // 
            resources.ApplyResources(this.schemeNameLabel, "schemeNameLabel");
            this.schemeNameLabel.Name = "schemeNameLabel";
            // 
            // schemeDescriptionLabel
            // 
            resources.ApplyResources(this.schemeDescriptionLabel, "schemeDescriptionLabel");
            this.schemeDescriptionLabel.Name = "schemeDescriptionLabel";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.buttonNewColorScheme);
            this.groupBox3.Controls.Add(this.colorSchemesListView);
            this.groupBox3.Controls.Add(this.pictureBox1);
            this.groupBox3.Controls.Add(this.buttonClone);
            this.groupBox3.Controls.Add(this.buttonDeleteColorScheme);
            this.groupBox3.Controls.Add(this.buttonEditColorScheme);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // buttonNewColorScheme
            // 
            resources.ApplyResources(this.buttonNewColorScheme, "buttonNewColorScheme");
            this.buttonNewColorScheme.Name = "buttonNewColorScheme";
            this.buttonNewColorScheme.UseVisualStyleBackColor = true;
            this.buttonNewColorScheme.Click += new System.EventHandler(this.buttonNewColorScheme_Click);
            // 
            // colorSchemesListView
            // 
            resources.ApplyResources(this.colorSchemesListView, "colorSchemesListView");
            this.colorSchemesListView.AutoCheckSelected = true;
            this.colorSchemesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader1});
            this.colorSchemesListView.ColumnTypes = null;
            this.colorSchemesListView.FullRowSelect = true;
            this.colorSchemesListView.HideSelection = false;
            this.colorSchemesListView.Name = "colorSchemesListView";
            this.colorSchemesListView.OwnerDraw = true;
            this.colorSchemesListView.ShowItemToolTips = true;
            this.colorSchemesListView.SmallImageList = this.colorSchemesImageList;
            this.colorSchemesListView.UseCompatibleStateImageBehavior = false;
            this.colorSchemesListView.UseTriStateCheckBoxes = false;
            this.colorSchemesListView.View = System.Windows.Forms.View.Details;
            this.colorSchemesListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.colorSchemesListView_DrawSubItem);
            this.colorSchemesListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.colorSchemesListView_DrawItem);
            this.colorSchemesListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.colorSchemesListView_DrawColumnHeader);
            this.colorSchemesListView.SelectedIndexChanged += new System.EventHandler(this.colorSchemesListView_SelectedIndexChanged);
            this.colorSchemesListView.DoubleClick += new System.EventHandler(this.colorSchemesListView_DoubleClick);
            this.colorSchemesListView.SizeChanged += new System.EventHandler(this.colorSchemesListView_SizeChanged);
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // buttonClone
            // 
            resources.ApplyResources(this.buttonClone, "buttonClone");
            this.buttonClone.Name = "buttonClone";
            this.buttonClone.UseVisualStyleBackColor = true;
            this.buttonClone.Click += new System.EventHandler(this.buttonClone_Click);
            // 
            // buttonDeleteColorScheme
            // 
            resources.ApplyResources(this.buttonDeleteColorScheme, "buttonDeleteColorScheme");
            this.buttonDeleteColorScheme.Name = "buttonDeleteColorScheme";
            this.buttonDeleteColorScheme.UseVisualStyleBackColor = true;
            this.buttonDeleteColorScheme.Click += new System.EventHandler(this.buttonDeleteColorScheme_Click);
            // 
            // buttonEditColorScheme
            // 
            resources.ApplyResources(this.buttonEditColorScheme, "buttonEditColorScheme");
            this.buttonEditColorScheme.Name = "buttonEditColorScheme";
            this.buttonEditColorScheme.UseVisualStyleBackColor = true;
            this.buttonEditColorScheme.Click += new System.EventHandler(this.buttonEditColorScheme_Click);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.ImageList = this.tabImageList;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.buttonMore);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonMore
            // 
            this.buttonMore.ContextMenuStrip = this.moreContextMenuStrip;
            resources.ApplyResources(this.buttonMore, "buttonMore");
            this.buttonMore.Name = "buttonMore";
            this.buttonMore.UseVisualStyleBackColor = true;
            this.buttonMore.Click += new System.EventHandler(this.buttonMore_Click);
            // 
            // moreContextMenuStrip
            // 
            this.moreContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.moreContextMenuStrip.Name = "moreContextMenuStrip";
            resources.ApplyResources(this.moreContextMenuStrip, "moreContextMenuStrip");
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // tabImageList
            // 
            this.tabImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tabImageList.ImageStream")));
            this.tabImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.tabImageList.Images.SetKeyName(0, "paint_brush.png");
            this.tabImageList.Images.SetKeyName(1, "palette.png");
            // 
            // supportOptionsControl
            // 
            resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
            this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.Name = "supportOptionsControl";
            this.supportOptionsControl.TabStop = false;
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // ColorManagementForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonOK;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.supportOptionsControl);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorManagementForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ColorManagementForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ColorManagementForm_FormClosing);
            this.tabPage4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.schemeDetailsPanel.ResumeLayout(false);
            this.schemeDetailsPanel.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.moreContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Edit and clone need exactly one selected item, and delete needs at least one. A single
        /// protected selection then disables edit and delete but leaves clone enabled, so a
        /// protected scheme can still be copied. With several items selected, delete stays enabled;
        /// the delete handler skips protected schemes itself.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                schemeDetailsPanel.Visible = colorSchemesListView.SelectedItems.Count == 1;

                this.buttonEditColorScheme.Enabled = this.buttonClone.Enabled = this.colorSchemesListView.SelectedItems.Count == 1;
                this.buttonDeleteColorScheme.Enabled = this.colorSchemesListView.SelectedItems.Count > 0;

                if (colorSchemesListView.SelectedItems.Count == 1)
                {
                    ColorScheme colorScheme = (ColorScheme)colorSchemesListView.SelectedItems[0].Tag;

                    this.buttonDeleteColorScheme.Enabled = this.buttonEditColorScheme.Enabled = colorScheme.IsProtected == false;
                }
            }
        }

        /// <summary>
        /// Set while the list is rebuilt, so the Clear and Add calls do not run the details refill
        /// and UI update in colorSchemesListView_SelectedIndexChanged for every change.
        /// </summary>
        private bool _ignoreSelectionChanges = false;
        /// <summary>
        /// Rebuilds the list from scratch: standalone schemes are added first, then layout schemes,
        /// each through AddColorSchemeToList, so both kinds get the same grouping and tag.
        /// </summary>
        public override void FillItemToControls()
        {
            base.FillItemToControls();

            ColorScheme[] colorSchemes = Host.Current.ColorSchemeManager.GetAllColorSchemes();
            ColorScheme[] layoutColorSchemes = Host.Current.LayoutManager.GetAllLayoutsColorSchemes();

            _ignoreSelectionChanges = true;
            using (TemporaryRedrawPauser redrawPauser = new TemporaryRedrawPauser(colorSchemesListView))
            {
                try
                {
                    // Clear removes only the items; groups created earlier stay in place and are
                    // found again by header in FindListViewGroupByName.
                    colorSchemesListView.Items.Clear();

                    // Either source may return null; that source is skipped, so the list can end
                    // up empty.
                    if (colorSchemes != null)
                    {
                        foreach (ColorScheme scheme in colorSchemes)
                        {
                            AddColorSchemeToList(scheme);
                        }
                    }
                    if (layoutColorSchemes != null)
                    {
                        foreach (ColorScheme scheme in layoutColorSchemes)
                        {
                            AddColorSchemeToList(scheme);
                        }
                    }
                }
                finally
                {
                    // Reset in finally so that an exception while filling does not leave selection
                    // handling switched off for the rest of the dialog's life.
                    _ignoreSelectionChanges = false;
                }
            }
        }

        /// <summary>
        /// Shows name and description only when exactly one item is selected; with no selection or
        /// several, the panel is hidden.
        /// </summary>
        private void FillColorSchemeDetails()
        {
            if (colorSchemesListView.SelectedItems.Count == 1)
            {
                ColorScheme scheme = (ColorScheme)colorSchemesListView.SelectedItems[0].Tag;

                schemeDetailsPanel.Visible = true;

                schemeNameLabel.Text = scheme.Name;
                schemeDescriptionLabel.Text = scheme.Description;
            }
            else
            {
                schemeDetailsPanel.Visible = false;
            }
        }

        /// <summary>
        /// Returns the new item so that callers can select it after adding.
        /// </summary>
        public ListViewItem AddColorSchemeToList(ColorScheme colorScheme)
        {
            ListViewItem item = new ListViewItem();
            UpdateColorSchemeInList(this.colorSchemesListView, item, colorScheme);
            this.colorSchemesListView.Items.Add(item);
            return item;
        }
        /// <summary>
        /// Static and shared by add and edit: it rewrites an existing item in place, so after an
        /// edit the same ListViewItem shows the updated scheme.
        /// </summary>
        private static void UpdateColorSchemeInList(ListView listView, ListViewItem item, ColorScheme colorScheme)
        {
            // A new ListViewItem has one subitem for its own text, so this loop adds one empty
            // subitem and gives two columns; on an existing item it adds nothing.
            while (item.SubItems.Count < 2)
            {
                item.SubItems.Add(string.Empty);
            }

            item.SubItems[0].Text = colorScheme.Name;
            // The colour count is zero-padded to three digits, e.g. 7 becomes "007" and 12 becomes
            // "012", so text order matches numeric order for counts below 1000. The text is not
            // visible because column 1 is painted with swatches.
            item.SubItems[1].Text = colorScheme.Colors.Count.ToString("000");

            // The Tag holds the scheme itself; every handler reads the scheme back from the tag,
            // and the edit handler finds an item by comparing tags by reference.
            item.Tag = colorScheme;
            item.Group = FindListViewGroupByName(listView, colorScheme.CategoryName);
            item.ImageKey = "scheme";
        }
        /// <summary>
        /// Linear search by exact, case-sensitive header match. When no group matches, a new group
        /// with that header is added to the list view, so each category gets a group the first time
        /// it is used.
        /// </summary>
        internal static ListViewGroup FindListViewGroupByName(ListView listView, string name)
        {
            foreach (ListViewGroup listViewGroup in listView.Groups)
            {
                if (string.Compare(listViewGroup.Header, name, false) == 0)
                {
                    return listViewGroup;
                }
            }

            ListViewGroup result = new ListViewGroup();
            result.Header = name;
            listView.Groups.Add(result);

            return result;
        }

        /// <summary>
        /// Asks for a new name and description, then clones the scheme into the own-schemes
        /// category, adds it to the list and selects it. Returns the new scheme on OK and null when
        /// the dialog is cancelled.
        /// </summary>
        private ColorScheme CreateCopyOfColorScheme(ColorScheme colorScheme)
        {
            using (CopyColorSchemeNewNameForm frm = new CopyColorSchemeNewNameForm())
            {
                frm.Initialize(colorScheme);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    ColorScheme newScheme = colorScheme.Clone(frm.NewName, Resources.SR_ColorManagementForm_CreateCopyOfColorScheme_OwnColorSchemes, frm.NewDescription);

                    // Clears the selection and focuses the list first, so that the new item ends
                    // up as the only selected one.
                    colorSchemesListView.SelectedItems.Clear();
                    colorSchemesListView.Focus();
                    colorSchemesListView.Select();

                    ListViewItem newSchemeItem = AddColorSchemeToList(newScheme);
                    ExtendedListViewControl.SafeSelectSingleItem(newSchemeItem);
                    
                    this.PerformUpdateUI();
                    return newScheme;
                }
            }
            return null;
        }

        #region Form_Handling

        /// <summary>
        /// Order matters: the window size is restored, with 80 suggested as the zoom percentage,
        /// and then centred; the list view's saved state is restored before filling. Columns are
        /// resized after filling, and the details and buttons are updated last, once the selection
        /// state is known.
        /// </summary>
        private void ColorManagementForm_Load(object sender, EventArgs e)
        {
            RestoreInformation ri = new RestoreInformation();
            ri.RespectWindowRatio = false;
            ri.SuggestZoomPercent = 80;
            FormHelper.RestoreState(this, ri);
            this.CenterToParent();
            FormHelper.RestoreState(colorSchemesListView);
            InitiallyFillLists();
            FillItemToControls();
            // Runs the resize handler directly, which ignores its arguments, so the columns fit
            // the restored size even when no resize event follows.
            colorSchemesListView_SizeChanged(null, null);

            FillColorSchemeDetails();

            PerformUpdateUI();
        }
        /// <summary>
        /// Saves window, tab control and list view layout, then calls FillControlsToItem.
        /// </summary>
        private void ColorManagementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormHelper.SaveState(this);
            FormHelper.SaveState(tabControl);
            FormHelper.SaveState(colorSchemesListView);

            FillControlsToItem();
        }
        #endregion

        /// <summary>
        /// Opens the colour selection options modally; its result is not used here.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ColorSelectOptionsForm frm = new ColorSelectOptionsForm())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// The cast picks the constructor overload that takes a DirectoryInfo. The new scheme goes
        /// into the own-schemes category and is stored only when the edit dialog returns OK; on
        /// cancel nothing is stored or added.
        /// </summary>
        private void buttonNewColorScheme_Click(object sender, EventArgs e)
        {
            ColorScheme newColorScheme = new ColorScheme((DirectoryInfo)null);
            newColorScheme.CategoryName = Resources.SR_ColorManagementForm_CreateCopyOfColorScheme_OwnColorSchemes;
            using (ColorSchemeEditForm frm = new ColorSchemeEditForm())
            {
                frm.ColorScheme = newColorScheme;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    newColorScheme.Store();

                    ListViewItem newSchemeItem = AddColorSchemeToList(newColorScheme);
                    this.PerformUpdateUI();

                    // Sorted before selecting, so the selected item is the new one in its sorted
                    // position.
                    this.colorSchemesListView.Sort();

                    ExtendedListViewControl.SafeSelectSingleItem(newSchemeItem);
                }
            }
        }

        /// <summary>
        /// Reads SelectedItems[0], so it needs at least one selected item; the button state and the
        /// double-click check ensure that. For a protected scheme the user is asked to make a copy.
        /// Answering No, or cancelling the name dialog, ends the command without any change;
        /// otherwise the copy and its list item replace the original for the edit.
        /// </summary>
        private void buttonEditColorScheme_Click(object sender, EventArgs e)
        {
            ListViewItem item = this.colorSchemesListView.SelectedItems[0];
            ColorScheme colorSchemeLoaded = (ColorScheme)item.Tag;

            if (colorSchemeLoaded.IsProtected == true)
            {
                string message = Resources.SR_ColorManagementForm_buttonEditColorSchemeClick_DoYouWantToCreateACopyNow;
                if (((IMessageBoxProvider)Host.Current).MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    ColorScheme newCopy = CreateCopyOfColorScheme(colorSchemeLoaded);
                    if (newCopy == null)
                    {
                        return;
                    }
                    colorSchemeLoaded = newCopy;

                    // The copy's item is found by comparing each tag by reference with the new
                    // copy, so the item the edit refreshes is the copy's and not the protected
                    // one's.
                    foreach (ListViewItem listItem in this.colorSchemesListView.Items)
                    {
                        if (listItem.Tag == newCopy)
                        {
                            item = listItem;
                            break;
                        }
                    }
                }
                else
                {
                    return;
                }
            }

            // The edit dialog works on this clone; only on OK are the changes copied back and
            // stored, so cancelling leaves the scheme as it was.
            ColorScheme cloned = (ColorScheme)colorSchemeLoaded.Clone();
            using (ColorSchemeEditForm frm = new ColorSchemeEditForm())
            {
                frm.ColorScheme = cloned;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    colorSchemeLoaded.CopyFrom(cloned);
                    colorSchemeLoaded.Store();

                    UpdateColorSchemeInList(this.colorSchemesListView, item, colorSchemeLoaded);
                    // Invalidates the item's area so the swatch column is repainted with the
                    // edited colours.
                    this.colorSchemesListView.Invalidate(item.Bounds);

                    FillColorSchemeDetails();

                    this.PerformUpdateUI();

                    this.colorSchemesListView.Sort();
                }
            }
        }

        /// <summary>
        /// With one item selected, the confirmation names the scheme; with several, a general
        /// confirmation is used. Protected schemes are skipped silently in both branches. The list
        /// item is removed before Delete is called on the scheme.
        /// </summary>
        private void buttonDeleteColorScheme_Click(object sender, EventArgs e)
        {
            if (this.colorSchemesListView.SelectedItems.Count == 1)
            {
                ColorScheme colorScheme = (ColorScheme)this.colorSchemesListView.SelectedItems[0].Tag;

                string message = string.Format(Resources.SR_ColorManagementForm_buttonDeleteColorSchemeClick_Confirm, colorScheme.Name);
                if (((IMessageBoxProvider)Host.Current).MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (colorScheme.IsProtected == false)
                    {
                        this.colorSchemesListView.SelectedItems[0].Remove();
                        colorScheme.Delete();
                    }
                }
            }
            else
            {
                string message = Resources.SR_ColorManagementForm_buttonDeleteColorSchemeClick_Confirm2;
                if (((IMessageBoxProvider)Host.Current).MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    foreach (ListViewItem item in this.colorSchemesListView.SelectedItems)
                    {
                        ColorScheme colorScheme = (ColorScheme)item.Tag;
                        if (colorScheme.IsProtected == false)
                        {
                            item.Remove();
                            colorScheme.Delete();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ignored while FillItemToControls rebuilds the list; otherwise refreshes the details
        /// panel and the button states.
        /// </summary>
        private void colorSchemesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreSelectionChanges == false)
            {
                FillColorSchemeDetails();

                this.PerformUpdateUI();
            }
        }

        /// <summary>
        /// Called on every resize of the list and once from Load after filling.
        /// </summary>
        private void colorSchemesListView_SizeChanged(object sender, EventArgs e)
        {
            FormHelper.ResizeListViewColumns(this.colorSchemesListView, new double[] { 0, 0.99 });
        }

        /// <summary>
        /// Updates the UI first so the edit button reflects the current selection; double-clicking
        /// a protected scheme, or with several items selected, does nothing.
        /// </summary>
        private void colorSchemesListView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI();
            if (buttonEditColorScheme.Enabled)
            {
                buttonEditColorScheme.PerformClick();
            }
        }

        /// <summary>
        /// Shows the button's context menu just below it, aligned with its left edge.
        /// </summary>
        private void buttonMore_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            button.ContextMenuStrip.Show(button, new Point(0, button.Height));
        }

        private void colorSchemesListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }
        /// <summary>
        /// With DrawDefault false, the details view draws each cell through the DrawSubItem event,
        /// where column 0 is drawn by default and column 1 is painted.
        /// </summary>
        private void colorSchemesListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = false;
        }
        /// <summary>
        /// Paints column 1 as squares with side bounds height minus 2, inset by 1 pixel and spaced
        /// 2 pixels apart. Example: bounds left 100, width 50 (right 150), height 18 gives squares
        /// of 16; they start at 101 and 119, the one at 137 is cut to width 13, and the next at 155
        /// stops the loop.
        /// </summary>
        private void colorSchemesListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.DrawDefault = false;

                ColorScheme colorScheme = (ColorScheme)e.Item.Tag;
                ColorSchemeColorCollection colors = colorScheme.Colors;

                Brush backgroundBrush;
                // The background follows the selection state, so a selected row stays highlighted
                // across the painted cell.
                if (e.Item.Selected == true)
                {
                    backgroundBrush = SystemBrushes.Highlight;
                }
                else
                {
                    backgroundBrush = SystemBrushes.Window;
                }
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);

                int cellHeight = e.Bounds.Height - 2;
                int left = e.Bounds.Left + 1;
                int top = e.Bounds.Top + 1;

                foreach (ColorSchemeColor color in colors)
                {
                    Rectangle colorRectangle = new Rectangle(left, top, cellHeight, cellHeight);

                    // Stops once a square would start at or past the cell's right edge; schemes
                    // with more colours than fit show only the first ones.
                    if (colorRectangle.Left >= e.Bounds.Right)
                    {
                        break;
                    }
                    if (colorRectangle.Right >= e.Bounds.Right)
                    {
                        colorRectangle.Width = e.Bounds.Right - colorRectangle.Left;
                    }

                    using (Brush brush = new SolidBrush(color.Color))
                    {
                        e.Graphics.FillRectangle(brush, colorRectangle);
                    }
                    left = left + cellHeight + 2;
                }
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Copies the selected scheme, then sorts the list; the sort runs even when the copy dialog
        /// is cancelled.
        /// </summary>
        private void buttonClone_Click(object sender, EventArgs e)
        {
            ColorScheme colorScheme = (ColorScheme)this.colorSchemesListView.SelectedItems[0].Tag;
            CreateCopyOfColorScheme(colorScheme);
            this.colorSchemesListView.Sort();
        }

        /// <summary>
        /// Opens help for this dialog through ExecuteHelp.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ExecuteHelp();
        }
    }
}
