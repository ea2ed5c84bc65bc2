using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.Frontend;

namespace NorvoFen.Main.PageContent.Articles.Selection
{
	partial class InsertWidgetForm
	{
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertWidgetForm));
			this.rootCategoriesListView = new MyArrowImageListBoxWithPaddingControl();
			this.styleListView = new WidgetSelectionControl();
			this.formTopHorizontalLine = new FormTopHorizontalLine();
			((System.ComponentModel.ISupportInitialize)(this.rootCategoriesListView)).BeginInit();
			this.SuspendLayout();

			// 
			// rootCategoriesListView
			// 
			this.rootCategoriesListView.Dock = System.Windows.Forms.DockStyle.Left;
			this.rootCategoriesListView.Location = new System.Drawing.Point(0, 1);
			this.rootCategoriesListView.Name = "rootCategoriesListView";
			this.rootCategoriesListView.Size = new System.Drawing.Size(227, 660);
			this.rootCategoriesListView.TabIndex = 1;
			// 
			// styleListView
			// 
			this.styleListView.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.styleListView.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.styleListView.Appearance.Options.UseBackColor = true;
			this.styleListView.Appearance.Options.UseFont = true;
			this.styleListView.AutoScrollPositionX = 0;
			this.styleListView.AutoScrollPositionY = 0;
			this.styleListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.styleListView.Location = new System.Drawing.Point(227, 1);
			this.styleListView.Name = "styleListView";
			this.styleListView.Size = new System.Drawing.Size(534, 660);
			this.styleListView.TabIndex = 2;
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new System.Drawing.Size(761, 1);
			this.formTopHorizontalLine.TabIndex = 3;
			// 
			// InsertWidgetForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(761, 661);
			this.Controls.Add(this.styleListView);
			this.Controls.Add(this.rootCategoriesListView);
			this.Controls.Add(this.formTopHorizontalLine);
			this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(570, 400);
			this.Name = "InsertWidgetForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Neuer Artikel";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InsertWidgetForm_FormClosing);
			this.Load += new System.EventHandler(this.InsertWidgetForm_Load);
			this.Shown += new System.EventHandler(this.InsertWidgetForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.rootCategoriesListView)).EndInit();
			this.ResumeLayout(false);

		}

		private FormTopHorizontalLine formTopHorizontalLine;

		private MyArrowImageListBoxWithPaddingControl rootCategoriesListView;

		private WidgetSelectionControl styleListView;
	}
}
