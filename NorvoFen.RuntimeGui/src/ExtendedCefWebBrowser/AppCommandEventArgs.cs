namespace NorvoFen.RuntimeGui.ExtendedCefWebBrowser
{
	using System;
	using NorvoFen.CommonInterfaces;
	using System.Web;

	public delegate void AppCommandEventHandler(object sender, AppCommandEventArgs e);

	/// <summary>
	/// A command that a page in the program's browser sends through an "app:" link, e.g.
	/// "app:Preview?Cmd=CopyArticle&amp;ID=7": <see cref="CommandName"/> is "Preview", the query
	/// gives the <see cref="CommandParameters"/> (a value without a name is keyed by its
	/// position, "0", "1", ...).
	/// </summary>
	public class AppCommandEventArgs : EventArgs
	{
		public AppCommandEventArgs(Uri url)
		{
			Url = url;
			CommandParameters = new StringStringDictionary(StringComparer.OrdinalIgnoreCase);

			var text = url.OriginalString;
			var colon = text.IndexOf(':');
			if (colon >= 0) text = text.Substring(colon + 1);

			var question = text.IndexOf('?');
			var query = question >= 0 ? text.Substring(question + 1) : string.Empty;
			CommandName = (question >= 0 ? text.Substring(0, question) : text).Trim('/');

			var position = 0;
			foreach (var part in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var equals = part.IndexOf('=');
				if (equals < 0)
				{
					CommandParameters[(position++).ToString()] = HttpUtility.UrlDecode(part);
				}
				else
				{
					CommandParameters[HttpUtility.UrlDecode(part.Substring(0, equals))] = HttpUtility.UrlDecode(part.Substring(equals + 1));
				}
			}
		}

		public Uri Url { get; }

		public string CommandName { get; }

		public StringStringDictionary CommandParameters { get; }

		/// <summary>True once a handler has carried the command out.</summary>
		public bool Handled { get; set; }
	}
}
