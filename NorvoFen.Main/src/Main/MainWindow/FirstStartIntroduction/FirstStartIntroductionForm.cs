/*
 * Shows the first-start introduction as a fixed dialog hosting a Chromium page. On Load it applies
 * a saved or default client size, creates the browser and exposes a ScriptTarget through which the
 * page can close the form, set its title, open web or mail links, read sizes, resize and log.
 * Navigation requested before the browser is ready is held and replayed once it reports
 * initialization.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CefSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.Html.CefSharp;
using NorvoFen.Main.Main.MainWindow.FirstStartIntroduction.Browser;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor.EditorBrowserScriptCommunication;
using SkinningConfiguration = NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.Main.MainWindow.FirstStartIntroduction
{
	public class FirstStartIntroductionForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Applied on Load before any saved size, so it replaces the designer's 484 by 512.
		/// </summary>
		private static readonly Size initialDefaultSize = new Size(700, 650);

		private bool _isInitialized;

		internal BrowserInstanceInformation BrowserInfo { get; private set; }

		public FirstStartIntroductionForm()
		{
			_preInitNavigateTo = FirstStartIntroductionHelper.GetUrl();

			components = null;

			InitializeComponent();

			if (!DesignModeHelper.IsDesignMode)
				BackColor = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
		}

		/// <summary>
		/// Holds a URL waiting for the browser; null means nothing is pending, and an empty string,
		/// stored by Navigate(null) before readiness, is never replayed.
		/// </summary>
		private string _preInitNavigateTo;

		private IContainer components;

		private void initialize()
		{
			if (_isInitialized)
				return;

			// This form serves as owner form, parent and script host; the constructor's URL is
			// cleared and passed as the entry URL, so only later queued URLs get replayed.
			var handler = this;
			var url = _preInitNavigateTo;
			_preInitNavigateTo = null;

			BrowserInfo = BrowserHelper.CreateAndBind(this, handler, this, true, url);
			// Runs after the handler added inside CreateAndBind, which already sets the same flag,
			// then replays any queued URL.
			BrowserInfo.Browser.IsBrowserInitializedChanged += delegate
			{
				BrowserInfo.IsBrowserInitialized = true;
				checkHandlePreInitText();
			};

			BrowserHelper.BindDevToolsF12(this, handler);

			handler.KeyPreview = true;

			_isInitialized = true;
		}

		private void checkHandlePreInitText()
		{
			if (!string.IsNullOrEmpty(_preInitNavigateTo))
			{
				var url = _preInitNavigateTo;
				_preInitNavigateTo = null;

				Navigate(url);
			}
		}

		/// <summary>
		/// Loads only when both initialization steps are done, trimming the URL and falling back to
		/// the start URL for blank input; earlier calls overwrite the pending URL, so the last one
		/// wins.
		/// </summary>
		public void Navigate(string url)
		{
			if (_isInitialized && BrowserInfo.IsBrowserInitialized)
			{
				if (string.IsNullOrWhiteSpace(url))
					url = FirstStartIntroductionHelper.GetUrl();

				BrowserInfo.Browser.Load(url.Trim());
			}
			else
			{
				_preInitNavigateTo = url ?? string.Empty;
			}
		}

		private void doInitialize()
		{
			initialize();
	
			// The page reaches DispatchScriptCall through the "norvoFenCallerAsync" object;
			// renaming it breaks the page's script calls.
			BrowserInfo.Browser.JavascriptObjectRepository.Register("norvoFenCallerAsync", new ScriptTarget(this), true, BindingOptions.DefaultBinder);
		}

		/// <summary>
		/// Results go back to the page as strings; steps that touch the form go through
		/// FormHelper.SyncInvoke so they run on its thread.
		/// </summary>
		public sealed class ScriptTarget
		{
			public ScriptTarget(FirstStartIntroductionForm form)
			{
				Form = form;
			}

			public FirstStartIntroductionForm Form { get; }

			/// <summary>
			/// Methode, welche vom generellen Scriptingcode aus aufgerufen wird.
			/// </summary>
			public string DispatchScriptCall(string function, string key)
			{
				LogCentral.Current.Info("[FirstStartIntroductionForm] Skript-Aufruf für Funktion '" + function + "' und folgendem Wert erhalten: '" + key + "'.");

				try
				{
					switch (function)
					{
						case nameof (Close):
							FormHelper.SyncInvoke(Form, () =>
							{
								Form.Close();
							});
							return string.Empty;

						case "SetTitle":
							FormHelper.SyncInvoke(Form, () =>
							{
								Form.Text = key;
							});
							return string.Empty;

						case "OpenUrl":
							{
								// Only absolute http, https and mailto URIs reach Process.Start;
								// anything else is ignored without an error.
								if (Uri.TryCreate(key, UriKind.Absolute, out var uri) &&
								    (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto))
									Process.Start(key);
								return string.Empty;
							}

						case "GetDesktopSize":
							{
								var desktopSize = Size.Empty;

								FormHelper.SyncInvoke(Form, () =>
								{
									var screen = Screen.FromControl(Form);

									desktopSize = screen.WorkingArea.Size;
								});

								return JsonConvert.SerializeObject(desktopSize);
							}

						case "GetWindowSize":
							{
								var windowSize = Size.Empty;

								FormHelper.SyncInvoke(Form, () =>
								{
									windowSize = Form.Size;
								});

								return JsonConvert.SerializeObject(windowSize);
							}

						case "ResizeWindow":
							{
								// Expects JSON such as {"width":800,"height":600}; malformed JSON
								// throws and is logged and rethrown below.
								var parsed = JObject.Parse(key);
								var width = ConvertHelper.ToInt32(parsed["width"]);
								var height = ConvertHelper.ToInt32(parsed["height"]);

								FormHelper.SyncInvoke(Form, () =>
								{
									resizeWindow(width, height);
								});
								return string.Empty;
							}

						case "Log":
							LogCentral.Current.Info("[FirstStartIntroductionForm] [Log] " + key);
							return string.Empty;
					}

					// Unknown function names fall through to this exception, which the catch logs
					// and rethrows.
					throw new UnhandledHostApiCallException(function);
				}
				catch (Exception ex)
				{
					LogCentral.Current.Error(ex, "Error during JavaScript script call dispatching of function „" + function + "“, parameters „" + key + "“.");
					throw;
				}
			}

			private void resizeWindow(int width, int height)
			{
				// Sides from 51 to 3999 are accepted, as on Load; 800 by 600 applies and centers,
				// while 50 or 4000 is ignored.
				if (width <= 50 || height <= 50)
					return;

				if (width >= 4000 || height >= 4000)
					return;

				var size = new Size(width, height);
				Form.ClientSize = size;

				Form.Center();
			}
		}

		private void Center()
		{
			CenterToParent();
		}

		private void FirstStartIntroductionForm_Load(object sender, EventArgs e)
		{
			if (DesignModeHelper.IsDesignMode)
				return;

			ClientSize = initialDefaultSize;

			// The saved value is 'width|height'; '900|700' gives a 900 by 700 client area centered
			// on the parent, while one part or an out-of-range side keeps 700 by 650.
			var sizeSerialized = PersistanceHelper.RestoreValue("firstStartIntroductionForm.initialClientSize")?.ToString();

			if (!string.IsNullOrEmpty(sizeSerialized))
			{
				var a = sizeSerialized.Split(new[] { '|' });

				if (a.Length == 2)
				{
					var width = ConvertHelper.ToInt32(a[0]);
					var height = ConvertHelper.ToInt32(a[1]);

					if (width > 50 && height > 50 && width < 4000 && height < 4000)
					{
						var size = new Size(width, height);
						ClientSize = size;
						CenterToParent();
					}
				}
			}

			doInitialize();
		}

		private void FirstStartIntroductionForm_Shown(object sender, EventArgs e)
		{
			Activate();
			Focus();
			Select(); // Sonst bekommt der Chromium keinen Fokus...
			BrowserInfo.Browser.Focus();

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
			var resources = new ComponentResourceManager(typeof(FirstStartIntroductionForm));
			SuspendLayout();
			// 
			// FirstStartIntroductionForm
			// 
			Appearance.BackColor = Color.FromArgb(250, 250, 250);
			Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(484, 512);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon) resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FirstStartIntroductionForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "NorvoFen";
			Load += FirstStartIntroductionForm_Load;
			Shown += FirstStartIntroductionForm_Shown;
			ResumeLayout(false);
		}
	}
}
