namespace NorvoFen.RuntimeGui.ExtendedControls
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Net;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;

	/// <summary>
	/// A label for short HTML snippets (hints, notes): it shows the text of the HTML with line
	/// breaks for paragraphs and breaks, and its &lt;a href&gt; links as clickable links.
	/// A click raises <see cref="LinkClicked"/>; when that does not handle it, the link opens.
	/// </summary>
	public class ExtendedHtmlLabel : Panel
	{
		private static readonly Regex LinkRegex = new Regex(@"<a\s[^>]*?href\s*=\s*[""']([^""']*)[""'][^>]*>(.*?)</a\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex BreakRegex = new Regex(@"<br\s*/?>|</p\s*>|</div\s*>|</li\s*>|</h[1-6]\s*>", RegexOptions.IgnoreCase);
		private static readonly Regex HiddenRegex = new Regex(@"<(head|style|script)\b[^>]*>.*?</\1\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex TagRegex = new Regex(@"<[^>]*>", RegexOptions.Singleline);
		private static readonly Regex SpaceRegex = new Regex(@"[ \t\r\n]+");

		private readonly LinkLabel _label;
		private string _html = string.Empty;

		public ExtendedHtmlLabel()
		{
			_label = new LinkLabel
			{
				AutoSize = false,
				Dock = DockStyle.Fill,
				BackColor = Color.Transparent,
				LinkBehavior = LinkBehavior.HoverUnderline,
				UseMnemonic = false,
				TextAlign = ContentAlignment.TopLeft
			};
			_label.LinkClicked += label_LinkClicked;
			Controls.Add(_label);
		}

		/// <summary>Raised when the user clicks a link.</summary>
		public event EventHandler<HtmlLinkClickedEventArgs> LinkClicked;

		/// <summary>The HTML shown.</summary>
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get => _html;
			set
			{
				_html = value ?? string.Empty;
				render();
			}
		}

		/// <summary>The HTML shown; the same as <see cref="Text"/>.</summary>
		[DefaultValue("")]
		public string ControlValue
		{
			get => Text;
			set => Text = value;
		}

		/// <summary>CSS the HTML is laid out with; kept for whoever formats the snippet.</summary>
		[DefaultValue(null)]
		public string BaseStylesheet { get; set; }

		[DefaultValue(true)]
		public bool IsSelectionEnabled { get; set; } = true;

		public override Color ForeColor
		{
			get => base.ForeColor;
			set
			{
				base.ForeColor = value;
				if (_label != null) _label.ForeColor = value;
			}
		}

		public override Font Font
		{
			get => base.Font;
			set
			{
				base.Font = value;
				if (_label != null) _label.Font = value;
			}
		}

		/// <summary>
		/// The plain text of an HTML snippet and the positions of its links in it.
		/// </summary>
		public static string ToPlainText(string html, Action<int, int, string> addLink)
		{
			var sb = new StringBuilder();
			var pos = 0;
			foreach (Match m in LinkRegex.Matches(html ?? string.Empty))
			{
				sb.Append(plain(html.Substring(pos, m.Index - pos)));
				var linkText = plain(m.Groups[2].Value).Trim();
				addLink?.Invoke(sb.Length, linkText.Length, WebUtility.HtmlDecode(m.Groups[1].Value));
				sb.Append(linkText);
				pos = m.Index + m.Length;
			}
			sb.Append(plain((html ?? string.Empty).Substring(pos)));
			return sb.ToString().Trim();
		}

		private static string plain(string html)
		{
			// What a browser does not show (a whole document's head, style and script blocks) is no text of the label.
			var s = HiddenRegex.Replace(html, string.Empty);
			s = SpaceRegex.Replace(s, " ");
			s = BreakRegex.Replace(s, "\n");
			s = TagRegex.Replace(s, string.Empty);
			s = WebUtility.HtmlDecode(s);
			return s.Replace("\n ", "\n");
		}

		private void render()
		{
			_label.Links.Clear();
			var links = new System.Collections.Generic.List<LinkLabel.Link>();
			_label.Text = ToPlainText(_html, (start, length, href) =>
				links.Add(new LinkLabel.Link(start, length, href)));
			foreach (var link in links)
			{
				_label.Links.Add(link);
			}
		}

		private void label_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			var href = e.Link.LinkData as string;
			var args = new HtmlLinkClickedEventArgs(href);
			LinkClicked?.Invoke(this, args);
			if (!args.Handled && !string.IsNullOrEmpty(href))
			{
				Process.Start(href);
			}
		}
	}
}
