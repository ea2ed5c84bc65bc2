/*
 * Two modal confirmation dialogs, one for a minor and one for a major project upgrade, built the
 * same way and differing only in the resources each loads for its own type. A caller uses the
 * static DoShowDialog. It builds the form, puts the project name into the bold label, shows the
 * form over the owner and then disposes it, returning OK or Cancel from the bottom buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomLabelEdit;



namespace NorvoFen.Main.UI.Upgrading
{
    /// <summary />
    public class AboutToUpgradeMinorForm : DevExpressXtraFormBase
    {
        private IContainer components;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyPanelControl panelControl1;
        private MyLabelControl labelForName;
        private MyLabelBoldControl ProjectNameLabel;
        private MyLabelControl myLabelControl1;

        /// <summary />
        public AboutToUpgradeMinorForm()
        {
            InitializeComponent();
        }

        /// <summary />
        public void Initialize(string projectName)
        {
            // Long names are cut with an ellipsis by the label's trimming setting, so the tooltip
            // carries the full name.
            ProjectNameLabel.Text = projectName;
            ProjectNameLabel.ToolTip = projectName;
        }

        private void AboutToUpgradeMinorForm_Load(object sender, EventArgs e)
        {
            // ShowDialog has already set the owner by the time Load runs, so this centers the
            // dialog over it.
            this.CenterToParent();
        }

        /// <summary />
        public static DialogResult DoShowDialog(IWin32Window owner, string projectName)
        {
            // The using block disposes the form after ShowDialog returns, because a closed modal
            // form is only hidden, not disposed; the caller gets just the DialogResult.
            using (AboutToUpgradeMinorForm f = new AboutToUpgradeMinorForm())
            {
                f.Initialize(projectName);
                return f.ShowDialog(owner);
            }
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
        /// Layout is suspended before the controls are added and resumed at the end, so the
        /// resource positions are applied once. The equal minimum and maximum heights pin the
        /// bottom panel at 46. AcceptButton and CancelButton map Enter and Esc to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutToUpgradeMinorForm));
            this.formBottomPanel1 = new FormBottomPanel();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.panelControl1 = new MyPanelControl();
            this.myLabelControl1 = new MyLabelControl();
            this.ProjectNameLabel = new MyLabelBoldControl();
            this.labelForName = new MyLabelControl();
            this.formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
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
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.myLabelControl1);
            this.panelControl1.Controls.Add(this.ProjectNameLabel);
            this.panelControl1.Controls.Add(this.labelForName);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            this.myLabelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myLabelControl1.Appearance.ForeColor")));
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // ProjectNameLabel
            // 
            resources.ApplyResources(this.ProjectNameLabel, "ProjectNameLabel");
            this.ProjectNameLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ProjectNameLabel.Appearance.Font")));
            this.ProjectNameLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ProjectNameLabel.Name = "ProjectNameLabel";
            // 
            // labelForName
            // 
            this.labelForName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelForName.Appearance.Font")));
            resources.ApplyResources(this.labelForName, "labelForName");
            this.labelForName.Name = "labelForName";
            // 
            // AboutToUpgradeMinorForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AboutToUpgradeMinorForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutToUpgradeMinorForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.AboutToUpgradeMinorForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary />
    public class AboutToUpgradeMajorForm : DevExpressXtraFormBase
    {
        private IContainer components;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyPanelControl panelControl1;
        private MyLabelControl myLabelControl1;
        private MyLabelBoldControl ProjectNameLabel;
        private MyLabelControl labelForName;

        /// <summary />
        public AboutToUpgradeMajorForm()
        {
            InitializeComponent();
        }

        /// <summary />
        public void Initialize(string projectName)
        {
            // As in the minor dialog, the tooltip keeps the full name that the ellipsis trimming
            // may cut.
            ProjectNameLabel.Text = projectName;
            ProjectNameLabel.ToolTip = projectName;
        }

        private void AboutToUpgradeMajorForm_Load(object sender, EventArgs e)
        {
            this.CenterToParent();
        }

        /// <summary />
        public static DialogResult DoShowDialog(IWin32Window owner, string projectName)
        {
            using (AboutToUpgradeMajorForm f = new AboutToUpgradeMajorForm())
            {
                f.Initialize(projectName);
                return f.ShowDialog(owner);
            }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutToUpgradeMajorForm));
            this.formBottomPanel1 = new FormBottomPanel();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.panelControl1 = new MyPanelControl();
            this.myLabelControl1 = new MyLabelControl();
            this.ProjectNameLabel = new MyLabelBoldControl();
            this.labelForName = new MyLabelControl();
            this.formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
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
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.myLabelControl1);
            this.panelControl1.Controls.Add(this.ProjectNameLabel);
            this.panelControl1.Controls.Add(this.labelForName);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            this.myLabelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myLabelControl1.Appearance.ForeColor")));
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // ProjectNameLabel
            // 
            resources.ApplyResources(this.ProjectNameLabel, "ProjectNameLabel");
            this.ProjectNameLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ProjectNameLabel.Appearance.Font")));
            this.ProjectNameLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ProjectNameLabel.Name = "ProjectNameLabel";
            // 
            // labelForName
            // 
            this.labelForName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelForName.Appearance.Font")));
            resources.ApplyResources(this.labelForName, "labelForName");
            this.labelForName.Name = "labelForName";
            // 
            // AboutToUpgradeMajorForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AboutToUpgradeMajorForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutToUpgradeMajorForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.AboutToUpgradeMajorForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
