using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ExtendedToolTipsLibrary.Tooltips
{
    partial class ArrowToolTipForm : Base.ArrowToolTipFormBase
    {
        private const int TriangeSize = 15;
        private const int BorderSize = 1;
        private ArrowToolTipDisplaySide _arrowToolTipDisplaySide;
        private Control _associatedControl;
        private ArrowToolTipInformation _info;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;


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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArrowToolTipForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonNext = new System.Windows.Forms.PictureBox();
            this.buttonPrev = new System.Windows.Forms.PictureBox();
            this.closeLabel = new System.Windows.Forms.PictureBox();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.textLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.Controls.Add(this.buttonNext);
            this.panel1.Controls.Add(this.buttonPrev);
            this.panel1.Controls.Add(this.closeLabel);
            this.panel1.Controls.Add(this.linkLabel);
            this.panel1.Controls.Add(this.textLabel);
            this.panel1.Controls.Add(this.titleLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // buttonNext
            // 
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.TabStop = false;
            this.toolTip.SetToolTip(this.buttonNext, resources.GetString("buttonNext.ToolTip"));
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            this.buttonNext.MouseEnter += new System.EventHandler(this.buttonNext_MouseEnter);
            this.buttonNext.MouseLeave += new System.EventHandler(this.buttonNext_MouseLeave);
            // 
            // buttonPrev
            // 
            resources.ApplyResources(this.buttonPrev, "buttonPrev");
            this.buttonPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.TabStop = false;
            this.toolTip.SetToolTip(this.buttonPrev, resources.GetString("buttonPrev.ToolTip"));
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            this.buttonPrev.MouseEnter += new System.EventHandler(this.buttonPrev_MouseEnter);
            this.buttonPrev.MouseLeave += new System.EventHandler(this.buttonPrev_MouseLeave);
            // 
            // closeLabel
            // 
            resources.ApplyResources(this.closeLabel, "closeLabel");
            this.closeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeLabel.Name = "closeLabel";
            this.closeLabel.TabStop = false;
            this.toolTip.SetToolTip(this.closeLabel, resources.GetString("closeLabel.ToolTip"));
            this.closeLabel.Click += new System.EventHandler(this.closeLabel_Click);
            this.closeLabel.MouseEnter += new System.EventHandler(this.closeLabel_MouseEnter);
            this.closeLabel.MouseLeave += new System.EventHandler(this.closeLabel_MouseLeave);
            // 
            // linkLabel
            // 
            resources.ApplyResources(this.linkLabel, "linkLabel");
            this.linkLabel.CausesValidation = false;
            this.linkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.TabStop = true;
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // textLabel
            // 
            resources.ApplyResources(this.textLabel, "textLabel");
            this.textLabel.AutoEllipsis = true;
            this.textLabel.Name = "textLabel";
            // 
            // titleLabel
            // 
            this.titleLabel.AutoEllipsis = true;
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.Name = "titleLabel";
            // 
            // toolTip
            // 
            this.toolTip.ShowAlways = true;
            // 
            // ArrowToolTipForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this, "$this");
            this.CausesValidation = false;
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArrowToolTipForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.ToolTipForm_Load);
            this.Shown += new System.EventHandler(this.ArrowToolTipForm_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ArrowToolTipForm_Paint);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeLabel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panel1;
        private Label titleLabel;
        private LinkLabel linkLabel;
        private Label textLabel;
        private ToolTip toolTip;
        private PictureBox closeLabel;
        private PictureBox buttonNext;
        private PictureBox buttonPrev;
    }
}
