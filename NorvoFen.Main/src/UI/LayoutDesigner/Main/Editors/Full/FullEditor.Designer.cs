namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full
{
    partial class FullEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.categoriesListView = new SolsaRel.Skinning.CustomListBox.MyListBoxControl();
            this.borderColorPanel = new System.Windows.Forms.Panel();
            this.clippingPanel = new System.Windows.Forms.Panel();
            this.categoryContentPropertyGridControl = new MyBorderColorPropertyGridControl();
            this.filterTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.filterTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.categoriesListView)).BeginInit();
            this.borderColorPanel.SuspendLayout();
            this.clippingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // categoriesListView
            // 
            this.categoriesListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.categoriesListView.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.categoriesListView.Appearance.Options.UseFont = true;
            this.categoriesListView.Location = new System.Drawing.Point(0, 0);
            this.categoriesListView.Margin = new System.Windows.Forms.Padding(0);
            this.categoriesListView.Name = "categoriesListView";
            this.categoriesListView.Size = new System.Drawing.Size(181, 140);
            this.categoriesListView.TabIndex = 0;
            this.categoriesListView.SelectedIndexChanged += new System.EventHandler(this.categoriesListView_SelectedIndexChanged);
            this.categoriesListView.SizeChanged += new System.EventHandler(this.categoriesListView_SizeChanged);
            // 
            // borderColorPanel
            // 
            this.borderColorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.borderColorPanel.BackColor = System.Drawing.Color.GreenYellow;
            this.borderColorPanel.Controls.Add(this.clippingPanel);
            this.borderColorPanel.Location = new System.Drawing.Point(0, 149);
            this.borderColorPanel.Margin = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.borderColorPanel.Name = "borderColorPanel";
            this.borderColorPanel.Padding = new System.Windows.Forms.Padding(1);
            this.borderColorPanel.Size = new System.Drawing.Size(181, 227);
            this.borderColorPanel.TabIndex = 1;
            // 
            // clippingPanel
            // 
            this.clippingPanel.Controls.Add(this.categoryContentPropertyGridControl);
            this.clippingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clippingPanel.Location = new System.Drawing.Point(1, 1);
            this.clippingPanel.Margin = new System.Windows.Forms.Padding(0);
            this.clippingPanel.Name = "clippingPanel";
            this.clippingPanel.Size = new System.Drawing.Size(179, 225);
            this.clippingPanel.TabIndex = 0;
            // 
            // categoryContentPropertyGridControl
            // 
            this.categoryContentPropertyGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryContentPropertyGridControl.HelpVisible = false;
            this.categoryContentPropertyGridControl.Location = new System.Drawing.Point(-1, -1);
            this.categoryContentPropertyGridControl.Margin = new System.Windows.Forms.Padding(0);
            this.categoryContentPropertyGridControl.Name = "categoryContentPropertyGridControl";
            this.categoryContentPropertyGridControl.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.categoryContentPropertyGridControl.Size = new System.Drawing.Size(181, 227);
            this.categoryContentPropertyGridControl.TabIndex = 0;
            this.categoryContentPropertyGridControl.ToolbarVisible = false;
            // 
            // filterTextBox
            // 
            this.filterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterTextBox.Bold = false;
            this.filterTextBox.Location = new System.Drawing.Point(0, 385);
            this.filterTextBox.Margin = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filterTextBox.Properties.Appearance.Options.UseFont = true;
            this.filterTextBox.Properties.NullValuePrompt = "Filter";
            this.filterTextBox.Properties.NullValuePromptShowForEmptyValue = true;
            this.filterTextBox.Size = new System.Drawing.Size(181, 24);
            this.filterTextBox.TabIndex = 2;
            this.filterTextBox.EditValueChanged += new System.EventHandler(this.filterTextBox_EditValueChanged);
            // 
            // filterTimer
            // 
            this.filterTimer.Tick += new System.EventHandler(this.filterTimer_Tick);
            // 
            // FullEditor
            // 
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.categoriesListView);
            this.Controls.Add(this.filterTextBox);
            this.Controls.Add(this.borderColorPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FullEditor";
            this.Size = new System.Drawing.Size(181, 409);
            this.Load += new System.EventHandler(this.FullEditor_Load);
            this.SizeChanged += new System.EventHandler(this.FullEditor_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.categoriesListView)).EndInit();
            this.borderColorPanel.ResumeLayout(false);
            this.clippingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomListBox.MyListBoxControl categoriesListView;
        private MyBorderColorPropertyGridControl categoryContentPropertyGridControl;
        private System.Windows.Forms.Panel borderColorPanel;
        private System.Windows.Forms.Panel clippingPanel;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit filterTextBox;
        private System.Windows.Forms.Timer filterTimer;
    }
}
