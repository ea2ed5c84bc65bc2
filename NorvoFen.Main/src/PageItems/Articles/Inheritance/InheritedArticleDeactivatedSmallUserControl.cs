/*
 * A DevExpress user control with a title, two large image buttons and a greyed subtitle, all laid
 * out by InitializeComponent at a fixed 359 by 156 size. The left "edit this article" button
 * raises Unghost and the right "edit original" button raises EditOriginal, each with the control
 * as sender and empty event args. Connect stores the article, and Self hands the control out as a
 * plain Control to code that holds it only through its interface.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.PageContent.Articles.Core.Inheritance
{
   public class InheritedArticleDeactivatedSmallUserControl : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase, IInheritedArticleDeactivatedUserControl
   {
   #region Fields (1) 

      /// <summary>
      /// Null until Connect is called.
      /// </summary>
      private WebArticle _pageItem;

   #endregion 


   #region Constructors (1) 

      public  InheritedArticleDeactivatedSmallUserControl ()
      {
         InitializeComponent();
      }

   #endregion 


   #region Properties (1) 

      public Control Self {
         get { return this; }
      } 

   #endregion 


   #region Methods (2) 

      public void Connect (WebArticle pageItem)
      {
         _pageItem = pageItem;
      }

      protected override void Dispose (bool disposing)
      {
         // components may be null, so the check keeps Dispose from failing before the base cleanup
         // runs.
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

   #endregion 


   #region Events (2) 

   // Public Events (2) 

      public event EventHandler Unghost;
      public event EventHandler EditOriginal;

   #endregion 

      private System.ComponentModel.IContainer components;
      private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl subtitleLabel;
      private NorvoFen.ExtendedControls.Core.Specialized.FtpWizard.FtpEntrySelectionButton buttonEditOriginal;
      private NorvoFen.ExtendedControls.Core.Specialized.FtpWizard.FtpEntrySelectionButton buttonEditThis;
      private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl titleLabel;

      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InheritedArticleDeactivatedSmallUserControl));
          this.subtitleLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
          this.buttonEditOriginal = new NorvoFen.ExtendedControls.Core.Specialized.FtpWizard.FtpEntrySelectionButton();
          this.buttonEditThis = new NorvoFen.ExtendedControls.Core.Specialized.FtpWizard.FtpEntrySelectionButton();
          this.titleLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl();
          this.SuspendLayout();
          // 
          // subtitleLabel
          // 
          this.subtitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
          this.subtitleLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
          this.subtitleLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))),((int)(((byte)(59)))),((int)(((byte)(67)))));
          this.subtitleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
          this.subtitleLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
          this.subtitleLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
          this.subtitleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
          this.subtitleLabel.IsGrayed = true;
          this.subtitleLabel.Location = new System.Drawing.Point(0, 133);
          this.subtitleLabel.Name = "subtitleLabel";
          this.subtitleLabel.Size = new System.Drawing.Size(359, 13);
          this.subtitleLabel.TabIndex = 3;
          this.subtitleLabel.Text = "Der Artikel erbt zurzeit vom Original-Artikel";
          // 
          // buttonEditOriginal
          // 
          this.buttonEditOriginal.Anchor = System.Windows.Forms.AnchorStyles.None;
          this.buttonEditOriginal.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
          this.buttonEditOriginal.Appearance.Options.UseFont = true;
          this.buttonEditOriginal.Appearance.Options.UseTextOptions = true;
          this.buttonEditOriginal.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
          this.buttonEditOriginal.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditOriginal.Image")));
          this.buttonEditOriginal.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
          this.buttonEditOriginal.InternalCaptionOffset = new System.Drawing.Point(0, 0);
          this.buttonEditOriginal.InternalImageOffset = new System.Drawing.Point(8, 0);
          this.buttonEditOriginal.Location = new System.Drawing.Point(189, 50);
          this.buttonEditOriginal.Name = "buttonEditOriginal";
          this.buttonEditOriginal.Size = new System.Drawing.Size(150, 66);
          this.buttonEditOriginal.TabIndex = 2;
          this.buttonEditOriginal.Text = "Original-Artikel\r\nbearbeiten";
          this.buttonEditOriginal.WantDrawFocusRectangle = false;
          this.buttonEditOriginal.Click += new System.EventHandler(this.buttonEditOriginal_Click);
          // 
          // buttonEditThis
          // 
          this.buttonEditThis.Anchor = System.Windows.Forms.AnchorStyles.None;
          this.buttonEditThis.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
          this.buttonEditThis.Appearance.Options.UseFont = true;
          this.buttonEditThis.Appearance.Options.UseTextOptions = true;
          this.buttonEditThis.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
          this.buttonEditThis.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditThis.Image")));
          this.buttonEditThis.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
          this.buttonEditThis.InternalCaptionOffset = new System.Drawing.Point(0, 0);
          this.buttonEditThis.InternalImageOffset = new System.Drawing.Point(8, 0);
          this.buttonEditThis.Location = new System.Drawing.Point(19, 50);
          this.buttonEditThis.Name = "buttonEditThis";
          this.buttonEditThis.Size = new System.Drawing.Size(150, 66);
          this.buttonEditThis.TabIndex = 1;
          this.buttonEditThis.Text = "Diesen Artikel\r\nbearbeiten";
          this.buttonEditThis.WantDrawFocusRectangle = false;
          this.buttonEditThis.Click += new System.EventHandler(this.buttonEditThis_Click);
          // 
          // titleLabel
          // 
          this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
          this.titleLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
          this.titleLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))),((int)(((byte)(59)))),((int)(((byte)(67)))));
          this.titleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
          this.titleLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
          this.titleLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
          this.titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
          this.titleLabel.IsGrayed = false;
          this.titleLabel.Location = new System.Drawing.Point(0, 5);
          this.titleLabel.Name = "titleLabel";
          this.titleLabel.Size = new System.Drawing.Size(359, 28);
          this.titleLabel.TabIndex = 0;
          this.titleLabel.Text = "Was möchten Sie machen?";
          // 
          // InheritedArticleDeactivatedSmallUserControl
          // 
          this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))),((int)(((byte)(247)))),((int)(((byte)(247)))));
          this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
          this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))),((int)(((byte)(59)))),((int)(((byte)(67)))));
          this.Appearance.Options.UseBackColor = true;
          this.Appearance.Options.UseFont = true;
          this.Appearance.Options.UseForeColor = true;
          this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.titleLabel);
          this.Controls.Add(this.buttonEditOriginal);
          this.Controls.Add(this.buttonEditThis);
          this.Controls.Add(this.subtitleLabel);
          this.Name = "InheritedArticleDeactivatedSmallUserControl";
          this.Size = new System.Drawing.Size(359, 156);
          this.ResumeLayout(false);

      }

      #region Private Methods

            /// <summary>
            /// The "edit this article" button raises Unghost; with no subscriber the click does
            /// nothing.
            /// </summary>
            private void buttonEditThis_Click(object sender, EventArgs e)
            {
                if (Unghost != null)
                    Unghost(this, EventArgs.Empty);
            }

      private void buttonEditOriginal_Click (object sender, EventArgs e)
      {
         if (EditOriginal != null)
            EditOriginal(this, EventArgs.Empty);
      }

      #endregion

   }
}
