namespace NorvoFen.RuntimeBusinessLogic.Rendering.Scripting.ErrorHandling
{
	using System;

	/// <summary>
	/// Raised by a rendering script to tell the user something (not a real error). The message
	/// carries a marker, so it is still known after the script engine wrapped it in its own error.
	/// </summary>
	[Serializable]
	public class RenderScriptNotifyException : Exception
	{
		private const string Marker = @"[render-script-notify]";

		public RenderScriptNotifyException(string message)
			: base(Marker + message)
		{
		}

		public static bool IsRenderScriptNotifyException(Exception error)
		{
			for (var e = error; e != null; e = e.InnerException)
			{
				if (e is RenderScriptNotifyException || (e.Message?.Contains(Marker) ?? false)) return true;
			}

			return false;
		}

		/// <summary>The text after the marker (the script's own message), or the whole text without one.</summary>
		public static string ExtractMessage(string message)
		{
			if (message == null) return null;

			var pos = message.IndexOf(Marker, StringComparison.Ordinal);
			return pos < 0 ? message : message.Substring(pos + Marker.Length).Trim();
		}
	}
}
