using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full {

	public partial class FullEditor {

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private MyListBoxControl categoriesListView;
		private MyBorderColorPropertyGridControl categoryContentPropertyGridControl;
		private Panel borderColorPanel;
		private Panel clippingPanel;
		private MyButtonEdit filterTextBox;
		private System.Windows.Forms.Timer filterTimer;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.categoriesListView = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal.MyListBoxControl();
			this.borderColorPanel = new System.Windows.Forms.Panel();
			this.clippingPanel = new System.Windows.Forms.Panel();
			this.categoryContentPropertyGridControl = new NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full.MyBorderColorPropertyGridControl();
			this.filterTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit();
			this.filterTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.categoriesListView)).BeginInit();
			this.borderColorPanel.SuspendLayout();
			this.clippingPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// categoriesListView
			// 
			this.categoriesListView.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.categoriesListView.Appearance.Options.UseFont = true;
			this.categoriesListView.Dock = System.Windows.Forms.DockStyle.Top;
			this.categoriesListView.Location = new System.Drawing.Point(0, 0);
			this.categoriesListView.Margin = new System.Windows.Forms.Padding(0);
			this.categoriesListView.Name = "categoriesListView";
			this.categoriesListView.Size = new System.Drawing.Size(181, 140);
			this.categoriesListView.TabIndex = 0;
			this.categoriesListView.WantDisabledBorder = false;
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
			this.borderColorPanel.Location = new System.Drawing.Point(0, 156);
			this.borderColorPanel.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
			this.borderColorPanel.Name = "borderColorPanel";
			this.borderColorPanel.Padding = new System.Windows.Forms.Padding(1);
			this.borderColorPanel.Size = new System.Drawing.Size(181, 214);
			this.borderColorPanel.TabIndex = 1;
			// 
			// clippingPanel
			// 
			this.clippingPanel.Controls.Add(this.categoryContentPropertyGridControl);
			this.clippingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clippingPanel.Location = new System.Drawing.Point(1, 1);
			this.clippingPanel.Margin = new System.Windows.Forms.Padding(0);
			this.clippingPanel.Name = "clippingPanel";
			this.clippingPanel.Size = new System.Drawing.Size(179, 212);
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
			this.categoryContentPropertyGridControl.Size = new System.Drawing.Size(181, 214);
			this.categoryContentPropertyGridControl.TabIndex = 0;
			this.categoryContentPropertyGridControl.ToolbarVisible = false;
			// 
			// filterTextBox
			// 
			this.filterTextBox.CueText = "Filter";
			this.filterTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.filterTextBox.Location = new System.Drawing.Point(0, 379);
			this.filterTextBox.Margin = new System.Windows.Forms.Padding(0, 9, 0, 0);
			this.filterTextBox.Name = "filterTextBox";
			this.filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.filterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.filterTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.filterTextBox.Properties.Appearance.Options.UseFont = true;
			this.filterTextBox.Properties.Appearance.Options.UseForeColor = true;
			this.filterTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.filterTextBox.Properties.AutoHeight = false;
			serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			serializableAppearanceObject1.Options.UseForeColor = true;
			serializableAppearanceObject1.Options.UseTextOptions = true;
			this.filterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Löschen", null, null, true)});
			this.filterTextBox.Properties.NullValuePrompt = null;
			this.filterTextBox.Size = new System.Drawing.Size(181, 30);
			this.filterTextBox.TabIndex = 2;
			this.filterTextBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.filterTextBox_ButtonClick);
			this.filterTextBox.EditValueChanged += new System.EventHandler(this.filterTextBox_EditValueChanged);
			this.filterTextBox.LocationChanged += new System.EventHandler(this.filterTextBox_LocationChanged);
			// 
			// filterTimer
			// 
			this.filterTimer.Tick += new System.EventHandler(this.filterTimer_Tick);
			// 
			// FullEditor
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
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
			((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion Vom Komponenten-Designer generierter Code
	}
}
