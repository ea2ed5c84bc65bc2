using System;
using EltaTor.Logging;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor.EditorBrowserScriptCommunication;

/// <summary>
/// A bound JavaScript-Objekt to allow native OS communication.
/// </summary>
public sealed class JavaScriptToCSharpCallerAsyncBoundObject
{
	private readonly SyntaxEditorGetSetScriptCommunicator _communicator;

	internal JavaScriptToCSharpCallerAsyncBoundObject(SyntaxEditorGetSetScriptCommunicator communicator)
	{
		_communicator = communicator;
	}

	/// <summary>
	/// Dispatches a script call from JavaScript, e.g. a request which requires a
	/// native fallback.
	/// </summary>
	/// <param name="function">Name of the function to fulfill.</param>
	/// <param name="key">JSON parameters.</param>
	/// <returns>JSON result.</returns>
	public string DispatchScriptCall(string function, string key)
	{
		// Failures are logged with function and parameters, then rethrown so the script call sees
		// the error.
		try
		{
			return _communicator.DispatchScriptCall(function, key);
		}
		catch (Exception exc)
		{
			LogCentral.Current.Error(exc, $"Error during JavaScript script call dispatching of function „{function}“, parameters „{key}“.");
			throw;
		}
	}
}
