namespace NorvoFen.Main.UI.Pages
{
    partial class PageWorkflowSettingsControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageWorkflowSettingsControl));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearWorkflowInstanceOnAllChildPagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deactivateWorkflowOnAllChildPagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateWorkflowOnAllChildPagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workflowImageList = new System.Windows.Forms.ImageList(this.components);
            this.workflowInheritanceState = new System.Windows.Forms.PictureBox();
            this.workflowInstanceSelectControl = new NorvoFen.Main.UI.Workflow.Configuration.WorkflowInstanceSelectUserControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.disableWorkflowCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.label32 = new DevExpress.XtraEditors.LabelControl();
            this.buttonResetChildInstances = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workflowInheritanceState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.disableWorkflowCheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearWorkflowInstanceOnAllChildPagesToolStripMenuItem,
            this.toolStripSeparator1,
            this.deactivateWorkflowOnAllChildPagesToolStripMenuItem,
            this.activateWorkflowOnAllChildPagesToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.toolTip1.SetToolTip(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.ToolTip"));
            // 
            // clearWorkflowInstanceOnAllChildPagesToolStripMenuItem
            // 
            this.clearWorkflowInstanceOnAllChildPagesToolStripMenuItem.AccessibleDescription = null;
            this.clearWorkflowInstanceOnAllChildPagesToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.clearWorkflowInstanceOnAllChildPagesToolStripMenuItem, "clearWorkflowInstanceOnAllChildPagesToolStripMenuItem");
            this.clearWorkflowInstanceOnAllChildPagesToolStripMenuItem.BackgroundImage = null;
            this.clearWorkflowInstanceOnAllChildPagesToolStripMenuItem.Name = "clearWorkflowInstanceOnAllChildPagesToolStripMenuItem";
            this.clearWorkflowInstanceOnAllChildPagesToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.clearWorkflowInstanceOnAllChildPagesToolStripMenuItem.Click += new System.EventHandler(this.buttonResetChildInstances_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // deactivateWorkflowOnAllChildPagesToolStripMenuItem
            // 
            this.deactivateWorkflowOnAllChildPagesToolStripMenuItem.AccessibleDescription = null;
            this.deactivateWorkflowOnAllChildPagesToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.deactivateWorkflowOnAllChildPagesToolStripMenuItem, "deactivateWorkflowOnAllChildPagesToolStripMenuItem");
            this.deactivateWorkflowOnAllChildPagesToolStripMenuItem.BackgroundImage = null;
            this.deactivateWorkflowOnAllChildPagesToolStripMenuItem.Name = "deactivateWorkflowOnAllChildPagesToolStripMenuItem";
            this.deactivateWorkflowOnAllChildPagesToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.deactivateWorkflowOnAllChildPagesToolStripMenuItem.Click += new System.EventHandler(this.deactivateWorkflowOnAllChildPagesToolStripMenuItem_Click);
            // 
            // activateWorkflowOnAllChildPagesToolStripMenuItem
            // 
            this.activateWorkflowOnAllChildPagesToolStripMenuItem.AccessibleDescription = null;
            this.activateWorkflowOnAllChildPagesToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.activateWorkflowOnAllChildPagesToolStripMenuItem, "activateWorkflowOnAllChildPagesToolStripMenuItem");
            this.activateWorkflowOnAllChildPagesToolStripMenuItem.BackgroundImage = null;
            this.activateWorkflowOnAllChildPagesToolStripMenuItem.Name = "activateWorkflowOnAllChildPagesToolStripMenuItem";
            this.activateWorkflowOnAllChildPagesToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.activateWorkflowOnAllChildPagesToolStripMenuItem.Click += new System.EventHandler(this.activateWorkflowOnAllChildPagesToolStripMenuItem_Click);
            // 
            // workflowImageList
            // 
            this.workflowImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("workflowImageList.ImageStream")));
            this.workflowImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.workflowImageList.Images.SetKeyName(0, "workflow");
            this.workflowImageList.Images.SetKeyName(1, "inherited-workflow");
            // 
            // workflowInheritanceState
            // 
            this.workflowInheritanceState.AccessibleDescription = null;
            this.workflowInheritanceState.AccessibleName = null;
            resources.ApplyResources(this.workflowInheritanceState, "workflowInheritanceState");
            this.workflowInheritanceState.BackgroundImage = null;
            this.workflowInheritanceState.Font = null;
            this.workflowInheritanceState.ImageLocation = null;
            this.workflowInheritanceState.Name = "workflowInheritanceState";
            this.workflowInheritanceState.TabStop = false;
            this.toolTip1.SetToolTip(this.workflowInheritanceState, resources.GetString("workflowInheritanceState.ToolTip"));
            // 
            // workflowInstanceSelectControl
            // 
            this.workflowInstanceSelectControl.AccessibleDescription = null;
            this.workflowInstanceSelectControl.AccessibleName = null;
            resources.ApplyResources(this.workflowInstanceSelectControl, "workflowInstanceSelectControl");
            this.workflowInstanceSelectControl.BackgroundImage = null;
            this.workflowInstanceSelectControl.Name = "workflowInstanceSelectControl";
            this.toolTip1.SetToolTip(this.workflowInstanceSelectControl, resources.GetString("workflowInstanceSelectControl.ToolTip"));
            this.workflowInstanceSelectControl.SelectedIndexChanged += new System.EventHandler(this.workflowInstanceSelectControl_SelectedIndexChanged);
            // 
            // disableWorkflowCheckBox
            // 
            resources.ApplyResources(this.disableWorkflowCheckBox, "disableWorkflowCheckBox");
            this.disableWorkflowCheckBox.BackgroundImage = null;
            this.disableWorkflowCheckBox.Name = "disableWorkflowCheckBox";
            this.disableWorkflowCheckBox.Properties.AccessibleDescription = null;
            this.disableWorkflowCheckBox.Properties.AccessibleName = null;
            this.disableWorkflowCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("disableWorkflowCheckBox.Properties.AutoHeight")));
            this.disableWorkflowCheckBox.Properties.AutoWidth = true;
            this.disableWorkflowCheckBox.Properties.Caption = resources.GetString("disableWorkflowCheckBox.Properties.Caption");
            this.disableWorkflowCheckBox.Properties.DisplayValueChecked = resources.GetString("disableWorkflowCheckBox.Properties.DisplayValueChecked");
            this.disableWorkflowCheckBox.Properties.DisplayValueGrayed = resources.GetString("disableWorkflowCheckBox.Properties.DisplayValueGrayed");
            this.disableWorkflowCheckBox.Properties.DisplayValueUnchecked = resources.GetString("disableWorkflowCheckBox.Properties.DisplayValueUnchecked");
            this.toolTip1.SetToolTip(this.disableWorkflowCheckBox, resources.GetString("disableWorkflowCheckBox.ToolTip1"));
            // 
            // label32
            // 
            this.label32.AccessibleDescription = null;
            this.label32.AccessibleName = null;
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            this.toolTip1.SetToolTip(this.label32, resources.GetString("label32.ToolTip"));
            // 
            // buttonResetChildInstances
            // 
            this.buttonResetChildInstances.AccessibleDescription = null;
            this.buttonResetChildInstances.AccessibleName = null;
            resources.ApplyResources(this.buttonResetChildInstances, "buttonResetChildInstances");
            this.buttonResetChildInstances.BackgroundImage = null;
            this.buttonResetChildInstances.ContextMenuStrip = this.contextMenuStrip1;
            this.buttonResetChildInstances.Image = ((System.Drawing.Image)(resources.GetObject("buttonResetChildInstances.Image")));
            this.buttonResetChildInstances.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.buttonResetChildInstances.Name = "buttonResetChildInstances";
            this.toolTip1.SetToolTip(this.buttonResetChildInstances, resources.GetString("buttonResetChildInstances.ToolTip"));
            this.buttonResetChildInstances.Click += new System.EventHandler(this.buttonResetChildInstances_Click_1);
            // 
            // PageWorkflowSettingsControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.buttonResetChildInstances);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.disableWorkflowCheckBox);
            this.Controls.Add(this.workflowInstanceSelectControl);
            this.Controls.Add(this.workflowInheritanceState);
            this.Name = "PageWorkflowSettingsControl";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.workflowInheritanceState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.disableWorkflowCheckBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ImageList workflowImageList;
        private System.Windows.Forms.PictureBox workflowInheritanceState;
        private Workflow.Configuration.WorkflowInstanceSelectUserControl workflowInstanceSelectControl;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem clearWorkflowInstanceOnAllChildPagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem deactivateWorkflowOnAllChildPagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activateWorkflowOnAllChildPagesToolStripMenuItem;
        private DevExpress.XtraEditors.CheckEdit disableWorkflowCheckBox;
        private DevExpress.XtraEditors.LabelControl label32;
        private DevExpress.XtraEditors.SimpleButton buttonResetChildInstances;
    }
}
