namespace NorvoFen.RuntimeApp.AppHost
{
	using System;

	public abstract partial class RuntimeAppBaseHost
	{
		/// <summary>
		/// The error's message followed by a link ("app:ShowExceptionContextMenu(id)") that opens
		/// the menu of the error (details, copy, help); as an HTML link when the text shows links.
		/// </summary>
		public string GetFormattedMessagePlusHelpLink(Exception x, bool isAHrefCapable)
		{
			if (x == null) return string.Empty;

			var message = x.Message;
			for (var inner = x.InnerException; inner != null; inner = inner.InnerException)
			{
				message += Environment.NewLine + inner.Message;
			}

			var link = @"app:ShowExceptionContextMenu(" + StoreExceptionForLink(x) + @")";
			return isAHrefCapable
				? message + @" <a href=""" + link + @""">…</a>"
				: message + @" " + link;
		}
	}
}
