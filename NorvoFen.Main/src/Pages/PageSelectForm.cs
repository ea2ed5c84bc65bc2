/*
 * Dialog that copies the main window's page tree into its own tree, preselects the page given in
 * SelectedPage, and keeps SelectedPage in step with the user's choice. Each selection change
 * refreshes the UI and then copies the tree's selected page into SelectedPage. OK is enabled only
 * while a node is selected and the tree is in Page selection mode. Callers set SelectedPage and
 * the two child-page flags before showing the dialog, and read SelectedPage and IncludeChildPages
 * after it closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;

namespace NorvoFen.Main.Pages
{
	public class PageSelectForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Holds the caller's preselection until Load, then the tree's current selection; may be
		/// null, and is not reset when the dialog is cancelled.
		/// </summary>
		private WebPage _selectedPage;

		private System.ComponentModel.IContainer components;

		private PageSelectTreeControl pageTreeControl;

		private MyPanelControl panelControl1;

		private MySimpleButton buttonOK;

		private MySimpleButton buttonCancel;

		private MyCheckEdit includeChildPagesCheckBox;

		private FormBottomPanel formBottomPanel1;

		private MyThinBorderPanel myThinBorderPanel1;

		/// <summary>
		/// Reads and writes the checkbox directly, so it works any time after the constructor has
		/// created the controls.
		/// </summary>
		public bool IncludeChildPages
		{
			get
			{
				return this.includeChildPagesCheckBox.Checked;
			}
			set
			{
				this.includeChildPagesCheckBox.Checked = value;
			}
		}

		public WebPage SelectedPage
		{
			get
			{
				return this._selectedPage;
			}
			set
			{
				this._selectedPage = value;
			}
		}

		/// <summary>
		/// Only hides or shows the checkbox; IncludeChildPages still returns the checkbox state
		/// when it is hidden.
		/// </summary>
		public bool AllowIncludeChildPages
		{
			get
			{
				return this.includeChildPagesCheckBox.Visible;
			}
			set
			{
				this.includeChildPagesCheckBox.Visible = value;
			}
		}

		public PageSelectForm()
		{
			this._selectedPage = null;
			// The checkbox-backed properties need the controls created here before they are used.
			this.InitializeComponent();
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Does nothing in the designer, during application exit, or when the update controller
			// declines this update.
			if (!base.DesignMode && !MainHost.Instance.IsExiting && base.UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);
				// A selected node alone is not enough; a selection in any other mode keeps OK
				// disabled.
				if (this.pageTreeControl.TreeView.SelectedNode != null && this.pageTreeControl.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.Page)
				{
					this.buttonOK.Enabled = true;
				}
				else
				{
					this.buttonOK.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Runs when the dialog is first shown, so the properties the caller set beforehand are
		/// already in place.
		/// </summary>
		private void PageSelectForm_Load(object sender, EventArgs e)
		{
			if (!base.DesignMode)
			{
				base.CenterToParent();
				// The second argument tells the copy whether the main tree's root mode is Normal,
				// so the dialog's tree follows that mode.
				this.pageTreeControl.TreeView.FillFromOther(((MainForm)MainHost.Instance.ApplicationContext.MainForm).PageTreeControl.TreeView, ((MainForm)MainHost.Instance.ApplicationContext.MainForm).PageTreeControl.TreeView.RootMode == TreeRootMode.Normal);
				// When no page was given beforehand, page ID 0 is requested.
				this.pageTreeControl.TreeView.SelectPage(new PageSelectInformation
				{
					PageID = ((this._selectedPage != null) ? this._selectedPage.ID : 0),
					Source = PageSelectSource.Dialog
				});
				// Runs the selection handler once by hand, so the OK state and _selectedPage match
				// the preselected node before the user clicks anything.
				this.pageTreeControl_AfterSelect(null, null);
			}
		}

		/// <summary>
		/// Attached to the tree's AfterSelect and also called from Load with null arguments, which
		/// it never reads.
		/// </summary>
		private void pageTreeControl_AfterSelect(object sender, EventArgs eventArgs)
		{
			// DoUpdateUI reads the tree directly, not _selectedPage, so refreshing before the
			// assignment still gives the right OK state.
			base.PerformUpdateUI(null);
			// Replaces the page the caller passed in, so after the dialog closes SelectedPage
			// holds the tree's selection rather than the initial value.
			this._selectedPage = this.pageTreeControl.TreeView.SelectedPage;
		}

		protected override void Dispose(bool disposing)
		{
			// Child controls are disposed by base.Dispose through the form's Controls collection.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The bottom panel takes 44 of the 394 client pixels for the checkbox and buttons; the
		/// remaining 350 hold the tree inside 16 pixels of padding and a 1 pixel border. The
		/// buttons' DialogResult values close the dialog, and Accept and Cancel map Enter and Esc
		/// to them.
		/// </summary>
		private void InitializeComponent()
		{
			this.pageTreeControl = new PageSelectTreeControl();
			this.panelControl1 = new MyPanelControl();
			this.includeChildPagesCheckBox = new MyCheckEdit();
			this.buttonOK = new MySimpleButton();
			this.buttonCancel = new MySimpleButton();
			this.formBottomPanel1 = new FormBottomPanel();
			this.myThinBorderPanel1 = new MyThinBorderPanel();
			((System.ComponentModel.ISupportInitialize)this.panelControl1).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.includeChildPagesCheckBox.Properties).BeginInit();
			this.formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.myThinBorderPanel1).BeginInit();
			this.myThinBorderPanel1.SuspendLayout();
			base.SuspendLayout();
			this.pageTreeControl.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.pageTreeControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.pageTreeControl.Appearance.Options.UseFont = true;
			this.pageTreeControl.Appearance.Options.UseForeColor = true;
			this.pageTreeControl.Dock = DockStyle.Fill;
			this.pageTreeControl.Location = new Point(1, 1);
			this.pageTreeControl.Name = "pageTreeControl";
			this.pageTreeControl.Size = new Size(390, 316);
			this.pageTreeControl.TabIndex = 0;
			this.pageTreeControl.AfterSelect += this.pageTreeControl_AfterSelect;
			this.panelControl1.Appearance.BackColor = Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.myThinBorderPanel1);
			this.panelControl1.Dock = DockStyle.Fill;
			this.panelControl1.Location = new Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new Padding(16);
			this.panelControl1.Size = new Size(424, 350);
			this.panelControl1.TabIndex = 0;
			this.includeChildPagesCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.includeChildPagesCheckBox.Location = new Point(12, 12);
			this.includeChildPagesCheckBox.Name = "includeChildPagesCheckBox";
			this.includeChildPagesCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.includeChildPagesCheckBox.Properties.Appearance.Options.UseFont = true;
			this.includeChildPagesCheckBox.Properties.AutoWidth = true;
			this.includeChildPagesCheckBox.Properties.Caption = "Untergeordnete Seiten";
			this.includeChildPagesCheckBox.Size = new Size(162, 19);
			this.includeChildPagesCheckBox.TabIndex = 1;
			this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.InternalCaptionOffset = new Point(0, 0);
			this.buttonOK.InternalImageOffset = new Point(0, 0);
			this.buttonOK.Location = new Point(219, 8);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(93, 28);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
			this.buttonCancel.InternalImageOffset = new Point(0, 0);
			this.buttonCancel.Location = new Point(317, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(93, 28);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.WantDrawFocusRectangle = true;
			this.formBottomPanel1.Controls.Add(this.includeChildPagesCheckBox);
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Dock = DockStyle.Bottom;
			this.formBottomPanel1.Font = new Font("Segoe UI", 17f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new Point(0, 350);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new Size(424, 44);
			this.formBottomPanel1.TabIndex = 15;
			this.myThinBorderPanel1.Controls.Add(this.pageTreeControl);
			this.myThinBorderPanel1.Dock = DockStyle.Fill;
			this.myThinBorderPanel1.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.myThinBorderPanel1.Location = new Point(16, 16);
			this.myThinBorderPanel1.Name = "myThinBorderPanel1";
			this.myThinBorderPanel1.Padding = new Padding(1);
			this.myThinBorderPanel1.Size = new Size(392, 318);
			this.myThinBorderPanel1.TabIndex = 4;
			base.AcceptButton = this.buttonOK;
			base.Appearance.BackColor = Color.FromArgb(247, 247, 247);
			base.Appearance.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			base.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			base.Appearance.Options.UseBackColor = true;
			base.Appearance.Options.UseFont = true;
			base.Appearance.Options.UseForeColor = true;
			base.AutoScaleMode = AutoScaleMode.None;
			base.CancelButton = this.buttonCancel;
			base.ClientSize = new Size(424, 394);
			base.Controls.Add(this.panelControl1);
			base.Controls.Add(this.formBottomPanel1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.MinimumSize = new Size(430, 422);
			base.Name = "PageSelectForm";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Seite auswählen";
			base.Load += this.PageSelectForm_Load;
			((System.ComponentModel.ISupportInitialize)this.panelControl1).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.includeChildPagesCheckBox.Properties).EndInit();
			this.formBottomPanel1.ResumeLayout(false);
			this.formBottomPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.myThinBorderPanel1).EndInit();
			this.myThinBorderPanel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
