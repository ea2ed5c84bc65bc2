namespace NorvoFen.Main.UI.PageItems.Styles
{
    partial class CopyPageItemStylesForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyPageItemStylesForm));
            this.ListViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.ArticleStylesControl = new Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.CmdAddTargetProject = new DevExpress.XtraEditors.SimpleButton();
            this.DatabaseStylesControl = new Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.TargetProjectsControl = new Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.CmdRemoveTargetProject = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCopy = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewImageList
            // 
            this.ListViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ListViewImageList.ImageStream")));
            this.ListViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ListViewImageList.Images.SetKeyName(0, "project");
            this.ListViewImageList.Images.SetKeyName(1, "article-style");
            this.ListViewImageList.Images.SetKeyName(2, "database-style");
            // 
            // ArticleStylesControl
            // 
            resources.ApplyResources(this.ArticleStylesControl, "ArticleStylesControl");
            this.ArticleStylesControl.AutoCheckSelected = true;
            this.ArticleStylesControl.CheckBoxes = true;
            this.ArticleStylesControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.ArticleStylesControl.FullRowSelect = true;
            this.ArticleStylesControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ArticleStylesControl.HideSelection = false;
            this.ArticleStylesControl.MultiSelect = false;
            this.ArticleStylesControl.Name = "ArticleStylesControl";
            this.ArticleStylesControl.SmallImageList = this.ListViewImageList;
            this.ArticleStylesControl.UseCompatibleStateImageBehavior = false;
            this.ArticleStylesControl.UseTriStateCheckBoxes = false;
            this.ArticleStylesControl.View = System.Windows.Forms.View.Details;
            this.ArticleStylesControl.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ArticleStylesControl_ItemCheck);
            this.ArticleStylesControl.SelectedIndexChanged += new System.EventHandler(this.ArticleStylesControl_SelectedIndexChanged);
            this.ArticleStylesControl.SizeChanged += new System.EventHandler(this.ArticleStylesControl_SizeChanged);
            this.ArticleStylesControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ArticleStylesControl_KeyUp);
            this.ArticleStylesControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ArticleStylesControl_MouseMove);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CmdOK
            // 
            resources.ApplyResources(this.CmdOK, "CmdOK");
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Name = "CmdOK";
            // 
            // CmdAddTargetProject
            // 
            resources.ApplyResources(this.CmdAddTargetProject, "CmdAddTargetProject");
            this.CmdAddTargetProject.Name = "CmdAddTargetProject";
            this.CmdAddTargetProject.Click += new System.EventHandler(this.CmdAddTargetProject_Click);
            // 
            // DatabaseStylesControl
            // 
            resources.ApplyResources(this.DatabaseStylesControl, "DatabaseStylesControl");
            this.DatabaseStylesControl.AutoCheckSelected = true;
            this.DatabaseStylesControl.CheckBoxes = true;
            this.DatabaseStylesControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.DatabaseStylesControl.FullRowSelect = true;
            this.DatabaseStylesControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.DatabaseStylesControl.HideSelection = false;
            this.DatabaseStylesControl.MultiSelect = false;
            this.DatabaseStylesControl.Name = "DatabaseStylesControl";
            this.DatabaseStylesControl.SmallImageList = this.ListViewImageList;
            this.DatabaseStylesControl.UseCompatibleStateImageBehavior = false;
            this.DatabaseStylesControl.UseTriStateCheckBoxes = false;
            this.DatabaseStylesControl.View = System.Windows.Forms.View.Details;
            this.DatabaseStylesControl.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.DatabaseStylesControl_ItemCheck);
            this.DatabaseStylesControl.SelectedIndexChanged += new System.EventHandler(this.DatabaseStylesControl_SelectedIndexChanged);
            this.DatabaseStylesControl.SizeChanged += new System.EventHandler(this.DatabaseStylesControl_SizeChanged);
            this.DatabaseStylesControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DatabaseStylesControl_KeyUp);
            this.DatabaseStylesControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DatabaseStylesControl_MouseMove);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // TargetProjectsControl
            // 
            resources.ApplyResources(this.TargetProjectsControl, "TargetProjectsControl");
            this.TargetProjectsControl.AutoCheckSelected = true;
            this.TargetProjectsControl.CheckBoxes = true;
            this.TargetProjectsControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.TargetProjectsControl.FullRowSelect = true;
            this.TargetProjectsControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.TargetProjectsControl.HideSelection = false;
            this.TargetProjectsControl.MultiSelect = false;
            this.TargetProjectsControl.Name = "TargetProjectsControl";
            this.TargetProjectsControl.SmallImageList = this.ListViewImageList;
            this.TargetProjectsControl.UseCompatibleStateImageBehavior = false;
            this.TargetProjectsControl.UseTriStateCheckBoxes = false;
            this.TargetProjectsControl.View = System.Windows.Forms.View.Details;
            this.TargetProjectsControl.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.TargetProjectsControl_ItemCheck);
            this.TargetProjectsControl.SelectedIndexChanged += new System.EventHandler(this.TargetProjectsControl_SelectedIndexChanged);
            this.TargetProjectsControl.SizeChanged += new System.EventHandler(this.TargetProjectsControl_SizeChanged);
            this.TargetProjectsControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TargetProjectsControl_KeyUp);
            this.TargetProjectsControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TargetProjectsControl_MouseMove);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // CmdRemoveTargetProject
            // 
            resources.ApplyResources(this.CmdRemoveTargetProject, "CmdRemoveTargetProject");
            this.CmdRemoveTargetProject.Name = "CmdRemoveTargetProject";
            this.CmdRemoveTargetProject.Click += new System.EventHandler(this.CmdRemoveTargetProject_Click);
            // 
            // CmdCopy
            // 
            resources.ApplyResources(this.CmdCopy, "CmdCopy");
            this.CmdCopy.Name = "CmdCopy";
            this.CmdCopy.Click += new System.EventHandler(this.CmdCopy_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Appearance.Options.UseBackColor = true;
            this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel2.Controls.Add(this.DatabaseStylesControl);
            this.panel2.Controls.Add(this.label2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ArticleStylesControl);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TargetProjectsControl);
            this.groupBox2.Controls.Add(this.CmdAddTargetProject);
            this.groupBox2.Controls.Add(this.CmdRemoveTargetProject);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.CmdOK);
            this.panelControl1.Controls.Add(this.tableLayoutPanel2);
            this.panelControl1.Controls.Add(this.CmdCopy);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // CopyPageItemStylesForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdOK;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyPageItemStylesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CopyPageItemStylesForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CopyStylesForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ImageList ListViewImageList;
        private Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl ArticleStylesControl;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.SimpleButton CmdOK;
        private DevExpress.XtraEditors.SimpleButton CmdAddTargetProject;
        private Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl DatabaseStylesControl;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private DevExpress.XtraEditors.LabelControl label2;
        private Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl TargetProjectsControl;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private DevExpress.XtraEditors.SimpleButton CmdRemoveTargetProject;
        private DevExpress.XtraEditors.SimpleButton CmdCopy;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panel2;
        private DevExpress.XtraEditors.PanelControl panel1;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
