/*
 * A fixed-size dialog that shows a message and a link about custom layouts. Following the link
 * runs the host's CustomLayout online command and closes the dialog. The close button dismisses it
 * with a Cancel result.
 */
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using RuntimeGui = NorvoFen.RuntimeGui;

namespace NorvoFen.Main.UI.Project.NewWebsiteGeneration
{
    public class CustomLayoutInfoForm : SolsaRel.General.Base.DevExpressXtraFormBase
    {
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonClose;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyLargeHyperLinkEdit myLargeHyperLinkEdit1;
        private SolsaRel.Skinning.CustomLabelEdit.MyLargeLabelControl myLargeLabelControl2;
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, sizes and placement are applied from the form's resources through ApplyResources,
        /// so wording and layout changes belong there rather than here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomLayoutInfoForm));
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonClose = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.myLargeHyperLinkEdit1 = new SolsaRel.Skinning.CustomHyperLinkEdit.MyLargeHyperLinkEdit();
            this.myLargeLabelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLargeLabelControl();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLargeHyperLinkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonClose);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonClose.Appearance.Font")));
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.WantDrawFocusRectangle = true;
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.myLargeHyperLinkEdit1);
            this.panelControl1.Controls.Add(this.myLargeLabelControl2);
            this.panelControl1.Name = "panelControl1";
            // 
            // myLargeHyperLinkEdit1
            // 
            this.myLargeHyperLinkEdit1.AllowAutoWidth = false;
            resources.ApplyResources(this.myLargeHyperLinkEdit1, "myLargeHyperLinkEdit1");
            this.myLargeHyperLinkEdit1.CausesValidation = false;
            this.myLargeHyperLinkEdit1.Name = "myLargeHyperLinkEdit1";
            this.myLargeHyperLinkEdit1.Properties.AllowFocused = false;
            this.myLargeHyperLinkEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Appearance.BackColor")));
            this.myLargeHyperLinkEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Appearance.Font")));
            this.myLargeHyperLinkEdit1.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Appearance.ForeColor")));
            this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
            this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.myLargeHyperLinkEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.myLargeHyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.myLargeHyperLinkEdit1.Properties.ReadOnly = true;
            this.myLargeHyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.myLargeHyperLinkEdit1_OpenLink);
            // 
            // myLargeLabelControl2
            // 
            resources.ApplyResources(this.myLargeLabelControl2, "myLargeLabelControl2");
            this.myLargeLabelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLargeLabelControl2.Appearance.Font")));
            this.myLargeLabelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.myLargeLabelControl2.Name = "myLargeLabelControl2";
            // 
            // CustomLayoutInfoForm
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CustomLayoutInfoForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomLayoutInfoForm";
            this.ShowInTaskbar = false;
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLargeHyperLinkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        public CustomLayoutInfoForm()
        {
            InitializeComponent();
        }

        private void myLargeHyperLinkEdit1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Marking the event handled stops the editor from opening a link target of its own.
            e.Handled = true;
            NorvoFen.Main.Code.AppHost.MainHost.Current.ExecuteOnlineCommand("CustomLayout");
            // The dialog closes once the command has been issued.
            this.Close();
        }
    }
}
