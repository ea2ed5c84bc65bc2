using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorvoFen.Main.Main.LeftLayoutSection.BaseEdit;

namespace NorvoFen.Main.Main.LeftLayoutSection.EditColumn
{
	partial class MainLeftLayoutSectionEditSymlinkColumnUserControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.idLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.expandCollapseButtonControl = new NorvoFen.Main.Main.LeftLayoutSection.BaseEdit.ExpandCollapseButtonControl();
			this.columnLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
			this.SuspendLayout();
			//
			// labelControl2
			//
			this.labelControl2.AllowHtmlString = true;
			this.labelControl2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.labelControl2.Appearance.Font = new Font("Segoe UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labelControl2.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Appearance.Options.UseForeColor = true;
			this.labelControl2.Appearance.Options.UseTextOptions = true;
			this.labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.labelControl2.Appearance.TextOptions.VAlignment = VertAlignment.Top;
			this.labelControl2.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			this.labelControl2.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.labelControl2.IsGrayed = false;
			this.labelControl2.Location = new System.Drawing.Point(14, 32);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(237, 94);
			this.labelControl2.TabIndex = 3;
			this.labelControl2.Text = "Sie können die Eigenschaften dieser verknüpften Spalte nicht bearbeiten. \r\n   \r\n<href=1>Original anzeigen</href>";
			this.labelControl2.HyperlinkClick += new HyperlinkClickEventHandler(this.labelControl2_HyperlinkClick);
			//
			// idLabel
			//
			this.idLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.idLabel.Appearance.Font = new Font("Segoe UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
			this.idLabel.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.idLabel.Appearance.Options.UseFont = true;
			this.idLabel.Appearance.Options.UseForeColor = true;
			this.idLabel.Appearance.Options.UseTextOptions = true;
			this.idLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.idLabel.AutoSizeMode = LabelAutoSizeMode.None;
			this.idLabel.IsGrayed = true;
			this.idLabel.Location = new System.Drawing.Point(184, 0);
			this.idLabel.Name = "idLabel";
			this.idLabel.Size = new System.Drawing.Size(67, 19);
			this.idLabel.TabIndex = 11;
			this.idLabel.Text = "ID {ID}";
			this.idLabel.Visible = false;
			//
			// expandCollapseButtonControl
			//
			this.expandCollapseButtonControl.BackColor = Color.Transparent;
			this.expandCollapseButtonControl.Cursor = Cursors.Hand;
			this.expandCollapseButtonControl.ExpandCollapseState = NorvoFen.Main.Main.LeftLayoutSection.BaseEdit.ExpandCollapseState.Collapsed;
			this.expandCollapseButtonControl.Location = new System.Drawing.Point(0, 4);
			this.expandCollapseButtonControl.Name = "expandCollapseButtonControl";
			this.expandCollapseButtonControl.Size = new System.Drawing.Size(12, 12);
			this.expandCollapseButtonControl.TabIndex = 10;
			this.expandCollapseButtonControl.TabStop = false;
			this.expandCollapseButtonControl.StateChanged += new System.EventHandler(this.ExpandCollapseButtonControl_StateChanged);
			//
			// columnLabel
			//
			this.columnLabel.Appearance.Font = new Font("Segoe UI", 14, FontStyle.Bold, GraphicsUnit.Pixel);
			this.columnLabel.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.columnLabel.Appearance.Options.UseFont = true;
			this.columnLabel.Appearance.Options.UseForeColor = true;
			this.columnLabel.Cursor = Cursors.Hand;
			this.columnLabel.ImeMode = ImeMode.NoControl;
			this.columnLabel.IsGrayed = false;
			this.columnLabel.Location = new System.Drawing.Point(14, 0);
			this.columnLabel.Name = "columnLabel";
			this.columnLabel.Size = new System.Drawing.Size(120, 19);
			this.columnLabel.TabIndex = 9;
			this.columnLabel.Text = "Verknüpfte Spalte";
			this.columnLabel.LocationChanged += new System.EventHandler(this.ContainerLabel_LocationChanged);
			this.columnLabel.Click += new System.EventHandler(this.ContainerLabel_Click);
			//
			// MainLeftLayoutSectionEditSymlinkColumnUserControl
			//
			this.Appearance.BackColor = Color.Transparent;
			this.Appearance.Font = new Font("Segoe UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
			this.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.idLabel);
			this.Controls.Add(this.expandCollapseButtonControl);
			this.Controls.Add(this.columnLabel);
			this.Controls.Add(this.labelControl2);
			this.Name = "MainLeftLayoutSectionEditSymlinkColumnUserControl";
			this.Padding = new Padding(10, 0, 0, 0);
			this.Size = new System.Drawing.Size(251, 126);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region Variables

		private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
		private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl idLabel;
		private ExpandCollapseButtonControl expandCollapseButtonControl;
		private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl columnLabel;

		#endregion
	}
}
