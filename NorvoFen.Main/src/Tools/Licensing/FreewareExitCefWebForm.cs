/*
 * Shows a fixed-size dialog that hosts an embedded CefSharp browser loading the freeware exit
 * page. The browser is created and added in the Load handler rather than in the constructor, so it
 * exists by the time Shown moves focus into it. Page script calls back into the application
 * through the nested ScriptTarget, which can close this form, open a web or mail link with the
 * system handler, or show the license dialog.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.Html.CefSharp;
using NorvoFen.Main.Main;

namespace NorvoFen.Main.Tools.Licensing
{
	public class FreewareExitCefWebForm : DevExpressXtraFormBase
	{
		#region Members

		private NorvoFenCefSharpWebBrowserControl _browser;

		private IContainer components;

		#endregion

		#region Constructor

		public FreewareExitCefWebForm()
		{
			components = null;

			InitializeComponent();

			// Skin colours and taskbar visibility are applied only at run time, and this overrides
			// the ShowInTaskbar false set in InitializeComponent.
			if (DesignModeHelper.IsDesignMode == false)
			{
				BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;

				ShowInTaskbar = true;
			}
		}

		#endregion

		#region Methods

		private void doInitialize()
		{
			_browser = new NorvoFenCefSharpWebBrowserControl(FreewareEditHelper.GetUrl(), null)
			{
				Dock = DockStyle.Fill
			};

			Controls.Add(_browser);

			// Exposes ScriptTarget's public methods to page script as norvoFenCallerAsync; only
			// Close, OpenUrl and LicenseDialog are public.
			_browser.JavascriptObjectRepository.Register("norvoFenCallerAsync",
														 new ScriptTarget(this),
														 true,
														 CefSharp.BindingOptions.DefaultBinder);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(FreewareExitCefWebForm));
			SuspendLayout();
			Appearance.BackColor = Color.FromArgb(250, 250, 250);
			Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(484, 512);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FreewareExitCefWebForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "NorvoFen";
			Load += FreewareExitCefWebForm_Load;
			Shown += FreewareExitCefWebForm_Shown;
			ResumeLayout(false);
		}

		#endregion

		#region Events

		private void FreewareExitCefWebForm_Load(object sender, EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				doInitialize();
			}
		}

		private void FreewareExitCefWebForm_Shown(object sender, EventArgs e)
		{
			Activate();
			Focus();
			Select();

			_browser.Focus();
		}

		#endregion

		public sealed class ScriptTarget
		{
			#region Constructor

			public ScriptTarget(Form form)
			{
				Form = form;
			}

			#endregion

			#region Properties

			public Form Form { get; }

			#endregion

			#region Methods

			public void Close()
			{
				Form.Close();
			}

			public void OpenUrl(string url)
			{
				Uri uri;
				// Only absolute http, https and mailto URIs are handed to Process.Start, and
				// anything else coming from page script, including relative or malformed strings,
				// is ignored without error.
				if (Uri.TryCreate(url, UriKind.Absolute, out uri)
				 && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto))
				{
					Process.Start(uri.AbsoluteUri);
				}
			}

			public void LicenseDialog()
			{
				Main.MainWindow.Operations.EditProject.LicensingController.ShowLicenseDialog(false, null, false);
			}

			#endregion
		}
	}
}
