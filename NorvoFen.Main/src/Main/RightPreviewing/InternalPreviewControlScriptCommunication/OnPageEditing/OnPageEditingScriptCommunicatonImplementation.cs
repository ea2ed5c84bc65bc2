/*
 * Serves as the desktop-side backend for on-page editing in an embedded Chromium preview. Each
 * public method takes an API model sent by the page script, resolves the matching project objects
 * and converts the outcome into a result API model. Many methods open a modal WinForms dialog on
 * the owner's UI thread through FormHelper.SyncInvoke, and most of those then hand focus back to
 * the owner control and the browser. Live-preview callbacks push interim values to the page
 * through the live-changes notifier while a dialog is still open. The class also implements
 * IBackendServerCaller so that the web-font controller can reach the web service, or download data
 * through the proxy-protected web client.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CefSharp.WinForms;
using MoreLinq;
using Newtonsoft.Json;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendBase;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;
using TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectControl.ColorPicker;
using ZetaColorTools;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.App.AdditionalClientSettings;
using NorvoFen.Main.Assets.Images.Edit;
using NorvoFen.Main.Assets.Images.Main;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ColorSelection;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Layout.Fonts.Selection;
using NorvoFen.Main.Main.LeftLayoutSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.PageContent.Articles;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelectSimple;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Pages.Edit;
using NorvoFen.Main.WebAccess;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBase.App.AdditionalClientSettings;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Http;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesCaching;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Rendering.SingleArticle;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImageSimple;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing
{
	/// <summary>
	/// Instances are bound to one owner control and one browser, and every dialog opened here is
	/// parented to that owner.
	/// </summary>
	internal sealed class OnPageEditingScriptCommunicatonImplementation : IBackendServerCaller
	{
		/// <summary>
		/// Focus target after dialogs close; ensureMainBrowserFocus accesses it with ?. so a null
		/// browser is tolerated.
		/// </summary>
		readonly ChromiumWebBrowser _browser;
		/// <summary>
		/// Used both as the invoke target that marshals work to the UI thread and as the parent
		/// window for modal dialogs.
		/// </summary>
		readonly Control _ownerControl;

		public OnPageEditingScriptCommunicatonImplementation(IWin32Window owner, ChromiumWebBrowser browser)
		{
			_browser = browser;
			// The cast throws InvalidCastException at construction if the owner window is not a
			// Control, so a wrong owner fails here rather than at the first dialog.
			_ownerControl = (Control) owner;
		}

		/// <summary>
		/// Builds the font controller with this instance as its server caller and reads AllFonts
		/// once; only the count is logged and the list itself is discarded.
		/// </summary>
		public void EnsureWebFonts()
		{
			IEnumerable<GoogleFontModel> availableWebFonts =
				new WebFontsBusinessController(new AdditionalClientSettingsEnvironment(), MainHost.Instance, this).AllFonts;
			LogCentral.Current.Info($"{availableWebFonts.Count()} web fonts found.");
		}

		/// <summary>
		/// Read through MainHost on every access, so it always refers to the project that is
		/// current at the time of the call.
		/// </summary>
		static WebProject Project
		{
			get { return MainHost.Instance.Project; }
		}

		/// <summary>
		/// Throws InvalidCastException if the application's main form is not a MainForm.
		/// </summary>
		static MainForm RealMainForm
		{
			get { return (MainForm) MainHost.Instance.ApplicationContext.MainForm; }
		}

		#region IBackendServerCaller implementation

		// IBackendServerCaller:
		IEnumerable<Tuple<string, object>> IBackendServerCaller.CallServer(IEnumerable<Tuple<string, object>> information,
			bool allowOffline)
		{
			// Stays null if the proxy-protected action never assigns it, which makes the method
			// return null at the end.
			CallResult result = null;
			// With allowOffline set, an unreachable server yields null instead of an exception.
			// Otherwise the helper is called with a message saying an internet connection is
			// needed to download the web-font list.
			if (allowOffline)
			{
				// If in offline mode, return failure if internet is not available.
				if (!InternetConnectionChecker.IsRalvenorWebServerAvailable(false)) return null;
			}
			else
			{
				InternetConnectionCheckerHelper.CheckOrThrowRalvenorWebServerNotAvailable(
					"Für den Download der Webfonts-Liste müssen Sie mit dem Internet verbunden sein.");
			}

			// The call runs inside ProxyProtect with the active form as owner. Each tuple becomes
			// an ObjectValue key/value pair, and null information sends null Values.
			ProxyProtect.DoProxyProtect(WebServiceManager.Current.MiscHelperWS, MainHost.GetIntelligentActiveForm(),
				() =>
				{
					MiscHelper.MiscHelper ws = WebServiceManager.Current.MiscHelperWS;
					result = ws.Call(new CallInformation
					{
						Values = information?.Select(i => new ObjectValue {Key = i.Item1, Value = i.Item2}).ToArray()
					});
				});

			// Null is returned if either the result or its Values is null, not an empty sequence.
			// The Select is lazy and maps each pair back to a tuple when enumerated.
			return result?.Values?.Select(v => new Tuple<string, object>(v.Key, v.Value));
		}

		// IBackendServerCaller:
		byte[] IBackendServerCaller.DirectDownloadData(string url, string userAgent)
		{
			byte[] result = null;
			// A new client is created for each call and disposed by the using block, so the
			// user-agent header is added fresh each time and does not accumulate.
			ProxyProtect.DoProxyProtect(WebServiceManager.Current.MiscHelperWS, MainHost.GetIntelligentActiveForm(), () =>
			{
				using (WebClientEnhanced webClient = WebServiceManager.Current.NewWebClient())
				{
					LogCentral.Current.Info($"Downloading from URL „{url}“.");
					webClient.Headers.Add("user-agent", userAgent);
					result = webClient.DownloadData(url);
				}
			});
			return result;
		}

		// IBackendServerCaller:
		bool IBackendServerCaller.IsOnline
		{
			get { return InternetConnectionChecker.IsRalvenorWebServerAvailable(false); }
		}

		#endregion

		#region Direct editing actions

		/// <summary>
		/// Opens the image management form with the asset preselected, then returns the asset's
		/// view model for the current page.
		/// </summary>
		public OnPageEditingShowImageInImageManagementFormResultApiModel ShowImageInImageManagementForm(
			OnPageEditingShowImageInImageManagementFormApiModel model, int currentPageId)
		{
			WebImageAsset imageAsset =
				MainHost.Instance.Project.AssetManager.GetImageAssetByObjectIDLazy(model.ImageOid);
			// SyncInvoke runs the lambda on the owner's UI thread and waits, so the dialog is
			// closed before the result is built below.
			FormHelper.SyncInvoke(_ownerControl, () =>
			{
				using (var form = new AssetManagementImagesForm
				{
					SelectedAsset = imageAsset
				})
				{
					form.ShowDialog(_ownerControl);
					ensureMainBrowserFocus();
				}
			});
			// Null when the OID matches no asset; the flag is then not set and null goes back to
			// the page.
			OnPageEditingShowImageInImageManagementFormResultApiModel result = imageAsset?.ToViewModel4(Project, currentPageId);
			if (result != null) result.DidChange = true; // can't tell, anyway.
			return result;
		}

		/// <summary>
		///     Wähle eine Farbe in einem reinen Farbauswahldialog.
		/// </summary>
		public OnPageEditingPickColorResultApiModel PickColor(OnPageEditingPickColorApiModel model)
		{
			var result = new OnPageEditingPickColorResultApiModel();
			// Cancelling leaves Success at its default and sets Color to null, so the page can
			// tell OK from cancel by either field.
			FormHelper.SyncInvoke(_ownerControl, () =>
			{
				using (var form = new ColorPickerForm())
                {
					if (form.ShowDialog(_ownerControl) == DialogResult.OK)
					{
						// The chosen color is returned as an HTML color string produced by
						// ColorConvertingHelper.
						result.Color = ColorConvertingHelper.Instance.ConvertColorToHtmlColor(form.SelectedColor);
						result.Success = true;
					}
					else
					{
						result.Color = null;
					}

					ensureMainBrowserFocus();
				}
			});
			return result;
		}

		/// <summary>
		///     Wähle eine Farbe mit der spezialisierten Farb-Selektionsoberfläche.
		/// </summary>
		public OnPageEditingSelectColorResultApiModel SelectColor(OnPageEditingSelectColorApiModel model, out string inputModelTransformed)
		{
			// Opens the full color selection dialog for a color field of an article, column,
			// paragraph or container, and previews every interim color live on the page.
			var result = new OnPageEditingSelectColorResultApiModel();
			string temp = null;
			FormHelper.SyncInvoke(_ownerControl, () =>
			{
				WebArticle article = null;
				WebParagraphColumn column = null;
				WebParagraph paragraph = null;
				WebContainer container = null;

				IArticleLike al;
				SelectionType selectionType;

				// The scope picks the manager to query and the single local that gets set; the
				// other three stay null. For example, scope Paragraph with ID 42 sets only
				// paragraph and uses PrimaryType Paragraph, and this shape is passed on in the
				// selection information. An unknown scope throws.
				switch (model.ZpLeScope)
				{
					case ScopeType.Article:
						selectionType = SelectionType.Article;
						article = Project.ArticleManager.GetArticleByID(model.ID);
						al = article;
						break;
					case ScopeType.Column:
						selectionType = SelectionType.Column;
						column = Project.ParagraphColumnManager.GetParagraphColumnByID(model.ID);
						al = column;
						break;
					case ScopeType.Paragraph:
						selectionType = SelectionType.Paragraph;
						paragraph = Project.ParagraphManager.GetParagraphByID(model.ID);
						al = paragraph;
						break;
					case ScopeType.Container:
						selectionType = SelectionType.Container;
						container = Project.ContainerManager.GetContainerByID(model.ID);
						al = container;
						break;
					default:
						throw new ArgumentOutOfRangeException(nameof(model.ZpLeScope), model.ZpLeScope, null);
				}

				// A lookup miss throws, and the indented JSON of the request model is attached
				// under "Model" in the exception data for diagnosis.
				if (al == null)
				{
					var ex = new Exception("Kein Objekt gefunden für Farbauswahl-Eingabe.")
					{
						Data = {["Model"] = JsonConvert.SerializeObject(model, Formatting.Indented)}
					};
					throw ex;
				}

				ColorConvertingHelper cc = ColorConvertingHelper.Instance;
				// The stored value is read as an HTML color string; a missing field gives null.
				// The raw string is kept in temp and returned through the out parameter, so the
				// caller receives the value as it was before editing.
				string cHtml = al.Values.GetValue(model.FieldName)?.ToString();
				Color? c = cc.ConvertHtmlColorToColor(cHtml);
				temp = cHtml;
				// The dialog is placed at the page-supplied Left/Top position. Each interim color
				// is written into the object's values and the live page is told to refresh for
				// that selection.
				ColorSelectionDialogResult csdResult = ColorSelectHelper.DoSelectColorWithDialog(_ownerControl, c, null, null, true, new Point(model.Left, model.Top), color =>
				{
					al.Values[model.FieldName] = cc.ConvertColorToHtmlColor(color);
					var selectionInformation = new InlineEditingSelectionInformation
					{
						Container = container,
						Paragraph = paragraph,
						Column = column,
						Article = article,
						Scope = model.ZpLeScope,
						PrimaryType = selectionType
					};
					new OnPageEditingNotifyCefFromLiveChangesController().UpdateToLayoutInlineEditing(selectionInformation);
				});
				// Only an OK close that carries a color counts as success; every other outcome
				// reports a null color and Success false.
				if (csdResult.ClosedWithOK && csdResult.SelectedColor != null)
				{
					result.Color = cc.ConvertColorToHtmlColor(csdResult.SelectedColor.Value);
					result.Success = true;
				}
				else
				{
					result.Color = null;
					result.Success = false;
				}
				ensureMainBrowserFocus();
			});
			inputModelTransformed = temp;
			return result;
		}

		/// <summary>
		///     Wähle eine Farbe mit der spezialisierten Farb-Selektionsoberfläche.
		/// </summary>
		public OnPageEditingSelectColorSimpleResultApiModel SelectColorSimple(OnPageEditingSelectColorSimpleApiModel model, out string inputModelTransformed)
		{
			// Works from the page-supplied CurrentColor alone, with no project object involved.
			// That input string is passed back unchanged through the out parameter.
			var result = new OnPageEditingSelectColorSimpleResultApiModel();
			string temp = null;
			FormHelper.SyncInvoke(_ownerControl, () =>
			{
				ColorConvertingHelper cc = ColorConvertingHelper.Instance;
				string cHtml = model.CurrentColor;
				Color? c = cc.ConvertHtmlColorToColor(cHtml);
				temp = cHtml;
				ColorSelectionDialogResult csdResult = ColorSelectHelper.DoSelectColorWithDialog(_ownerControl, c, null, null, true, new Point(model.Left, model.Top), color =>
				{
				});
				if (csdResult.ClosedWithOK && csdResult.SelectedColor != null)
				{
					result.Color = cc.ConvertColorToHtmlColor(csdResult.SelectedColor.Value);
					result.Success = true;
				}
				else
				{
					result.Color = null;
					result.Success = false;
				}
				ensureMainBrowserFocus();
			});
			inputModelTransformed = temp;
			return result;
		}

		/// <summary>
		///     Wähle ein Css-Background mit der spezialisierten CssBackgroundImage-Selektionsoberfläche.
		/// </summary>
		public OnPageEditingSelectCssBackgroundImageResultApiModel SelectCssBackgroundImage(OnPageEditingSelectCssBackgroundImageApiModel model, out StringObjectDictionary inputModelTransformed)
		{
			// Opens the CSS background-image dialog for a field of the scoped object and streams
			// interim values to the live page.
			var result = new OnPageEditingSelectCssBackgroundImageResultApiModel();
			// Filled below with the current background model, with its image OIDs turned into
			// preview URLs, and handed back through the out parameter.
			var temp = new StringObjectDictionary();
			FormHelper.SyncInvoke(_ownerControl, () =>
			{
				WebArticle article = null;
				WebParagraphColumn column = null;
				WebParagraph paragraph = null;
				WebContainer container = null;

				IArticleLike al;
				SelectionType selectionType;

				switch (model.ZpLeScope)
				{
					case ScopeType.Article:
						selectionType = SelectionType.Article;
						article = Project.ArticleManager.GetArticleByID(model.ID);
						al = article;
						break;
					case ScopeType.Column:
						selectionType = SelectionType.Column;
						column = Project.ParagraphColumnManager.GetParagraphColumnByID(model.ID);
						al = column;
						break;
					case ScopeType.Paragraph:
						selectionType = SelectionType.Paragraph;
						paragraph = Project.ParagraphManager.GetParagraphByID(model.ID);
						al = paragraph;
						break;
					case ScopeType.Container:
						selectionType = SelectionType.Container;
						container = Project.ContainerManager.GetContainerByID(model.ID);
						al = container;
						break;
					default:
						throw new ArgumentOutOfRangeException(nameof(model.ZpLeScope), model.ZpLeScope, null);
				}

				// Here a missing object is not rejected: al?.Values and al?.Style pass null on to
				// the controller and the dialog.
				CssBackgroundImageSelectSimpleModel currentModel =
					CssBackgroundImageSelectSimpleController.GetModel(al?.Values, model.FieldName);

				// Serializes the current model into temp under the field name, with each image OID
				// replaced by a preview-server URL, so the page receives a displayable form of the
				// starting value.
				CssBackgroundImageSelectSimpleController.PutModel(temp, model.FieldName, currentModel,
					imagOid => { return transformImageOidToUrl(imagOid); });

				CssBackgroundImageSelectSimpleModel resultModel = CssBackgroundImageSelectHelper.DoSelectCssBackgroundImageWithDialog(_ownerControl, model.FieldName,
					currentModel, al?.Style, false, new Point(model.Left, model.Top), value =>
					{
						var values = new StringObjectDictionary();
						CssBackgroundImageSelectSimpleController.PutModel(values, model.FieldName, value,
							imagOid => { return transformImageOidToUrl(imagOid); });
						var selectionInformation = new InlineEditingSelectionInformation
						{
							Container = container,
							Paragraph = paragraph,
							Column = column,
							Article = article,
							Scope = model.ZpLeScope,
							PrimaryType = selectionType,
							AdditionalValuesForSerialization = values
						};
						new OnPageEditingNotifyCefFromLiveChangesController().UpdateToLayoutInlineEditing(selectionInformation);
					});

				// A null model from the dialog means it was cancelled, and the result reports no
				// values and Success false.
				if (resultModel == null)
				{
					result.Values = null;
					result.Success = false;
				}
				else
				{
					// The final model goes through the same URL-converting serialization as the
					// interim values, so the page applies both the same way.
					var values = new StringObjectDictionary();
					CssBackgroundImageSelectSimpleController.PutModel(values, model.FieldName, resultModel,
						imagOid => { return transformImageOidToUrl(imagOid); });
					result.FieldName = model.FieldName;
					result.Values = values;
					result.Success = true;
				}

				ensureMainBrowserFocus();
			});
			inputModelTransformed = temp;
			return result;
		}

		/// <summary>
		///     Bearbeite ein Bild mit der Bildbearbeitungsoberfläche.
		/// </summary>
		public OnPageEditingEditImageResultApiModel EditImage(OnPageEditingEditImageApiModel model, int currentPageId)
		{
			// Lazy lookup by OID. If the asset is not found, the editor still runs with null and
			// the method returns null.
			WebImageAsset imageAsset =
				MainHost.Instance.Project.AssetManager.GetImageAssetByObjectIDLazy(model.ImageOid);
			bool didOK = false;
			FormHelper.SyncInvoke(_ownerControl, () =>
			{
				didOK = AssetManagementImagesUIEditingController.EditImage(imageAsset);
				ensureMainBrowserFocus();
			});
			OnPageEditingEditImageResultApiModel result = imageAsset?.ToViewModel3(Project, currentPageId);
			// DidChange mirrors the editor's OK result, unlike ShowImageInImageManagementForm,
			// which always reports true.
			if (result != null) result.DidChange = didOK;
			return result;
		}

		/// <summary>
		///     Zeige einen Message Box und liefere das Ergebnis abhängig von der ausgewählten Schaltfläche.
		/// </summary>
		public OnPageEditingShowMessageBoxResultApiModel ShowMessageBox(OnPageEditingShowMessageBoxApiModel model)
		{
			var result = new OnPageEditingShowMessageBoxResultApiModel();
			FormHelper.SyncInvoke(_ownerControl, () =>
			{
				// An empty Icon gives Asterisk. Otherwise the name is parsed case-insensitively,
				// e.g. "warning" becomes MessageBoxIcon.Warning, and an unknown name makes
				// Enum.Parse throw. Default indices 0, 1 and 2 map to Button1 to Button3, and any
				// other index throws.
				var info = new MyMessageBoxInformation
				{
					Owner = _ownerControl,
					Text = model.Text,
					Icon = string.IsNullOrEmpty(model.Icon)
						? MessageBoxIcon.Asterisk
						: (MessageBoxIcon) Enum.Parse(typeof(MessageBoxIcon), model.Icon, true),
					Buttons = transformButtons(model.Buttons),
					DefaultButton = model.DefaultButtonIndex switch
					{
						0 => MessageBoxDefaultButton.Button1,
						1 => MessageBoxDefaultButton.Button2,
						2 => MessageBoxDefaultButton.Button3,
						_ => throw new ArgumentOutOfRangeException(nameof(model.DefaultButtonIndex),
							model.DefaultButtonIndex, null)
					}
				};

				// Every button with a non-blank caption has its Type parsed case-insensitively as
				// a DialogResult, e.g. "yes" becomes DialogResult.Yes, and that button's text is
				// replaced. An unparsable Type throws.
				if (model.Buttons != null && model.Buttons.Any())
				{
					foreach (OnPageEditingShowMessageBoxApiButtonModel button in model.Buttons)
					{
						if (!string.IsNullOrWhiteSpace(button.Caption))
						{
							var dialogResult = (DialogResult) Enum.Parse(typeof(DialogResult), button.Type, true);
							info.SetButtonText(dialogResult, button.Caption);
						}
					}
				}
				DialogResult dr = MainHost.Instance.MessageBoxShow(info);
				// The page receives the enum name of the chosen button, e.g. "Cancel".
				result.DialogResult = dr.ToString();
			});
			return result;
		}

		/// <summary>
		/// If the page sends image data, it is imported from Base64 without any dialog. Otherwise
		/// the quick-import dialog is shown and focus is restored afterwards. A null asset from
		/// either path yields null.
		/// </summary>
		public OnPageEditingInsertImageResultApiModel InsertImage(OnPageEditingInsertImageApiModel model, int currentPageId)
		{
			WebImageAsset imageAsset = null;
			if (!string.IsNullOrEmpty(model.ImageData))
			{
				FormHelper.SyncInvoke(_ownerControl, () =>
				{
					imageAsset = AssetManagementImagesUIHelper.ImportImageFromBase64FromHtmlEditor(model.ImageData);
				});
			}
			else
			{
				FormHelper.SyncInvoke(_ownerControl, () =>
				{
					imageAsset = AssetManagementImagesUIHelper.QuickImportInlineImageFromWithinHtmlEditor();
					ensureMainBrowserFocus();
				});
			}
			return imageAsset?.ToViewModel(Project, currentPageId);
		}

		/// <summary>
		/// Has no UI; an unknown OID gives null.
		/// </summary>
		public OnPageEditingImageForImageOidApiModel GetImageForImageOid(string imageOid, int currentPageId)
		{
			WebImageAsset imageAsset = Project.AssetManager.GetImageAssetByObjectIDLazy(imageOid);
			return imageAsset?.ToViewModel2(Project, currentPageId);
		}

		/// <summary>
		/// Pre-fills the hyperlink dialog from the request. Cancelling leaves re null, so the page
		/// receives null.
		/// </summary>
		public OnPageEditingInsertLinkResultApiModel InsertLink(OnPageEditingInsertLinkApiModel model)
		{
			UrlEnterResult re = null;

			FormHelper.SyncInvoke(_ownerControl, () =>
			{
				using (var form = new SelectInsertUrlHyperLinkForm())
				{
					form.Initialize(model.ToEnterInformation());
					re = form.ShowDialog(_ownerControl) == DialogResult.OK
						? form.GetResult()
						: null;
					ensureMainBrowserFocus();
				}
			});
			return re?.ToViewModel();
		}

		/// <summary>
		/// Lets the user choose a web font. On OK, the family string with fallbacks is stored in
		/// the project's used-fonts history.
		/// </summary>
		public OnPageEditingInsertMoreFontsResultApiModel InsertMoreFonts(OnPageEditingInsertMoreFontsApiModel model)
		{
			string fam = null;
			FormHelper.SyncInvoke(_ownerControl, () =>
			{
				using (var form = new WebFontsSelectForm())
				{
					form.Initialize(null);
					if (form.ShowDialog(_ownerControl) == DialogResult.OK)
					{
						WebProject project = MainHost.Instance.Project;
						fam = form.SelectedFont.GetFamilyPlusFallbacks(project);
						var history = new WebProjectWebFontsHistoryController(project.SettingsDynamic);
						history.AddUsedFontFamily(fam);
					}
				}
			});
			// Null is returned on cancel, before any font list is loaded.
			if (fam == null) return null;
			var fontController =
				new WebFontsBusinessController(new AdditionalClientSettingsEnvironment(), MainHost.Instance, this);
			// The family is matched case-insensitively against all fonts. Without a match, only
			// Family is filled and the remaining properties are null.
			GoogleFontModel font = fontController.AllFonts.FirstOrDefault(f => f.Family.EqualsNoCase(fam));
			return new OnPageEditingInsertMoreFontsResultApiModel
			{
				Family = fam,
				WithFallbacks = font?.GetFamilyPlusFallbacks(Project),
				Category = font?.Category,
				Kind = font?.Kind,
				Version = font?.Version,
				Variants = font?.Variants,
				Subsets = font?.Subsets
			};
		}

		public OnPageEditingSetEditingModeResultApiModel SetEditingMode(
			OnPageEditingSetEditingModeApiModel model)
		{
			// Activate true disallows UI context changes and false allows them again. IsActive is
			// read back from the preventer rather than copied from the request, so it reports the
			// state actually in effect.
			var re = new OnPageEditingSetEditingModeResultApiModel();
			LogCentral.Current.Info($"Setze InlineEditng-OnPageEditing-Editing-Modus auf '{model.Activate}'");
			RealMainForm.UIContextChangePreventer.SetChangeAllowed(!model.Activate);
			re.IsActive = !RealMainForm.UIContextChangePreventer.ChangeAllowed;
			return re;
		}

		public OnPageEditingGetInsertableWidgetsResultApiModel GetInsertableWidgets(
			OnPageEditingGetInsertableWidgetsApiModel model)
		{
			var re = new OnPageEditingGetInsertableWidgetsResultApiModel();
			// Each style is mapped to an entry model first and then ordered by the entry's
			// OrderPosition.
			WidgetSelectionCacheManager wscm = MainHost.Instance.Project.WidgetSelectionCacheManager;
			re.Widgets = wscm.GetAllStyles(false)
				.Select(s => s.ToViewEntryModel())
				.OrderBy(s => s.OrderPosition)
				.ToArray();
			return re;
		}

		public OnPageEditingGetInsertableArticleGroupsResultApiModel GetInsertableArticleGroups(
			OnPageEditingGetInsertableArticleGroupsApiModel model)
		{
			var re = new OnPageEditingGetInsertableArticleGroupsResultApiModel();
			WidgetSelectionCacheManager wscm = MainHost.Instance.Project.WidgetSelectionCacheManager;
			re.ArticleGroups = wscm.GetAllArticleGroupStyles()
				.Select(s => s.ToViewEntryModel2())
				.OrderBy(s => s.OrderPosition)
				.ToArray();
			return re;
		}

		public OnPageEditingGetInsertableImagesResultApiModel GetInsertableImages(
			OnPageEditingGetInsertableImagesApiModel model, int pageID)
		{
			// Flattens the images of every asset category into one list, and each entry carries
			// its category together with its page-relative view data.
			var re = new OnPageEditingGetInsertableImagesResultApiModel();
			var images = new List<OnPageEditingGetInsertableImageEntryModel>();
			WebProject project = MainHost.Instance.Project;
			WebAssetManager am = project.AssetManager;
			am.GetAllAssetCategories()
				.ForEach(ac =>
				{
					WebImageAssetCollection imgCollection = am.GetImageAssetsByCategoryID(ac.ID);
					images.AddRange(imgCollection.Select(i => i.ToViewModel5(ac, project, pageID)).ToList());
				});
			re.Images = images.ToArray();
			return re;
		}

		/// <summary>
		/// Called after a modal dialog closes so that keyboard input returns to the preview. The
		/// owner is activated, selected and focused first, then the browser is focused and
		/// selected.
		/// </summary>
		private void ensureMainBrowserFocus()
		{
			Control control = _ownerControl;
			ChromiumWebBrowser browser = this._browser;
			control.Activate();
			control.Select();
			control.Focus();
			browser?.Focus();
			browser?.Select();
		}

		/// <summary>
		/// Converts the page model to a database article and stores all of its information before
		/// any font checks run.
		/// </summary>
		public OnPageEditingArticleApiModel StoreArticle(OnPageEditingArticleApiModel model)
		{
			StoreInformation storeInformation = StoreInformation.All;
			WebArticle article = model.ToDbModel();
			article.Store(storeInformation);

			bool webFontsChanged = false;
			// The web-font check only runs when the page reports a font change; otherwise
			// webFontsChanged stays false.
			if (model.FontsChanged)
			{
				webFontsChanged = new FontsUsageController(Project).CheckNotifyPossibleWebFontsChanged(false);
			}

			// When the set of web fonts has changed, the article's page is shown in the preview
			// again through the command routing engine.
			if (webFontsChanged)
			{
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview,
					new UICommandArgs().SetValue("page", article.Page));
			}
			return article.ToViewModel();
		}

		/// <summary>
		/// Mode null, empty or "raw" returns the stored article, "rendered" adds the single-article
		/// render result, and any other mode throws with the mode in the message.
		/// </summary>
		public OnPageEditingArticleApiModel GetArticle(OnPageEditingReadArticleApiModel model)
		{
			WebArticle article = Project.ArticleManager.GetArticleByID(model.Id);
			if (String.IsNullOrEmpty(model.Mode) || model.Mode == "raw")
			{
				return article.ToViewModel();
			}
			else if (model.Mode == "rendered")
			{
				SingleArticleRenderResult sar = SingleArticleRenderController.RenderSingleArticle(article);
				return article.ToViewModel(sar);
			}
			else
			{
				throw new Exception($"Unbekannter Artikel-Abfrage-Modus '{model.Mode}'.");
			}
		}

		public OnPageEditingUsedWebFontFamiliesApiModel GetUsedWebFontFamilies()
		{
			// Union merges fonts in actual use with temporarily used ones and drops duplicates.
			var derivedUsed = new ActuallyUsedFontsController(Project).GetAllWebFontsThatNeedToBeIncluded().Union(
				new TemporaryUsedFontsController(Project).GetAllWebFontsThatNeedToBeIncluded());
			return derivedUsed.ToViewModel(this);
		}

		/// <summary>
		/// Gathers the colors of the current layout variant and those used in the project, reduces
		/// them with the swatch optimizer, and returns each swatch as a Color with its HTML string.
		/// </summary>
		public OnPageEditingColorPaletteApiModel GetColorPalette()
		{
			var scheme = new ColorSchemeHolder();
			scheme.UsedColors.AddRange(Project.GetLayout().GetColorSchemeOfAllUsedColors(Project.GetVariant()));
			scheme.UsedColors.AddRange(ProjectUsedColors.GetAllColors(Project));
			Color[] swatches = ColorSwatchesOptimizer.OptimizeColorScheme(scheme);
			return new OnPageEditingColorPaletteApiModel
			{
				Colors = swatches.Select(c => new OnPageEditingColorPaletteEntryApiModel
				{
					Color = c,
					HtmlColor = ColorConvertingHelper.Instance.ConvertColorToHtmlColor(c)
				}).ToList()
			};
		}

		/// <summary>
		/// Opens the page editor on its Open Graph section for the page with the given ID. An
		/// unknown ID returns the default result with no dialog.
		/// </summary>
		public OnPageEditingShowOpenGraphPropertiesResultApiModel ShowOpenGraphProperties(OnPageEditingShowOpenGraphPropertiesApiModel model)
		{
			var result = new OnPageEditingShowOpenGraphPropertiesResultApiModel();
			WebPage page = Project.PageManager.GetPageByID(model.Id);
			if (page != null)
			{
				Control form = MainHost.GetIntelligentActiveForm();
				FormHelper.SyncOrAsyncInvoke(form, AsyncMode.Async, () =>
				{
					// The access check is held in a using scope, so it covers the whole edit and
					// is disposed when the dialog work ends.
					using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, page))
					{
						using (var pef = new PageEditForm())
						{
							// The editor works on a clone, so a cancelled dialog leaves the stored
							// page untouched; only OK copies the clone back and stores it.
							var clone = page.Clone(StoreInformation.All);
							pef.PageToEdit = clone;
							pef.WantStartAtPage = PageEditForm.StartAtPage.OpenGraph;
							if (pef.ShowDialog(MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
							{
								WebNotificationsController.Instance.AsyncNotifyEvent("pageEdited",
									MainHost.Instance.Project, null);
								page.CopyFrom(clone);
								page.Store();
								int selectedPageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;
								RealMainForm.PageTreeControl.TreeView.UpdateChildPage(page);
								// && binds tighter than ||, so a rebuild is needed when this page
								// is the selected one and its preview is out of date, or whenever
								// its delayed preview is out of date. Example: page 5 selected
								// with PreviewBuildState up to date and the delayed state
								// NotUpToDate still rebuilds.
								bool needBuildPage = selectedPageId == page.ID && page.PreviewBuildState == PageBuildState.NotUpToDate
								                     || page.PreviewDelayedBuildState == PageBuildState.NotUpToDate;
								if (needBuildPage)
								{
									UICommandRoutingEngine.Current.ExecuteCommand(
										AppCommandTypes.ShowPageInPreview,
										new UICommandArgs().SetValue("page", page));
								}
								result.ClosedWithOK = true;
								result.NeedBuildPage = needBuildPage;
							}
							else
							{
								result.ClosedWithOK = false;
								result.NeedBuildPage = false;
							}
						}
					}
				});
			}
			return result;
		}

		/// <summary>
		/// Edits the image's properties on a copy; an unknown OID returns the default result
		/// without a dialog.
		/// </summary>
		public OnPageEditingShowImagePropertiesResultApiModel ShowImageProperties(OnPageEditingShowImagePropertiesApiModel model)
		{
			var result = new OnPageEditingShowImagePropertiesResultApiModel();
			WebImageAsset originalImageAsset = Project.AssetManager.GetImageAssetByObjectIDLazy(model.ImageOid);
			if (originalImageAsset != null)
			{
				Control mf = MainHost.GetIntelligentActiveForm();
				FormHelper.SyncOrAsyncInvoke(mf, AsyncMode.Async, () =>
				{
					using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, originalImageAsset))
					{
						var clone = new WebImageAsset(MainHost.Instance.Project);
						clone.CopyFrom(originalImageAsset);
						using (var form = new EditImagePropertiesForm {ImageAsset = clone})
						{
							if (form.ShowDialog(mf) == DialogResult.OK)
							{
								originalImageAsset.CopyFrom(clone);
								// After the clone's values are copied back, the asset is flagged
								// NeedCommit before it is stored.
								originalImageAsset.CommitState = CommitState.NeedCommit;
								originalImageAsset.Store();
								result.ClosedWithOK = true;
							}
							else
							{
								result.ClosedWithOK = false;
							}
						}
					}
				});
			}
			return result;
		}

		/// <summary>
		/// Same flow as ShowOpenGraphProperties, but the page editor opens on its SEO section.
		/// </summary>
		public OnPageEditingShowPageGooglePropertiesResultApiModel ShowPageGoogleProperties(OnPageEditingShowPageGooglePropertiesApiModel model)
		{
			var result = new OnPageEditingShowPageGooglePropertiesResultApiModel();
			WebPage page = Project.PageManager.GetPageByID(model.Id);
			if (page != null)
			{
				Control form = MainHost.GetIntelligentActiveForm();
				FormHelper.SyncOrAsyncInvoke(form, AsyncMode.Async, () =>
				{
					using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, page))
					{
						using (var pef = new PageEditForm())
						{
							var clone = page.Clone(StoreInformation.All);
							pef.PageToEdit = clone;
							pef.WantStartAtPage = PageEditForm.StartAtPage.Seo;
							if (pef.ShowDialog(MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
							{
								WebNotificationsController.Instance.AsyncNotifyEvent("pageEdited",
									MainHost.Instance.Project, null);
								page.CopyFrom(clone);
								page.Store();
								int selectedPageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;
								RealMainForm.PageTreeControl.TreeView.UpdateChildPage(page);
								bool needBuildPage = selectedPageId == page.ID && page.PreviewBuildState == PageBuildState.NotUpToDate
								                     || page.PreviewDelayedBuildState == PageBuildState.NotUpToDate;
								if (needBuildPage)
								{
									UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview,
										new UICommandArgs().SetValue("page", page));
								}
								result.ClosedWithOK = true;
								result.NeedBuildPage = needBuildPage;
							}
							else
							{
								result.ClosedWithOK = false;
								result.NeedBuildPage = false;
							}
						}
					}
				});
			}
			return result;
		}

		#endregion

		#region Transformers

		/// <summary>
		/// Null or empty input is returned as it is, and an unknown OID gives null. Otherwise the
		/// result is a preview web-server URL for the asset's Usage file version.
		/// </summary>
		internal static string transformImageOidToUrl(string imagOid)
		{
			if (string.IsNullOrEmpty(imagOid)) return imagOid;
			WebImageAsset imageAsset = MainHost.Instance.Project.AssetManager.GetImageAssetByObjectIDLazy(imagOid);
			if (imageAsset == null) return null;
			var file = new ZlpFileInfo(imageAsset.GetFilePath(ImageFileVersion1.Usage));
			return MainHost.Instance.PreviewWebServer.MakeGetFileUrl(
				file);
		}

		/// <summary>
		/// Combinations are tested in a fixed order: abort+retry+ignore, then retry+cancel, then
		/// yes+no with an optional cancel, then ok with an optional cancel. For example,
		/// ok+cancel+retry gives RetryCancel because retry+cancel is tested before ok. Yes alone
		/// with no ok throws, and a null or empty array gives OK.
		/// </summary>
		internal static MessageBoxButtons transformButtons(OnPageEditingShowMessageBoxApiButtonModel[] buttons)
		{
			if (buttons == null || !buttons.Any()) return MessageBoxButtons.OK;
			bool ok = buttons.Any(b => b.Type.EqualsNoCase("ok"));
			bool cancel = buttons.Any(b => b.Type.EqualsNoCase("cancel"));
			bool yes = buttons.Any(b => b.Type.EqualsNoCase("yes"));
			bool no = buttons.Any(b => b.Type.EqualsNoCase("no"));
			bool abort = buttons.Any(b => b.Type.EqualsNoCase("abort"));
			bool retry = buttons.Any(b => b.Type.EqualsNoCase("retry"));
			bool ignore = buttons.Any(b => b.Type.EqualsNoCase("ignore"));
			if (abort && retry && ignore) return MessageBoxButtons.AbortRetryIgnore;
			if (retry && cancel) return MessageBoxButtons.RetryCancel;
			switch (yes)
			{
				case true when no:
					return cancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
				default:
					switch (ok)
					{
						case true:
							return cancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
						default:
							throw new Exception("Unzulässige MessageBox-Button-Kombination.");
					}
			}
		}

		#endregion
	}
}
