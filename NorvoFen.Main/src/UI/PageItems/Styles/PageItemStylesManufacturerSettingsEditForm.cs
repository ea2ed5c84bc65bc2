/*
 * Lets the user maintain the root style categories held in the widgets web project's general
 * settings. On load the settings are reloaded from their store, their category collection is kept
 * in a private field, and it is shown sorted in the list box. New, Edit and Delete change that
 * collection through a category edit dialog and then refill the list. OK builds a fresh collection
 * from the list box, assigns it to the settings and stores them. Closing with Cancel reloads the
 * settings so that unsaved changes are dropped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using NorvoFen.Main.Code.AppHost;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox;
using SolsaRel.Skinning.CustomPanel;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;

namespace NorvoFen.Main.UI.PageItems.Styles
{
    public class PageItemStylesManufacturerSettingsEditForm : DevExpressXtraFormBase
    {
        #region Designer Member
        private IContainer components;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton CmdCancel;
        private MySimpleButton CmdOK;
        private MyPanelControl panel1;
        private MySimpleButton buttonDelete;
        private MySimpleButton buttonEdit;
        private MySimpleButton buttonNew;
        private MyListBoxControl categoriesListBox;
        private MyLabelControl labelControl9;
        #endregion

        #region Private Member
        /// <summary>
        /// Working set of categories behind the list box. It is never null once InitiallyFillLists
        /// has run, because a missing settings value is replaced by an empty collection.
        /// </summary>
        private WebStyleRootCategoryCollection _categories = null;
        #endregion

        #region Initialization / Finalization
        public PageItemStylesManufacturerSettingsEditForm()
        {
            InitializeComponent();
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageItemStylesManufacturerSettingsEditForm));
            this.formBottomPanel1 = new FormBottomPanel();
            this.CmdCancel = new MySimpleButton();
            this.CmdOK = new MySimpleButton();
            this.panel1 = new MyPanelControl();
            this.labelControl9 = new MyLabelControl();
            this.categoriesListBox = new MyListBoxControl();
            this.buttonDelete = new MySimpleButton();
            this.buttonEdit = new MySimpleButton();
            this.buttonNew = new MySimpleButton();
            this.formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.categoriesListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.MaximumSize = new Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // CmdCancel
            // 
            resources.ApplyResources(this.CmdCancel, "CmdCancel");
            this.CmdCancel.Appearance.Font = ((Font)(resources.GetObject("CmdCancel.Appearance.Font")));
            this.CmdCancel.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("CmdCancel.Appearance.GradientMode")));
            this.CmdCancel.Appearance.Image = ((Image)(resources.GetObject("CmdCancel.Appearance.Image")));
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.DialogResult = DialogResult.Cancel;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.WantDrawFocusRectangle = true;
            // 
            // CmdOK
            // 
            resources.ApplyResources(this.CmdOK, "CmdOK");
            this.CmdOK.Appearance.Font = ((Font)(resources.GetObject("CmdOK.Appearance.Font")));
            this.CmdOK.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("CmdOK.Appearance.GradientMode")));
            this.CmdOK.Appearance.Image = ((Image)(resources.GetObject("CmdOK.Appearance.Image")));
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.DialogResult = DialogResult.OK;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new EventHandler(this.CmdOK_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Appearance.BackColor = ((Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("panel1.Appearance.GradientMode")));
            this.panel1.Appearance.Image = ((Image)(resources.GetObject("panel1.Appearance.Image")));
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.labelControl9);
            this.panel1.Controls.Add(this.categoriesListBox);
            this.panel1.Controls.Add(this.buttonDelete);
            this.panel1.Controls.Add(this.buttonEdit);
            this.panel1.Controls.Add(this.buttonNew);
            this.panel1.Name = "panel1";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Appearance.DisabledImage = ((Image)(resources.GetObject("labelControl9.Appearance.DisabledImage")));
            this.labelControl9.Appearance.Font = ((Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("labelControl9.Appearance.GradientMode")));
            this.labelControl9.Appearance.HoverImage = ((Image)(resources.GetObject("labelControl9.Appearance.HoverImage")));
            this.labelControl9.Appearance.Image = ((Image)(resources.GetObject("labelControl9.Appearance.Image")));
            this.labelControl9.Appearance.PressedImage = ((Image)(resources.GetObject("labelControl9.Appearance.PressedImage")));
            this.labelControl9.Name = "labelControl9";
            // 
            // categoriesListBox
            // 
            resources.ApplyResources(this.categoriesListBox, "categoriesListBox");
            this.categoriesListBox.Appearance.Font = ((Font)(resources.GetObject("categoriesListBox.Appearance.Font")));
            this.categoriesListBox.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("categoriesListBox.Appearance.GradientMode")));
            this.categoriesListBox.Appearance.Image = ((Image)(resources.GetObject("categoriesListBox.Appearance.Image")));
            this.categoriesListBox.Appearance.Options.UseFont = true;
            this.categoriesListBox.Name = "categoriesListBox";
            this.categoriesListBox.SelectedIndexChanged += new EventHandler(this.categoriesListBox_SelectedIndexChanged);
            this.categoriesListBox.DoubleClick += new EventHandler(this.categoriesListBox_DoubleClick);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Appearance.Font = ((Font)(resources.GetObject("buttonDelete.Appearance.Font")));
            this.buttonDelete.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("buttonDelete.Appearance.GradientMode")));
            this.buttonDelete.Appearance.Image = ((Image)(resources.GetObject("buttonDelete.Appearance.Image")));
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.WantDrawFocusRectangle = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Appearance.Font = ((Font)(resources.GetObject("buttonEdit.Appearance.Font")));
            this.buttonEdit.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("buttonEdit.Appearance.GradientMode")));
            this.buttonEdit.Appearance.Image = ((Image)(resources.GetObject("buttonEdit.Appearance.Image")));
            this.buttonEdit.Appearance.Options.UseFont = true;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.WantDrawFocusRectangle = true;
            this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.Appearance.Font = ((Font)(resources.GetObject("buttonNew.Appearance.Font")));
            this.buttonNew.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("buttonNew.Appearance.GradientMode")));
            this.buttonNew.Appearance.Image = ((Image)(resources.GetObject("buttonNew.Appearance.Image")));
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.WantDrawFocusRectangle = true;
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            // 
            // PageItemStylesManufacturerSettingsEditForm
            // 
            this.AcceptButton = this.CmdOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((Font)(resources.GetObject("PageItemStylesManufacturerSettingsEditForm.Appearance.Font")));
            this.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("PageItemStylesManufacturerSettingsEditForm.Appearance.GradientMode")));
            this.Appearance.Image = ((Image)(resources.GetObject("PageItemStylesManufacturerSettingsEditForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageItemStylesManufacturerSettingsEditForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.PageItemStylesManufacturerSettingsEditForm_FormClosing);
            this.Load += new EventHandler(this.PageItemStylesManufacturerSettingsEditForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.categoriesListBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Implementation of DevExpressXtraFormBase
        /// <summary>
        /// The checks skip the update in the designer, while the application is exiting, or when
        /// the update controller rejects the information. Edit and Delete then stay enabled only
        /// while a category is selected.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!this.DesignMode)
            if (!MainHost.Current.IsExiting)
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                buttonDelete.Enabled = (categoriesListBox.SelectedItem != null);
                buttonEdit.Enabled = (categoriesListBox.SelectedItem != null);
            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Reading from the store first makes the dialog start from saved values, not from
            // earlier unsaved in-memory changes.
            MainHost.Current.WebProject.WidgetsWebProject.SettingsGeneral.Load();
            _categories
                = MainHost.Current.WebProject.WidgetsWebProject.SettingsGeneral.RootStyleCategories;
            if (_categories == null) _categories = new WebStyleRootCategoryCollection();

            fillCategories();
        }

        private void fillCategories()
        {
            categoriesListBox.Items.Clear();
            // The sort changes _categories itself, so a new or renamed category takes its sorted
            // place both here and in what OK later saves.
            _categories.Sort();
            foreach (WebStyleRootCategory category in _categories)
            {
                categoriesListBox.Items.Add(category);
            }
        }

        /// <summary>
        /// The lists must be filled before the update pass, because that pass reads the list
        /// selection to enable Edit and Delete.
        /// </summary>
        private void PageItemStylesManufacturerSettingsEditForm_Load(object sender, EventArgs e)
        {
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            PerformUpdateUI();
        }
        #endregion

        /// <summary>
        /// The list box items match _categories after every refill, so this saves the sorted
        /// working set. The button's OK dialog result then closes the form.
        /// </summary>
        private void CmdOK_Click(object sender, System.EventArgs e)
        {
            WebStyleRootCategoryCollection list
                = new WebStyleRootCategoryCollection();
            foreach (WebStyleRootCategory category in categoriesListBox.Items)
            {
                list.Add(category);
            }
            MainHost.Current.WebProject.WidgetsWebProject.SettingsGeneral.RootStyleCategories
                = list;
            MainHost.Current.WebProject.WidgetsWebProject.SettingsGeneral.Store();
        }

        private void PageItemStylesManufacturerSettingsEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Cancel button reaches this branch through its dialog result. Reloading discards
            // changes made through the edit dialogs to the loaded category objects.
            if (this.DialogResult == DialogResult.Cancel)
            {
                MainHost.Current.WebProject.WidgetsWebProject.SettingsGeneral.Load();
            }
        }

        private void categoriesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void categoriesListBox_DoubleClick(object sender, System.EventArgs e)
        {
            // The enablement is refreshed first so that a double-click with nothing selected does
            // not open the editor.
            PerformUpdateUI();
            if (this.buttonEdit.Enabled)
                this.buttonEdit.PerformClick();
        }

        private void buttonNew_Click(object sender, System.EventArgs e)
        {
            WebStyleRootCategory webStyleRootCategory = new WebStyleRootCategory();
            using (var dlg = new PageItemStyleRootCategoryEditForm())
            {
                dlg.Initialize(webStyleRootCategory);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The new category joins the collection only when its dialog returns OK;
                    // otherwise the object is dropped.
                    _categories.Add(webStyleRootCategory);
                    fillCategories();
                    PerformUpdateUI();
                }
            }
        }

        private void buttonEdit_Click(object sender, System.EventArgs e)
        {
            WebStyleRootCategory webStyleRootCategory
                = (WebStyleRootCategory)categoriesListBox.SelectedItem;
            using (var dlg = new PageItemStyleRootCategoryEditForm())
            {
                dlg.Initialize(webStyleRootCategory);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The edited object is already in _categories, so a refill is enough to show
                    // its new text and position.
                    fillCategories();
                    PerformUpdateUI();
                }
            }
        }

        private void buttonDelete_Click(object sender, System.EventArgs e)
        {
            // This runs only while a category is selected, and it removes the same object instance
            // that the list box shows.
            _categories.Remove((WebStyleRootCategory)categoriesListBox.SelectedItem);
            fillCategories();
            PerformUpdateUI();
        }
    }
}
