using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Main
{
	public class TabularDataEmptyControl : DevExpressXtraUserControlBase
	{
		private IContainer components;

		private MyLabelControl myLabelControl1;

		private MyHyperLinkEdit buttonAddColumns;

		public event EventHandler LinkClicked;

		public TabularDataEmptyControl()
		{
			this.InitializeComponent();
		}

		private void buttonAddColumns_OpenLink(object sender, OpenLinkEventArgs e)
		{
			e.Handled = true;
			EventHandler linkClicked = this.LinkClicked;
			if (linkClicked != null)
			{
				linkClicked(this, EventArgs.Empty);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			myLabelControl1 = new MyLabelControl();
			buttonAddColumns = new MyHyperLinkEdit();
			((ISupportInitialize)buttonAddColumns.Properties).BeginInit();
			SuspendLayout();
			myLabelControl1.Anchor = AnchorStyles.None;
			myLabelControl1.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			myLabelControl1.IsGrayed = false;
			myLabelControl1.Location = new Point(14, 21);
			myLabelControl1.Name = "myLabelControl1";
			myLabelControl1.Size = new Size(228, 19);
			myLabelControl1.TabIndex = 1;
			myLabelControl1.Text = "Ihre Tabelle benötigt ein paar Spalten";
			buttonAddColumns.AllowAutoWidth = true;
			buttonAddColumns.Anchor = AnchorStyles.None;
			buttonAddColumns.CausesValidation = false;
			buttonAddColumns.EditValue = "Jetzt Spalten einrichten";
			buttonAddColumns.HoverColor = Color.Empty;
			buttonAddColumns.Location = new Point(54, 45);
			buttonAddColumns.Name = "buttonAddColumns";
			buttonAddColumns.Properties.AllowFocused = false;
			buttonAddColumns.Properties.Appearance.BackColor = Color.Transparent;
			buttonAddColumns.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			buttonAddColumns.Properties.Appearance.ForeColor = Color.FromArgb(0, 110, 195);
			buttonAddColumns.Properties.Appearance.Options.UseBackColor = true;
			buttonAddColumns.Properties.Appearance.Options.UseFont = true;
			buttonAddColumns.Properties.Appearance.Options.UseForeColor = true;
			buttonAddColumns.Properties.Appearance.Options.UseTextOptions = true;
			buttonAddColumns.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			buttonAddColumns.Properties.BorderStyle = BorderStyles.NoBorder;
			buttonAddColumns.Properties.ReadOnly = true;
			buttonAddColumns.Size = new Size(149, 24);
			buttonAddColumns.TabIndex = 3;
			buttonAddColumns.OpenLink += buttonAddColumns_OpenLink;
			base.Appearance.BackColor = Color.Transparent;
			base.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			base.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			base.Appearance.Options.UseBackColor = true;
			base.Appearance.Options.UseFont = true;
			base.Appearance.Options.UseForeColor = true;
			base.AutoScaleDimensions = new SizeF(8f, 19f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(buttonAddColumns);
			base.Controls.Add(myLabelControl1);
			base.Name = "TabularDataEmptyControl";
			base.Size = new Size(260, 87);
			((ISupportInitialize)buttonAddColumns.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
