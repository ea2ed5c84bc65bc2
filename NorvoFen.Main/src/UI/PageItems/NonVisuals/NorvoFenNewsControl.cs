/*
 * Shows the latest news in an embedded web browser control whose layout comes from the control's
 * resources. When the control loads, it asks the application host for the "LatestNews" online
 * command URL, expands the common URL parameters in it, and navigates the browser there.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.PageItems.NonVisuals
{
	public class NorvoFenNewsControl : RuntimeGui.BaseControls.DevExpressXtraUserControlBase
	{
		private RuntimeGui.MiscControls.WebBrowserUserControl webBrowserControl;
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NorvoFenNewsControl()
		{
			//
			// Erforderlich für die Windows.Forms-Klassenkompositions-Designerunterstützung
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never creates the container, so it can stay null.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


                #region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt dieser Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorvoFenNewsControl));
			this.webBrowserControl = new NorvoFen.RuntimeGui.MiscControls.WebBrowserUserControl();
			this.SuspendLayout();
			// 
			// webBrowserControl
			// 
			resources.ApplyResources(this.webBrowserControl, "webBrowserControl");
			this.webBrowserControl.Name = "webBrowserControl";
			// 
			// NorvoFenNewsControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.webBrowserControl);
			this.Name = "NorvoFenNewsControl";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			// Calling the base first raises the Load event before navigation begins.
			base.OnLoad (e);
			// MainHost.Current must be available before the control loads.
			this.webBrowserControl.WebBrowser.Navigate(
				MainHost.Current.ExpandCommonUrlParameters(
				MainHost.Current.GetOnlineCommandUrl("LatestNews")));
		}
	}
}
