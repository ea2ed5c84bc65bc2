using System;
using AsyncBridge;
using CefSharp;
using Newtonsoft.Json.Linq;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using ZetaLongPaths;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor.EditorBrowserScriptCommunication;

/// <summary>
/// Member function wrappers for calls to JavaScript and calls to the
/// host implmentation.
/// </summary>
internal sealed class SyntaxEditorGetSetScriptCommunicator
{
	private readonly BrowserBasedSyntaxColoringEditor _owner;

	public SyntaxEditorGetSetScriptCommunicator(BrowserBasedSyntaxColoringEditor owner)
	{
		_owner = owner;
	}

	/// <summary>The browser can execute script and has left about:blank.</summary>
	private bool isPageReady => (_owner.BrowserInfo?.IsBrowserInitialized ?? false) && (_owner.BrowserInfo?.Browser?.CanExecuteJavascriptInMainFrame == true) && !"about:blank".EqualsNoCase(_owner.BrowserInfo.Browser?.GetBrowser()?.MainFrame?.Url);

	/// <summary>
	/// Calls a unique JavaScript function.
	/// </summary>
	/// <param name="methodName">Name of the function.</param>
	/// <param name="jsonParameter">JSON parameter for the function call.</param>
	public void CallScriptProcedure(string methodName, string jsonParameter)
	{
		LogCentral.Current.Info("-----");
		LogCentral.Current.Info($"About to notify Chromium with procedure „{methodName}“ and JSON:");
		LogCentral.Current.Info(Logger.IndentText(jsonParameter, "    "));
		LogCentral.Current.Info("-----");

		// Procedures are dropped silently unless the browser can execute script and has left
		// about:blank, so early calls are lost rather than queued.
		if (isPageReady)
		{
			_owner.BrowserInfo.Browser?.GetBrowser()?.ExecuteScriptAsync("notifyFromHost", methodName, jsonParameter);
		}
	}

	/// <summary>
	/// Calls a unique Javascript function.
	/// </summary>
	/// <param name="methodName">Name of the function.</param>
	/// <param name="jsonParameter">JSON parameter for the function call.</param>
	/// <returns>JSON return value of the function.</returns>
	public string CallScriptFunction(string methodName, string jsonParameter)
	{
		LogCentral.Current.Info("-----");
		LogCentral.Current.Info($"About to call Chromium with function „{methodName}“ and JSON:");
		LogCentral.Current.Info(Logger.IndentText(jsonParameter, "    "));
		LogCentral.Current.Info("-----");

		string result = string.Empty;

		if (isPageReady)
		{
			JavascriptResponse rawResult = null;
			// Blocks the calling thread until the evaluation finishes so the caller gets a
			// synchronous result.
			using (var bridge = AsyncHelper.Wait)
			{
				// A missing browser passes a null task here, which then shows up as a null result
				// below.
				bridge.Run(
					_owner.BrowserInfo.Browser?.EvaluateScriptAsync("notifyFromHost", methodName, jsonParameter),
					res => { rawResult = res; });
			}

			// Null and failed results throw, while an empty result stays as it is; the caller maps
			// a null result to empty text.
			if (rawResult == null)
			{
				throw new Exception("Skript-Aufruf fehlgeschlagen (NULL-Rückgabewert).");
			}

			if (!rawResult.Success)
			{
				throw new Exception(
					string.IsNullOrWhiteSpace(rawResult.Message)
						? "Skript-Aufruf fehlgeschlagen."
						: $"Skript-Aufruf fehlgeschlagen: „{rawResult.Message}“.");
			}

			// A missing Result yields null, not an empty string.
			result = rawResult.Result?.ToString();
		}

		return result;
	}

	/// <summary>
	/// Synchronously routes the script call dispatched early from JavaScript
	/// into the host.
	/// </summary>
	/// <param name="function">Original script function.</param>
	/// <param name="key">JSON parameters.</param>
	/// <returns>JSON response.</returns>
	/// <exception cref="UnhandledHostApiCallException">Nothing found to handle function.</exception>
	public string DispatchScriptCall(string function, string key)
	{
		string result;
		// Only the page-to-host functions textChanged and initialized are known; any other name
		// throws.
		switch (function)
		{
			case "textChanged": result = handleTextChanged(key); break;
			case "initialized": result = handleInitialized(); break;
			default: throw new UnhandledHostApiCallException(function);
		}

		return result;
	}

	private string handleTextChanged(string key)
	{
		// Parsing runs on the calling thread, so invalid JSON throws back to the page before the
		// UI thread is touched.
		var json = JObject.Parse(key);

		// Editor state is touched only on the UI thread; the page gets its empty reply without
		// waiting for it.
		_owner.SyncOrAsyncInvoke(AsyncMode.Auto, () =>
		{
			_owner.HandleTextChanged(json["text"]?.Value<string>());
		});

		return "{}";
	}

	private string handleInitialized()
	{
		_owner.SyncOrAsyncInvoke(AsyncMode.Auto, () =>
		{
			_owner.HandleInitialized();
		});

		return "{}";
	}
}
