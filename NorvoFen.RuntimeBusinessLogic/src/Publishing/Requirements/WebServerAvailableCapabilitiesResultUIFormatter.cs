namespace NorvoFen.RuntimeBusinessLogic.Publishing.Requirements
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;

	/// <summary>The images the result list shows beside each requirement.</summary>
	public sealed class PreparationInformation
	{
		/// <summary>The picture (an image or SVG file's bytes) beside a met requirement.</summary>
		public byte[] SmallOkImage { get; set; }

		/// <summary>The picture (an image or SVG file's bytes) beside a requirement that is not met.</summary>
		public byte[] SmallErrorImage { get; set; }
	}

	/// <summary>
	/// Turns the tested capabilities of a web server into the list of requirements that it does not
	/// meet, one line each; an empty list means that all are met.
	/// </summary>
	public sealed class WebServerAvailableCapabilitiesResultUIFormatter
	{
		/// <summary>The lowest PHP version the PHP parts of the website run on.</summary>
		public static readonly Version MinimumPhpVersion = new Version(5, 6);

		/// <summary>The PHP extensions the PHP parts of the website use.</summary>
		public static readonly string[] RequiredPhpExtensions = { @"json", @"mbstring", @"gd", @"pdo_sqlite", @"curl" };

		private readonly WebServerAvailableCapabilities _capabilities;

		public WebServerAvailableCapabilitiesResultUIFormatter(WebServerAvailableCapabilities capabilities)
		{
			_capabilities = capabilities ?? throw new ArgumentNullException(nameof(capabilities));
		}

		public sealed class ResultItem
		{
			public Image Image { get; set; }

			public string Text { get; set; }

			public string Details { get; set; }

			public override string ToString() => Text;
		}

		public ResultItem[] Prepare()
		{
			return Prepare(new PreparationInformation());
		}

		/// <summary>The requirements the server does not meet.</summary>
		public ResultItem[] Prepare(PreparationInformation information)
		{
			var result = new List<ResultItem>();
			var c = _capabilities;
			var errorImage = toImage(information?.SmallErrorImage);

			void add(string text, string details) =>
				result.Add(new ResultItem { Image = errorImage, Text = text, Details = details });

			if (!c.IsPhpAvailable)
			{
				add(@"PHP ist nicht verfügbar.", c.FetchError);
				return result.ToArray();
			}

			if (!Version.TryParse(trimVersion(c.PhpVersion), out var version) || version < MinimumPhpVersion)
			{
				add($@"PHP {MinimumPhpVersion} oder neuer wird benötigt (vorhanden: {c.PhpVersion}).", null);
			}

			foreach (var extension in RequiredPhpExtensions)
			{
				if (!c.HasPhpExtension(extension))
				{
					add($@"Die PHP-Erweiterung „{extension}“ fehlt.", null);
				}
			}

			if (!c.CanSendMail)
			{
				add(@"PHP kann keine E-Mails versenden (Funktion „mail“ fehlt).", null);
			}

			if (!c.IsFolderWritable)
			{
				add(@"PHP darf nicht in den Ordner der Website schreiben.", null);
			}

			return result.ToArray();
		}

		private static Image toImage(byte[] bytes)
		{
			if (bytes == null || bytes.Length == 0) return null;
			using (var stream = new System.IO.MemoryStream(bytes))
			{
				// The skins hand their small pictures as SVG files.
				return bytes[0] == '<' ? Svg.SvgDocument.Open<Svg.SvgDocument>(stream).Draw() : new Bitmap(Image.FromStream(stream));
			}
		}

		/// <summary>"7.4.3-1ubuntu" becomes "7.4.3".</summary>
		private static string trimVersion(string version)
		{
			if (string.IsNullOrEmpty(version)) return version;
			var end = 0;
			while (end < version.Length && (char.IsDigit(version[end]) || version[end] == '.')) end++;
			return version.Substring(0, end).TrimEnd('.');
		}
	}
}

namespace NorvoFen.RuntimeBusinessLogic.Publishing.Requirements
{
	public static class WebServerAvailableCapabilitiesResultExtensions
	{
		/// <summary>Whether the web server meets every requirement (no unmet one is listed).</summary>
		public static bool IsSuccessful(this WebServerAvailableCapabilitiesResultUIFormatter.ResultItem[] items)
		{
			return items == null || items.Length == 0;
		}
	}
}
