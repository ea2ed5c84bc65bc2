using System;
using System.Runtime.Serialization;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor.EditorBrowserScriptCommunication;

/// <summary>
/// Signal the case that a call was not recognized through the host API.
/// </summary>
[Serializable]
internal class UnhandledHostApiCallException : Exception
{
	private readonly string _key;

	/// <summary>
	/// The unknown function name is kept and formatted into the resource message.
	/// </summary>
	public UnhandledHostApiCallException(string key)
		: base(string.Format(Resources.SR_UnhandledHostApiCall, key))
	{
		_key = key;
	}

	protected UnhandledHostApiCallException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}

	public override string ToString()
	{
		return string.Format(Resources.SR_UnhandledHostApiCall, _key);
	}
}
