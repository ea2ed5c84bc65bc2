/*
 * Routes calls from the page-editing script in the embedded Chromium preview to native handlers
 * and returns their answers as JSON text. DispatchScriptCall accepts only function names with the
 * "onPageEditing_" prefix. While no project is loaded it claims the call with a null result;
 * otherwise it parses the key argument as a JSON object and picks a handler by exact name. Most
 * handlers turn that object into a typed request model, some read the page currently selected in
 * the main form's page tree, and each creates a fresh implementation object for the one call.
 * Layout and container-checkbox calls go to a layout implementation built without arguments, and
 * all other calls go to one built with the owner window and browser.
 */
using CefSharp.WinForms;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose;
using System;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing
{
	/// <summary>
	/// The only state is the owner window and browser given at construction. Every handler builds a
	/// new implementation object, so nothing carries over from one script call to the next.
	/// </summary>
	internal sealed class OnPageEditingScriptCommunicator
	{
		/// <summary>
		/// Passed, together with the browser, to each general-purpose implementation; the layout
		/// implementation receives neither.
		/// </summary>
		private readonly IWin32Window _owner;
		private readonly ChromiumWebBrowser _browser;

		/// <summary>
		/// Evaluated on every access through the host singleton, so a project loaded or replaced
		/// after construction is what the next dispatch checks.
		/// </summary>
		private static WebProject Project => MainHost.Instance.Project;
		/// <summary>
		/// The cast throws InvalidCastException if the application context's main form is not a
		/// MainForm. Handlers use it only to read the page tree's selected page ID at the moment of
		/// the call.
		/// </summary>
		private static MainForm RealMainForm => (MainForm)MainHost.Instance.ApplicationContext.MainForm;

		public OnPageEditingScriptCommunicator(IWin32Window owner, ChromiumWebBrowser browser)
		{
			_owner = owner;
			_browser = browser;
		}

		/// <summary>
		/// Returns false when the name is not one this class knows, so the caller can offer it to
		/// other dispatchers. Returns true when the call is handled, with result holding the
		/// serialized JSON or null. For example, "onPageEditing_pickColor" with key "{}" runs
		/// pickColor and returns its serialized wrapper.
		/// </summary>
		public bool DispatchScriptCall(string function, string key, out string result)
		{
			// string.StartsWith(string) compares with the current culture and is case-sensitive,
			// so a name such as "OnPageEditing_x" is rejected here.
			if (!function.StartsWith("onPageEditing_")) {
				result = null;
				return false;
			}

			// Returning true claims the call even without a project, so no other dispatcher
			// receives it; the key is not parsed on this path.
			if (!Project.IsLoaded) {
				result = null;
				return true;
			}

			// JObject.Parse throws on malformed text or on a top-level token that is not an
			// object, such as "[1]". Nothing catches the exception here, so it reaches the caller,
			// even for a prefixed name that no case below matches.
			var json = JObject.Parse(key);

			// Matching is exact and case-sensitive. A prefixed name missing from this list reaches
			// the final return false after the key has already been parsed.
			switch (function) {
				case "onPageEditing_getLayoutValues":
					// Each case serializes the handler's return value with default settings, so an
					// anonymous wrapper becomes {"success":...,"result":...} using the property
					// names exactly as written.
					result = JsonConvert.SerializeObject(handleGetLayoutValues(json));
					return true;
				case "onPageEditing_setLayoutValues":
					result = JsonConvert.SerializeObject(handleSetLayoutValues(json));
					return true;
				case "onPageEditing_getLayoutUiSettings":
					result = JsonConvert.SerializeObject(handleGetLayoutUiSettings(json));
					return true;
				case "onPageEditing_getNewContainerCheckBoxState":
					result = JsonConvert.SerializeObject(handleGetNewContainerCheckBoxState(json));
					return true;
				case "onPageEditing_setNewContainerCheckBoxState":
					result = JsonConvert.SerializeObject(handleSetNewContainerCheckBoxState(json));
					return true;
				case "onPageEditing_getUsedWebFontFamilies":
					result = JsonConvert.SerializeObject(getUsedWebFontFamilies(json));
					return true;
				case "onPageEditing_getColorPalette":
					result = JsonConvert.SerializeObject(getColorPalette(json));
					return true;
				case "onPageEditing_getImageForImageOid":
					result = JsonConvert.SerializeObject(getImageForImageOid(json));
					return true;
				case "onPageEditing_getArticleById":
					result = JsonConvert.SerializeObject(getArticle(json));
					return true;
				case "onPageEditing_storeArticle":
					result = JsonConvert.SerializeObject(storeArticle(json));
					return true;
				case "onPageEditing_insertImage":
					result = JsonConvert.SerializeObject(insertImage(json));
					return true;
				case "onPageEditing_showPageOpenGraphProperties":
					result = JsonConvert.SerializeObject(showPageOpenGraphProperties(json));
					return true;
				case "onPageEditing_showImageProperties":
					result = JsonConvert.SerializeObject(showImageProperties(json));
					return true;
				case "onPageEditing_showPageGoogleProperties":
					result = JsonConvert.SerializeObject(showPageGoogleProperties(json));
					return true;
				case "onPageEditing_showMessageBox":
					result = JsonConvert.SerializeObject(showMessageBox(json));
					return true;
				case "onPageEditing_showImageInImageManagementForm":
					result = JsonConvert.SerializeObject(showImageInImageManagementForm(json));
					return true;
				case "onPageEditing_editImage":
					result = JsonConvert.SerializeObject(editImage(json));
					return true;
				case "onPageEditing_pickColor":
					result = JsonConvert.SerializeObject(pickColor(json));
					return true;
				case "onPageEditing_selectColor":
					result = JsonConvert.SerializeObject(selectColor(json));
					return true;
				case "onPageEditing_selectColorSimple":
					result = JsonConvert.SerializeObject(selectColorSimple(json));
					return true;
				case "onPageEditing_selectCssBackgroundImage":
					result = JsonConvert.SerializeObject(selectCssBackgroundImage(json));
					return true;
				case "onPageEditing_insertLink":
					result = JsonConvert.SerializeObject(insertLink(json));
					return true;
				case "onPageEditing_insertMoreFonts":
					result = JsonConvert.SerializeObject(insertMoreFonts(json));
					return true;
				case "onPageEditing_setEditingMode":
					result = JsonConvert.SerializeObject(setEditingMode(json));
					return true;
				case "onPageEditing_getInsertableWidgets":
					result = JsonConvert.SerializeObject(getInsertableWidgets(json));
					return true;
				case "onPageEditing_getInsertableArticleGroups":
					result = JsonConvert.SerializeObject(getInsertableArticleGroups(json));
					return true;
				case "onPageEditing_getInsertableImages":
					result = JsonConvert.SerializeObject(getInsertableImages(json));
					return true;
			}

			// Reached only for an unknown prefixed name, which lets another dispatcher still try
			// the call.
			result = null;
			return false;
		}

		/// <summary>
		/// The parsed request is not read, and no selected page is involved; the implementation's
		/// value is returned without a success wrapper.
		/// </summary>
		private object getUsedWebFontFamilies(JObject json)
		{
			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.GetUsedWebFontFamilies();
			return result;
		}

		private object getColorPalette(JObject json)
		{
			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.GetColorPalette();
			return result;
		}

		/// <summary>
		/// The selected page ID is read before the "oid" value is taken from the request. The
		/// result is returned unwrapped, like the font and palette calls.
		/// </summary>
		private object getImageForImageOid(JObject json)
		{
			int selectedPageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;

			string imageOid = json.GetString("oid");

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.GetImageForImageOid(imageOid, selectedPageId);

			return result;
		}

		/// <summary>
		/// ToObject maps the JSON properties onto the model. The result is returned as is, without
		/// the success wrapper that most handlers add.
		/// </summary>
		private object getArticle(JObject json)
		{
			var data = json.ToObject<OnPageEditingReadArticleApiModel>();
			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.GetArticle(data);

			return result;
		}

		/// <summary>
		/// The reported success is true whatever StoreArticle returns. Only an exception thrown by
		/// the store escapes, and it propagates out of DispatchScriptCall.
		/// </summary>
		private object storeArticle(JObject json)
		{
			var data = json.ToObject<OnPageEditingArticleApiModel>();
			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.StoreArticle(data);

			return new
			{
				success = true,
				result,
			};
		}

		/// <summary>
		/// The success flag is true exactly when the implementation returns non-null. For example,
		/// a null result serializes as {"success":false,"result":null}; the same rule holds for
		/// every handler below that checks only result != null.
		/// </summary>
		private object insertImage(JObject json)
		{
			var data = json.ToObject<OnPageEditingInsertImageApiModel>();

			// The ID is taken at call time, so a page selected after the script issued its call is
			// the one used.
			int selectedPageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.InsertImage(data, selectedPageId);

			return new
			{
				success = (result != null),
				result,
			};
		}

		private object showPageOpenGraphProperties(JObject json)
		{
			var data = json.ToObject<OnPageEditingShowOpenGraphPropertiesApiModel>();

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.ShowOpenGraphProperties(data);

			return new
			{
				success = (result != null),
				result,
			};
		}

		private object showImageProperties(JObject json)
		{
			var data = json.ToObject<OnPageEditingShowImagePropertiesApiModel>();

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.ShowImageProperties(data);

			return new
			{
				success = (result != null),
				result,
			};
		}

		private object showPageGoogleProperties(JObject json)
		{
			var data = json.ToObject<OnPageEditingShowPageGooglePropertiesApiModel>();

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.ShowPageGoogleProperties(data);

			return new
			{
				success = (result != null),
				result,
			};
		}

		private object showMessageBox(JObject json)
		{
			var data = json.ToObject<OnPageEditingShowMessageBoxApiModel>();

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.ShowMessageBox(data);

			return new
			{
				success = (result != null),
				result,
			};
		}

		/// <summary>
		/// Like editImage and getInsertableImages, this passes the current page selection along
		/// with the request model.
		/// </summary>
		private object showImageInImageManagementForm(JObject json)
		{
			var data = json.ToObject<OnPageEditingShowImageInImageManagementFormApiModel>();

			int selectedPageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.ShowImageInImageManagementForm(data, selectedPageId);

			return new
			{
				success = result != null,
				result,
			};
		}

		private object editImage(JObject json)
		{
			var data = json.ToObject<OnPageEditingEditImageApiModel>();

			int selectedPageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.EditImage(data, selectedPageId);

			return new
			{
				success = result != null,
				result,
			};
		}

		/// <summary>
		/// Success needs both a non-null result and result.Success. A non-null result that reports
		/// failure therefore yields false but is still sent to the script.
		/// </summary>
		private object pickColor(JObject json)
		{
			var data = json.ToObject<OnPageEditingPickColorApiModel>();

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.PickColor(data);

			return new
			{
				success = result != null && result.Success,
				result,
			};
		}

		/// <summary>
		/// SelectColor also produces an out value, systemResult, which is added as a third property
		/// and serialized even when it is null.
		/// </summary>
		private object selectColor(JObject json)
		{
			var data = json.ToObject<OnPageEditingSelectColorApiModel>();

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.SelectColor(data, out string systemResult);

			return new
			{
				success = result != null && result.Success,
				result,
				systemResult,
			};
		}

		/// <summary>
		/// Same wrapper shape as selectColor: success, result and systemResult are all returned to
		/// the script.
		/// </summary>
		private object selectColorSimple(JObject json)
		{
			var data = json.ToObject<OnPageEditingSelectColorSimpleApiModel>();

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.SelectColorSimple(data, out string systemResult);

			return new
			{
				success = result != null && result.Success,
				result,
				systemResult,
			};
		}

		/// <summary>
		/// Here the out value is a StringObjectDictionary, and it is serialized into the reply next
		/// to the result.
		/// </summary>
		private object selectCssBackgroundImage(JObject json)
		{
			var data = json.ToObject<OnPageEditingSelectCssBackgroundImageApiModel>();

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.SelectCssBackgroundImage(data, out StringObjectDictionary systemResult);

			return new
			{
				success = result != null && result.Success,
				result,
				systemResult,
			};
		}

		/// <summary>
		/// Link insertion needs no page ID; only the request model and the instance's owner and
		/// browser are used.
		/// </summary>
		private object insertLink(JObject json)
		{
			var data = json.ToObject<OnPageEditingInsertLinkApiModel>();

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.InsertLink(data);

			return new
			{
				success = (result != null),
				result,
			};
		}

		private object insertMoreFonts(JObject json)
		{
			var data = json.ToObject<OnPageEditingInsertMoreFontsApiModel>();

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.InsertMoreFonts(data);

			return new
			{
				success = (result != null),
				result,
			};
		}

		/// <summary>
		/// The reply's success flag depends only on whether SetEditingMode returns non-null.
		/// </summary>
		private object setEditingMode(JObject json)
		{
			var data = json.ToObject<OnPageEditingSetEditingModeApiModel>();

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.SetEditingMode(data);

			return new
			{
				success = (result != null),
				result,
			};
		}

		/// <summary>
		/// The widget, article-group and image queries share the null-check wrapper; only the image
		/// query also passes the selected page.
		/// </summary>
		private object getInsertableWidgets(JObject json)
		{
			var data = json.ToObject<OnPageEditingGetInsertableWidgetsApiModel>();

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.GetInsertableWidgets(data);

			return new
			{
				success = (result != null),
				result,
			};
		}

		private object getInsertableArticleGroups(JObject json)
		{
			var data = json.ToObject<OnPageEditingGetInsertableArticleGroupsApiModel>();

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.GetInsertableArticleGroups(data);

			return new
			{
				success = (result != null),
				result,
			};
		}

		private object getInsertableImages(JObject json)
		{
			var data = json.ToObject<OnPageEditingGetInsertableImagesApiModel>();

			int selectedPageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;

			var communicator = new OnPageEditingScriptCommunicatonImplementation(_owner, _browser);
			var result = communicator.GetInsertableImages(data, selectedPageId);

			return new
			{
				success = (result != null),
				result,
			};
		}

		/// <summary>
		/// The layout handlers give the implementation both the raw JObject and the typed model,
		/// together with the selected page ID.
		/// </summary>
		private object handleGetLayoutUiSettings(JObject json)
		{
			var jsonObj = json.ToObject<OnPageEditingGetLayoutUiSettingsApiModel>();
			int selectedPageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;

			// The layout implementation is built without the owner window or browser, unlike the
			// general-purpose one.
			var communicator = new OnPageEditingLayoutScriptCommunicatonImplementation();
			var result = communicator.GetLayoutUiSettings(json, jsonObj, selectedPageId);

			return new
			{
				success = (result != null),
				result,
			};
		}

		private object handleGetLayoutValues(JObject json)
		{
			var jsonObj = json.ToObject<OnPageEditingGetLayoutValuesApiModel>();
			int selectedPageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;

			var communicator = new OnPageEditingLayoutScriptCommunicatonImplementation();
			var result = communicator.GetLayoutValues(json, jsonObj, selectedPageId);

			return new
			{
				success = (result != null),
				result,
			};
		}

		private object handleSetLayoutValues(JObject json)
		{
			var jsonObj = json.ToObject<OnPageEditingSetLayoutValuesApiModel>();
			int selectedPageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;

			var communicator = new OnPageEditingLayoutScriptCommunicatonImplementation();
			var result = communicator.SetLayoutValues(json, jsonObj, selectedPageId);

			return new
			{
				success = (result != null),
				result,
			};
		}

		/// <summary>
		/// The two checkbox handlers pass only the typed model and page ID, not the raw JObject.
		/// </summary>
		private object handleGetNewContainerCheckBoxState(JObject json)
		{
			var jsonObj = json.ToObject<OnPageEditingGetNewContainerCheckBoxStateApiModel>();
			int selectedPageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;

			var communicator = new OnPageEditingLayoutScriptCommunicatonImplementation();
			var result = communicator.GetNewContainerCheckBoxState(jsonObj, selectedPageId);

			return new
			{
				success = (result != null),
				result,
			};
		}

		/// <summary>
		/// Same wrapper rule as the getter: success is true only when SetNewContainerCheckBoxState
		/// returns non-null.
		/// </summary>
		private object handleSetNewContainerCheckBoxState(JObject json)
		{
			var jsonObj = json.ToObject<OnPageEditingSetNewContainerCheckBoxStateApiModel>();
			int selectedPageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;

			var communicator = new OnPageEditingLayoutScriptCommunicatonImplementation();
			var result = communicator.SetNewContainerCheckBoxState(jsonObj, selectedPageId);

			return new
			{
				success = (result != null),
				result,
			};
		}
	}
}
