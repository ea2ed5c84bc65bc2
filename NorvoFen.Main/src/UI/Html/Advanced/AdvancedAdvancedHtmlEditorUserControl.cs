/*
 * Hosts an AdvancedHtmlEditorUserControl docked inside a panel and passes its value, modified flag
 * and browser through to that editor. The panel has Padding of 1 and the editor fills the rest, so
 * the panel's back color shows as a one-pixel frame around the editor. At run time the frame takes
 * the skin's border color. In the designer it keeps the ControlDark color set in
 * InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.General.Base;
using Zeta.EnterpriseLibrary.Windows.Common;
using SolsaRel.Skinning;

namespace NorvoFen.Main.UI.Html.Advanced
	{
	public class AdvancedAdvancedHtmlEditorUserControl : DevExpressXtraUserControlBase, IGetSetValue, NorvoFen.RuntimeGui.MiscControls.IModifyAware
		{
		private System.ComponentModel.IContainer components;
		private AdvancedHtmlEditorUserControl webBrowserEditor;
		private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;

		public AdvancedAdvancedHtmlEditorUserControl()
			: base()
			{
			this.InitializeComponent();

			// The skin color is applied only at run time, so the designer keeps ControlDark.
			if (this.DesignMode == false)
				{
				this.panelControl1.BackColor = SkinHelper.FormElementThinBorderColor;
				}
			}

		public AdvancedHtmlEditorUserControl WebBrowserEditor
			{
			get { return this.webBrowserEditor; }
			}

		public AdvancedExtendedWebBrowserEditorControlBase WebBrowser
			{
			get
				{
				return this.webBrowserEditor.WebBrowser;
				}
			}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object ControlValue
			{
			get
				{
				// In the designer the getter returns null and the setter drops the value, so the
				// inner editor's value is only used at run time; the attributes keep the property
				// out of the property grid and designer serialization.
				if ((this.DesignMode == false))
					{
					return ((IGetSetValue)this.webBrowserEditor).ControlValue;
					}

				return null;
				}
			set
				{
				if ((this.DesignMode == false))
					{
					((IGetSetValue)this.webBrowserEditor).ControlValue = value;
					}
				}
			}

		public bool IsModified
			{
			get
				{
				return this.webBrowserEditor.IsModified;
				}
			set
				{
				this.webBrowserEditor.IsModified = value;
				}
			}

		protected override void Dispose(bool disposing)
			{
			if (disposing && this.components != null)
				{
				this.components.Dispose();
				}
			base.Dispose(disposing);
			}

		private void InitializeComponent()
			{
			this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
			this.webBrowserEditor = new AdvancedHtmlEditorUserControl();
			((ISupportInitialize)this.panelControl1).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = SystemColors.ControlDark;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.webBrowserEditor);
			this.panelControl1.Dock = DockStyle.Fill;
			this.panelControl1.Location = new Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new Padding(1);
			this.panelControl1.Size = new Size(858, 569);
			this.panelControl1.TabIndex = 2;
			// 
			// webBrowserEditor
			// 
			this.webBrowserEditor.Dock = DockStyle.Fill;
			this.webBrowserEditor.IsModified = false;
			this.webBrowserEditor.Language2 = null;
			this.webBrowserEditor.Location = new Point(1, 1);
			this.webBrowserEditor.MinimumSize = new Size(20, 20);
			this.webBrowserEditor.Name = "webBrowserEditor";
			this.webBrowserEditor.Size = new Size(856, 567);
			this.webBrowserEditor.TabIndex = 1;
			// 
			// AdvancedAdvancedHtmlEditorUserControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.panelControl1);
			this.Name = "AdvancedAdvancedHtmlEditorUserControl";
			this.Size = new Size(858, 569);
			((ISupportInitialize)this.panelControl1).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			}
		}
	}
