using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.RadioButtonGroup;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.TextSelectCheckList;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.TextSelectRadioButtonList;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.SpecialEdits.HtmlGutterEdit;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.SpecialEdits.VideoSizeDefaults;
using SolsaRel.Skinning.CustomPopupContainer;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple.Editors
{
	public partial class SimpleFontEditControl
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
			this.popupContainerEdit1 = new SolsaRel.Skinning.CustomPopupContainer.MyPopupContainerEdit();
			this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
			this.simpleFontEditDropDownContentControl1 = new SimpleFontEditDropDownContentControl();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
			this.popupContainerControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// popupContainerEdit1
			// 
			this.popupContainerEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.popupContainerEdit1.Location = new System.Drawing.Point(0, 0);
			this.popupContainerEdit1.Name = "popupContainerEdit1";
			this.popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
			this.popupContainerEdit1.Properties.PopupSizeable = false;
			this.popupContainerEdit1.Properties.ShowPopupCloseButton = false;
			this.popupContainerEdit1.Size = new System.Drawing.Size(330, 20);
			this.popupContainerEdit1.TabIndex = 2;
			this.popupContainerEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit1_QueryPopUp);
			// 
			// popupContainerControl1
			// 
			this.popupContainerControl1.Controls.Add(this.simpleFontEditDropDownContentControl1);
			this.popupContainerControl1.Location = new System.Drawing.Point(3, 26);
			this.popupContainerControl1.MinimumSize = new System.Drawing.Size(315, 181);
			this.popupContainerControl1.Name = "popupContainerControl1";
			this.popupContainerControl1.Size = new System.Drawing.Size(315, 181);
			this.popupContainerControl1.TabIndex = 3;
			// 
			// simpleFontEditDropDownContentControl1
			// 
			this.simpleFontEditDropDownContentControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.simpleFontEditDropDownContentControl1.Location = new System.Drawing.Point(0, 0);
			this.simpleFontEditDropDownContentControl1.Name = "simpleFontEditDropDownContentControl1";
			this.simpleFontEditDropDownContentControl1.Size = new System.Drawing.Size(315, 181);
			this.simpleFontEditDropDownContentControl1.TabIndex = 0;
			// 
			// SimpleFontEditControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.popupContainerControl1);
			this.Controls.Add(this.popupContainerEdit1);
			this.Name = "SimpleFontEditControl";
			this.Size = new System.Drawing.Size(330, 227);
			((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
			this.popupContainerControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private MyPopupContainerEdit popupContainerEdit1;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
		private SimpleFontEditDropDownContentControl simpleFontEditDropDownContentControl1;
	}
}
