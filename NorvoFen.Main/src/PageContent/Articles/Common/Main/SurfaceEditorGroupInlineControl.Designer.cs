using System;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using MyInDialogButton=NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton;

namespace NorvoFen.Main.PageContent.Articles.Common.Main
{
    partial class SurfaceEditorGroupInlineControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
       
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dynamicDialogPartControl = new ArticleSurfaceEditorUserControl();
            this.expandCollapseLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonExpandCollapse = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton();
            this.mainPanel = new MyThinBorderColoredPanel();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dynamicDialogPartControl
            // 
            this.dynamicDialogPartControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dynamicDialogPartControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dynamicDialogPartControl.Appearance.Options.UseBackColor = true;
            this.dynamicDialogPartControl.Appearance.Options.UseFont = true;
            this.dynamicDialogPartControl.AutoScrollPositionX = 0;
            this.dynamicDialogPartControl.AutoScrollPositionY = 0;
            this.dynamicDialogPartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dynamicDialogPartControl.Location = new System.Drawing.Point(12, 12);
            this.dynamicDialogPartControl.Margin = new System.Windows.Forms.Padding(0);
            this.dynamicDialogPartControl.Name = "dynamicDialogPartControl";
            this.dynamicDialogPartControl.Size = new System.Drawing.Size(126, 105);
            this.dynamicDialogPartControl.TabIndex = 3;
            // 
            // expandCollapseLabel
            // 
            this.expandCollapseLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.expandCollapseLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.expandCollapseLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.expandCollapseLabel.Appearance.Options.UseFont = true;
            this.expandCollapseLabel.Appearance.Options.UseForeColor = true;
            this.expandCollapseLabel.Appearance.Options.UseTextOptions = true;
            this.expandCollapseLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.expandCollapseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.expandCollapseLabel.IsGrayed = false;
            this.expandCollapseLabel.Location = new System.Drawing.Point(21, 0);
            this.expandCollapseLabel.Name = "expandCollapseLabel";
            this.expandCollapseLabel.Size = new System.Drawing.Size(129, 19);
            this.expandCollapseLabel.TabIndex = 8;
            this.expandCollapseLabel.Text = "{Label}";
            this.expandCollapseLabel.Click += new System.EventHandler(this.buttonExpandCollapse_Click);
            // 
            // buttonExpandCollapse
            // 
            this.buttonExpandCollapse.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonExpandCollapse.Appearance.Options.UseFont = true;
            this.buttonExpandCollapse.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonExpandCollapse.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonExpandCollapse.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonExpandCollapse.Location = new System.Drawing.Point(0, 0);
            this.buttonExpandCollapse.Name = "buttonExpandCollapse";
            this.buttonExpandCollapse.Size = new System.Drawing.Size(18, 20);
            this.buttonExpandCollapse.TabIndex = 7;
            this.buttonExpandCollapse.Text = "-";
            this.buttonExpandCollapse.WantDrawFocusRectangle = false;
            this.buttonExpandCollapse.Click += new System.EventHandler(this.buttonExpandCollapse_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.mainPanel.Controls.Add(this.dynamicDialogPartControl);
            this.mainPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel); 
            this.mainPanel.IsFormMainWindow = false; 
            this.mainPanel.Location = new System.Drawing.Point(0, 21); 
            this.mainPanel.Name = "mainPanel"; 
            this.mainPanel.Padding = new System.Windows.Forms.Padding(12); 
            this.mainPanel.Size = new System.Drawing.Size(150, 129); 
            this.mainPanel.TabIndex = 6; 
            // 
            // SurfaceEditorGroupInlineControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent; 
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel); 
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79); 
            this.Appearance.Options.UseBackColor = true; 
            this.Appearance.Options.UseFont = true; 
            this.Appearance.Options.UseForeColor = true; 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.expandCollapseLabel);
            this.Controls.Add(this.buttonExpandCollapse);
            this.Controls.Add(this.mainPanel);
            this.Name = "SurfaceEditorGroupInlineControl";
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ArticleSurfaceEditorUserControl dynamicDialogPartControl;

        private MyLabelControl expandCollapseLabel;
        protected MyInDialogButton buttonExpandCollapse;
        private MyThinBorderColoredPanel mainPanel;
    }
}
