/*
 * Copies the main window's page tree into the dialog's own tree and preselects the page given
 * through SelectedPage. Every selection change writes the tree's current page back into
 * SelectedPage and starts a UI update pass. That pass enables OK only while the selected node is a
 * page. Callers set SelectedPage and IncludeChildPages before showing the dialog and read them
 * after it closes with OK.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Main.MainWindow;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.Main.UI.PageItems.PageItemDataInputs;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomPanel;

namespace NorvoFen.Main.UI.Pages
{
    public class PageSelectForm : DevExpressXtraFormBase
    {
        private WebPage _selectedPage;
        private IContainer components;
        private PageSelectTreeControl pageTreeControl;
        private MyPanelControl panelControl1;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;
        private MyCheckEdit includeChildPagesCheckBox;
        private FormBottomPanel formBottomPanel1;

        public PageSelectForm()
        {
            _selectedPage = null;
            InitializeComponent();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skipped in the designer and while the host is exiting; the cast throws if the
            // current host is not a RuntimeBaseHost.
            if (!DesignMode && !((RuntimeBaseHost)MainHost.Current).IsExiting)
            {
                // When the controller declines this update, the OK button keeps its previous
                // enabled state.
                if (!UuiController.ShouldProcess(information))
                {
                    return;
                }

                base.DoUpdateUI(information);

                // A selected node alone is not enough: OK is enabled only when the selection mode
                // is Page.
                if (pageTreeControl.TreeView.SelectedNode != null && pageTreeControl.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.Page)
                {
                    buttonOK.Enabled = true;
                }
                else
                {
                    buttonOK.Enabled = false;
                }
            }
        }

        public bool IncludeChildPages
        {
            get
            {
                return includeChildPagesCheckBox.Checked;
            }
            set
            {
                includeChildPagesCheckBox.Checked = value;
            }
        }

        public WebPage SelectedPage
        {
            get
            {
                return _selectedPage;
            }
            set
            {
                _selectedPage = value;
            }
        }

        private void PageSelectForm_Load(object sender, System.EventArgs e)
        {
            if (!DesignMode)
            {
                CenterToParent();

                // The second argument is true only when the main tree's root mode is Normal.
                pageTreeControl.TreeView.FillFromOther(((MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView, ((MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView.RootMode == TreeRootMode.Normal);
                // With no SelectedPage set, page ID 0 is requested.
                pageTreeControl.TreeView.SelectPage(new PageSelectInformation()
                {
                    PageID = _selectedPage == null ? 0 : _selectedPage.ID,
                    Source = PageSelectSource.Dialog,
                });
                // Called directly so the OK state and _selectedPage follow the preselection at
                // load time.
                pageTreeControl_AfterSelect(null, null);
            }
        }

        private void pageTreeControl_AfterSelect(object sender, System.EventArgs eventArgs)
        {
            // DoUpdateUI reads the tree itself, so updating before _selectedPage is set does not
            // change the OK state.
            base.PerformUpdateUI();
            // This overwrites the caller's initial SelectedPage with the page the tree now
            // reports.
            _selectedPage = pageTreeControl.TreeView.SelectedPage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The dialog closes through the buttons' DialogResult values and has no click handlers.
        /// The bottom panel's size limits keep it exactly 46 pixels high.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageSelectForm));
            this.pageTreeControl = new PageSelectTreeControl();
            this.panelControl1 = new MyPanelControl();
            this.includeChildPagesCheckBox = new MyCheckEdit();
            this.buttonOK = new MySimpleButton();
            this.buttonCancel = new MySimpleButton();
            this.formBottomPanel1 = new FormBottomPanel();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.includeChildPagesCheckBox.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageTreeControl
            // 
            resources.ApplyResources(this.pageTreeControl, "pageTreeControl");
            this.pageTreeControl.Appearance.Font = ((Font)(resources.GetObject("pageTreeControl.Appearance.Font")));
            this.pageTreeControl.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("pageTreeControl.Appearance.GradientMode")));
            this.pageTreeControl.Appearance.Image = ((Image)(resources.GetObject("pageTreeControl.Appearance.Image")));
            this.pageTreeControl.Appearance.Options.UseFont = true;
            this.pageTreeControl.Name = "pageTreeControl";
            this.pageTreeControl.AfterSelect += new System.EventHandler(this.pageTreeControl_AfterSelect);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pageTreeControl);
            this.panelControl1.Name = "panelControl1";
            // 
            // includeChildPagesCheckBox
            // 
            resources.ApplyResources(this.includeChildPagesCheckBox, "includeChildPagesCheckBox");
            this.includeChildPagesCheckBox.Name = "includeChildPagesCheckBox";
            this.includeChildPagesCheckBox.Properties.AccessibleDescription = resources.GetString("includeChildPagesCheckBox.Properties.AccessibleDescription");
            this.includeChildPagesCheckBox.Properties.AccessibleName = resources.GetString("includeChildPagesCheckBox.Properties.AccessibleName");
            this.includeChildPagesCheckBox.Properties.Appearance.Font = ((Font)(resources.GetObject("includeChildPagesCheckBox.Properties.Appearance.Font")));
            this.includeChildPagesCheckBox.Properties.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("includeChildPagesCheckBox.Properties.Appearance.GradientMode")));
            this.includeChildPagesCheckBox.Properties.Appearance.Image = ((Image)(resources.GetObject("includeChildPagesCheckBox.Properties.Appearance.Image")));
            this.includeChildPagesCheckBox.Properties.Appearance.Options.UseFont = true;
            this.includeChildPagesCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("includeChildPagesCheckBox.Properties.AutoHeight")));
            this.includeChildPagesCheckBox.Properties.AutoWidth = true;
            this.includeChildPagesCheckBox.Properties.Caption = resources.GetString("includeChildPagesCheckBox.Properties.Caption");
            this.includeChildPagesCheckBox.Properties.DisplayValueChecked = resources.GetString("includeChildPagesCheckBox.Properties.DisplayValueChecked");
            this.includeChildPagesCheckBox.Properties.DisplayValueGrayed = resources.GetString("includeChildPagesCheckBox.Properties.DisplayValueGrayed");
            this.includeChildPagesCheckBox.Properties.DisplayValueUnchecked = resources.GetString("includeChildPagesCheckBox.Properties.DisplayValueUnchecked");
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((Image)(resources.GetObject("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.includeChildPagesCheckBox);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.MaximumSize = new Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // PageSelectForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((Font)(resources.GetObject("PageSelectForm.Appearance.Font")));
            this.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("PageSelectForm.Appearance.GradientMode")));
            this.Appearance.Image = ((Image)(resources.GetObject("PageSelectForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageSelectForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PageSelectForm_Load);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.includeChildPagesCheckBox.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.formBottomPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
