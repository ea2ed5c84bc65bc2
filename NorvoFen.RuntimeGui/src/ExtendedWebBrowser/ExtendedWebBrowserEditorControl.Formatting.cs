// Stand-in for the MSHTML design-mode HTML editor (see ExtendedWebBrowserEditorControl.cs): the
// formatting commands, done on the HTML text around the selection.
namespace NorvoFen.RuntimeGui.ExtendedWebBrowser
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text.RegularExpressions;

	public partial class ExtendedWebBrowserEditorControl
	{
		/// <summary>
		/// Group 1 is "/" for a closing tag and empty otherwise, group 2 is the tag name, and group
		/// 3 is the rest up to '&gt;', including a trailing "/" of a self-closing tag. For example,
		/// "&lt;a href='x'&gt;" gives "", "a" and " href='x'". Text such as "&lt;!--" does not
		/// match, because the name must start with a letter.
		/// </summary>
		private static readonly Regex TagRx = new Regex(@"<(/?)([a-zA-Z][a-zA-Z0-9]*)([^>]*)>", RegexOptions.Compiled);

		/// <summary>
		/// Elements that take no closing tag, so GetOpenElementsAt never keeps them open.
		/// </summary>
		private static readonly HashSet<string> VoidTags = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
			{"br", "img", "hr", "input", "meta", "link", "area", "base", "col", "wbr", "param", "source"};

		/// <summary>
		/// Blocks that alignment is read from and written to. FormatBlockTags below is the smaller
		/// set that FormatBlock recognises.
		/// </summary>
		private static readonly string[] BlockTags = {"p", "h1", "h2", "h3", "h4", "h5", "h6", "pre", "address", "div", "li", "td", "th", "blockquote"};

		private static readonly string[] FormatBlockTags = {"p", "h1", "h2", "h3", "h4", "h5", "h6", "pre", "address"};

		/// <summary>An element that is open at a place in the HTML: its opening tag and, when found, its closing tag.</summary>
		protected class OpenElement
		{
			/// <summary>
			/// Lower-case tag name.
			/// </summary>
			public string Name;
			/// <summary>
			/// The opening tag's raw text after the name, with its leading space.
			/// </summary>
			public string Attributes;
			/// <summary>
			/// Index of the opening '&lt;' in the surface text.
			/// </summary>
			public int Start;
			public int OpenTagLength;
			/// <summary>
			/// Stays -1 when findClose finds no matching closing tag.
			/// </summary>
			public int CloseStart = -1;
			public int CloseLength;
		}

		/// <summary>The elements open at <paramref name="position"/>, outermost first.</summary>
		protected List<OpenElement> GetOpenElementsAt(int position)
		{
			var text = _surface.Text;
			var stack = new List<OpenElement>();
			foreach (Match m in TagRx.Matches(text))
			{
				// A tag that starts exactly at the position does not count, so a caret just before
				// "<b>" is outside the b.
				if (m.Index >= position)
				{
					break;
				}

				var name = m.Groups[2].Value.ToLowerInvariant();
				if (m.Groups[1].Value == "/")
				{
					// A closing tag drops the innermost element of that name and everything opened
					// inside it. Unclosed inner tags, such as a "<p>" with no "</p>", fall out
					// with it. For example, at "<div><p>a</div>|" the stack ends up empty.
					var i = stack.FindLastIndex(e => e.Name == name);
					if (i >= 0)
					{
						stack.RemoveRange(i, stack.Count - i);
					}
				}
				else if (!VoidTags.Contains(name) && !m.Value.EndsWith("/>") && m.Index + m.Length <= position)
				{
					stack.Add(new OpenElement {Name = name, Attributes = m.Groups[3].Value, Start = m.Index, OpenTagLength = m.Length});
				}
			}

			// Each element that is still open then gets its closing tag by a forward scan of the
			// text.
			foreach (var e in stack)
			{
				findClose(text, e);
			}

			return stack;
		}

		/// <summary>
		/// Counts nested opening tags of the same name and takes the first closing tag at depth 0.
		/// For "&lt;b&gt;x&lt;b&gt;y&lt;/b&gt;z&lt;/b&gt;", the inner "&lt;b&gt;" raises the depth
		/// to 1, the first "&lt;/b&gt;" lowers it to 0, and the second "&lt;/b&gt;" is the match.
		/// Self-closing tags of that name do not count.
		/// </summary>
		private static void findClose(string text, OpenElement element)
		{
			var depth = 0;
			foreach (Match m in TagRx.Matches(text, element.Start + element.OpenTagLength))
			{
				if (!string.Equals(m.Groups[2].Value, element.Name, StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}

				if (m.Groups[1].Value == "/")
				{
					if (depth == 0)
					{
						element.CloseStart = m.Index;
						element.CloseLength = m.Length;
						return;
					}

					depth--;
				}
				else if (!m.Value.EndsWith("/>"))
				{
					depth++;
				}
			}
		}

		/// <summary>The place the selection stands at: its start, after opening tags that begin it.</summary>
		private int selectionPosition()
		{
			// Skips opening tags that sit right at the selection start and lie wholly inside it.
			// With "<b>bold</b>" selected from index 10, pos moves from 10 to 13 and stops at
			// "</b>", so the b counts as open.
			var pos = _surface.SelectionStart;
			var end = pos + _surface.SelectionLength;
			var text = _surface.Text;
			Match m;
			// Requiring m.Index == pos takes only a tag directly at pos, not a later one.
			while (pos < end && (m = TagRx.Match(text, pos)).Success && m.Index == pos && m.Groups[1].Value != "/" &&
				   m.Index + m.Length <= end)
			{
				pos = m.Index + m.Length;
			}

			return pos;
		}

		/// <summary>The innermost element of one of <paramref name="names"/> open at the selection, or null.</summary>
		protected OpenElement FindEnclosing(params string[] names)
		{
			// The stack is outermost first, so the last match is the innermost.
			return GetOpenElementsAt(selectionPosition()).LastOrDefault(e => names.Contains(e.Name));
		}

		/// <summary>
		/// Reports false until HTML has been loaded. FindEnclosing itself makes no such check.
		/// </summary>
		private bool isInside(params string[] names) => _isLoaded && FindEnclosing(names) != null;

		/// <summary>Removes the opening and closing tags of an element, keeping its content.</summary>
		protected void Unwrap(OpenElement element)
		{
			var text = _surface.Text;
			// The selection is read before ReplaceRange, because ReplaceRange selects the inserted
			// text.
			var selStart = _surface.SelectionStart;
			var selLength = _surface.SelectionLength;
			// Without a closing tag, the content and the replaced range both run to the end of the
			// text.
			var inner = element.CloseStart < 0
				? text.Substring(element.Start + element.OpenTagLength)
				: text.Substring(element.Start + element.OpenTagLength, element.CloseStart - element.Start - element.OpenTagLength);
			var outerLength = element.CloseStart < 0 ? text.Length - element.Start : element.CloseStart + element.CloseLength - element.Start;
			ReplaceRange(element.Start, outerLength, inner);
			// Moves the old selection back by the opening tag's length and clamps it into the
			// content. For example, "<em>hi</em>" at 5 with "hi" selected (start 9, length 2)
			// selects start 5, length 2 afterwards.
			_surface.Select(Math.Max(element.Start, Math.Min(selStart - element.OpenTagLength, element.Start + inner.Length)),
				Math.Min(selLength, inner.Length));
		}

		/// <summary>Puts the selection into a new element.</summary>
		protected void Wrap(string name, string attributes = null)
		{
			// Keeps the new tags from landing inside an existing tag. An empty selection gives an
			// empty element such as "<u></u>", and the new element ends up selected.
			keepSelectionOutsideTags();
			var open = "<" + name + (string.IsNullOrEmpty(attributes) ? string.Empty : " " + attributes) + ">";
			ReplaceSelection(open + _surface.SelectedText + "</" + name + ">");
		}

		/// <summary>Changes the opening tag of an element.</summary>
		protected void SetOpenTag(OpenElement element, string name, string attributes)
		{
			var open = "<" + name + (string.IsNullOrEmpty(attributes) ? string.Empty : " " + attributes.Trim()) + ">";
			// The closing tag is replaced first: it lies after the opening tag, so changing the
			// opening tag's length first would make CloseStart wrong. It is replaced only when the
			// name changes.
			if (element.CloseStart >= 0 && name != element.Name)
			{
				ReplaceRange(element.CloseStart, element.CloseLength, "</" + name + ">");
			}

			ReplaceRange(element.Start, element.OpenTagLength, open);
		}

		/// <summary>
		/// The first argument is the tag that gets written, and names lists every tag taken as the
		/// same format. ExecuteBold, for instance, reads both b and strong but writes strong.
		/// </summary>
		private void toggleInline(string tag, params string[] names)
		{
			if (!IsEditable)
			{
				return;
			}

			var selected = _surface.SelectedText;
			// Matches when the selection is exactly one such element, as right after Wrap selected
			// it. \1 requires the closing tag to have the same name, and Singleline lets the
			// content span lines. For example, selecting "<strong>x</strong>" gives "x".
			var m = Regex.Match(selected, @"^<(" + string.Join("|", names) + @")(\s[^>]*)?>(.*)</\1>$",
				RegexOptions.IgnoreCase | RegexOptions.Singleline);
			if (m.Success)
			{
				ReplaceSelection(m.Groups[3].Value);
				return;
			}

			// Otherwise, an enclosing element is removed whole, even if only part of it is
			// selected. Without one, the selection is wrapped.
			var enclosing = FindEnclosing(names);
			if (enclosing != null)
			{
				Unwrap(enclosing);
			}
			else
			{
				Wrap(tag);
			}
		}

		// ------------------------------------------------------------------
		// Character formatting.

		public bool CanBold => IsEditable;
		public bool IsBold => isInside("b", "strong");
		public void ExecuteBold() => toggleInline("strong", "b", "strong");

		public bool CanItalic => IsEditable;
		public bool IsItalic => isInside("i", "em");
		public void ExecuteItalic() => toggleInline("em", "i", "em");

		public bool CanUnderline => IsEditable;
		public bool IsUnderline => isInside("u");
		public void ExecuteUnderline() => toggleInline("u", "u");

		public bool CanStrikeThrough => IsEditable;
		public bool IsStrikeThrough => isInside("s", "strike", "del");
		public void ExecuteStrikeThrough() => toggleInline("s", "s", "strike", "del");

		public bool CanSuperscript => IsEditable;
		public bool IsSuperscript => isInside("sup");
		public void ExecuteSuperscript() => toggleInline("sup", "sup");

		public bool CanSubscript => IsEditable;
		public bool IsSubscript => isInside("sub");
		public void ExecuteSubscript() => toggleInline("sub", "sub");

		/// <summary>
		/// Stripping formatting needs a non-empty selection.
		/// </summary>
		public bool CanRemoveAllFormattingIntelligent => IsEditable && _surface.SelectionLength > 0;

		/// <summary>Strips the character formatting tags from the selection.</summary>
		public void RemoveAllFormattingIntelli()
		{
			if (CanRemoveAllFormattingIntelligent)
			{
				keepSelectionOutsideTags();
				// Only tags lying in the selected text are removed; their content stays. The
				// attribute part must start with whitespace, so "<small>" is not taken for "<s>".
				ReplaceSelection(Regex.Replace(_surface.SelectedText,
					@"</?(b|strong|i|em|u|s|strike|del|sub|sup|font|span)(\s[^>]*)?>", string.Empty, RegexOptions.IgnoreCase));
			}
		}

		// ------------------------------------------------------------------
		// Styles set through a span/font element.

		private static string getStyleValue(string attributes, string property)
		{
			// Reads the style attribute, quoted either way, then the property at the start or
			// after a ';'. Anchoring to the start or ';' keeps "color" from matching
			// "background-color". For example, style="color: red; margin: 0" and color give "red".
			var style = Regex.Match(attributes ?? string.Empty, @"style\s*=\s*[""']([^""']*)[""']", RegexOptions.IgnoreCase);
			if (!style.Success)
			{
				return null;
			}

			var m = Regex.Match(style.Groups[1].Value, @"(^|;)\s*" + Regex.Escape(property) + @"\s*:\s*([^;]*)", RegexOptions.IgnoreCase);
			return m.Success ? m.Groups[2].Value.Trim() : null;
		}

		private static string getAttribute(string attributes, string name)
		{
			var m = Regex.Match(attributes ?? string.Empty, @"\b" + Regex.Escape(name) + @"\s*=\s*(""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);
			// Only one of the three groups (double-quoted, single-quoted, unquoted) takes part,
			// and the others are empty, so joining them gives the value.
			return m.Success ? m.Groups[2].Value + m.Groups[3].Value + m.Groups[4].Value : null;
		}

		private static string setAttribute(string attributes, string name, string value)
		{
			attributes = attributes ?? string.Empty;
			// Removes each occurrence of the attribute with its leading space, and trims a
			// trailing "/" and spaces. It then appends name="value", or nothing for null. For
			// example, " id='x' size=3" with size 5 gives " id='x' size=\"5\"".
			var rx = new Regex(@"\s*\b" + Regex.Escape(name) + @"\s*=\s*(""[^""]*""|'[^']*'|[^\s>/]+)", RegexOptions.IgnoreCase);
			attributes = rx.Replace(attributes, string.Empty).TrimEnd('/', ' ');
			return value == null ? attributes : attributes + " " + name + "=\"" + value + "\"";
		}

		private static string setStyleValue(string attributes, string property, string value)
		{
			var style = getAttribute(attributes, "style") ?? string.Empty;
			// Drops declarations of the property, with or without spaces before the colon, and
			// trims the rest. Setting color to blue on "color: red; margin: 0" gives "margin: 0;
			// color: blue". When no declarations remain, the style attribute is removed.
			var parts = style.Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries)
				.Where(p => !p.Trim().StartsWith(property + ":", StringComparison.OrdinalIgnoreCase) &&
							!Regex.IsMatch(p, @"^\s*" + Regex.Escape(property) + @"\s*:", RegexOptions.IgnoreCase))
				.Select(p => p.Trim()).ToList();
			if (!string.IsNullOrEmpty(value))
			{
				parts.Add(property + ": " + value);
			}

			return setAttribute(attributes, "style", parts.Count == 0 ? null : string.Join("; ", parts));
		}

		private string getEnclosingStyle(string property)
		{
			if (!_isLoaded)
			{
				return null;
			}

			// Looks at every open element, not only spans, and the innermost one that declares the
			// property wins.
			return GetOpenElementsAt(selectionPosition()).Select(e => getStyleValue(e.Attributes, property))
				.LastOrDefault(v => v != null);
		}

		private void setSpanStyle(string property, string value)
		{
			if (!IsEditable)
			{
				return;
			}

			var span = FindEnclosing("span");
			// An existing span is edited only for a bare caret in a span that already sets this
			// property. Any selection, or another span, gets a new span.
			if (span != null && _surface.SelectionLength == 0 && getStyleValue(span.Attributes, property) != null)
			{
				SetOpenTag(span, "span", setStyleValue(span.Attributes, property, value));
			}
			else
			{
				// Trim drops the leading space from setAttribute, because Wrap adds its own. A
				// null or empty value gives a plain "<span>".
				Wrap("span", setStyleValue(string.Empty, property, value).Trim());
			}
		}

		public bool CanFontName => IsEditable;

		public string FontName
		{
			get => getEnclosingStyle("font-family");
			set => setSpanStyle("font-family", value);
		}

		public bool CanForegroundColor => IsEditable;

		public string ForegroundColor
		{
			get => getEnclosingStyle("color");
			set => setSpanStyle("color", value);
		}

		public bool CanBackgroundColor => IsEditable;

		public string BackgroundColor
		{
			get => getEnclosingStyle("background-color");
			set => setSpanStyle("background-color", value);
		}

		public bool CanFontSize => IsEditable;

		/// <summary>The HTML font size 1..7 (a font element's size), null for the standard size.</summary>
		public int? FontSize
		{
			get
			{
				var font = _isLoaded ? FindEnclosing("font") : null;
				// No font element, or a size that does not parse, reads as null.
				return int.TryParse(getAttribute(font?.Attributes, "size"), out var size) ? size : null;
			}
			set
			{
				if (!IsEditable)
				{
					return;
				}

				var font = FindEnclosing("font");
				if (font != null)
				{
					// A null value removes size. If no attribute is left, the font element is
					// unwrapped. For example, <font size="3"> becomes its content, but <font
					// color="red" size="3"> keeps its color.
					var attributes = setAttribute(font.Attributes, "size", value?.ToString());
					if (string.IsNullOrWhiteSpace(attributes))
					{
						Unwrap(font);
					}
					else
					{
						SetOpenTag(font, "font", attributes);
					}
				}
				else if (value.HasValue)
				{
					// Without a font element, a null size changes nothing.
					Wrap("font", "size=\"" + value.Value + "\"");
				}
			}
		}

		// ------------------------------------------------------------------
		// Blocks.

		public bool CanFormatBlock => IsEditable;

		/// <summary>The block element the selection stands in, as its tag ("&lt;p&gt;", "&lt;h1&gt;", ...).</summary>
		public string FormatBlock
		{
			get
			{
				var block = _isLoaded ? FindEnclosing(FormatBlockTags) : null;
				return block == null ? null : "<" + block.Name + ">";
			}
			set
			{
				if (!IsEditable || string.IsNullOrEmpty(value))
				{
					return;
				}

				// "<h1>" becomes "h1". Any name given is used as it stands.
				var name = value.Trim('<', '>', ' ').ToLowerInvariant();
				var block = FindEnclosing(FormatBlockTags);
				if (block != null)
				{
					// Renames both tags and keeps the block's attributes.
					SetOpenTag(block, name, block.Attributes);
				}
				else
				{
					Wrap(name);
				}
			}
		}

		private string justification()
		{
			// text-align in the style takes precedence over the align attribute. Outside a block
			// the result is null.
			var block = _isLoaded ? FindEnclosing(BlockTags) : null;
			return block == null
				? null
				: (getStyleValue(block.Attributes, "text-align") ?? getAttribute(block.Attributes, "align"))?.ToLowerInvariant();
		}

		private void justify(string value)
		{
			if (!IsEditable)
			{
				return;
			}

			var block = FindEnclosing(BlockTags);
			// With a bare caret in a block, align is dropped and text-align is set. Choosing the
			// current value clears it, so <p align="center"> with ExecuteJustifyCenter becomes
			// <p>. A selection, or no enclosing block, is wrapped in a div instead.
			if (block != null && _surface.SelectionLength == 0)
			{
				var current = justification();
				SetOpenTag(block, block.Name, setStyleValue(setAttribute(block.Attributes, "align", null), "text-align",
					current == value ? null : value));
			}
			else
			{
				Wrap("div", "style=\"text-align: " + value + "\"");
			}
		}

		public bool CanJustifyLeft => IsEditable;
		public bool IsJustifyLeft => justification() == "left";
		public void ExecuteJustifyLeft() => justify("left");

		public bool CanJustifyCenter => IsEditable;
		public bool IsJustifyCenter => justification() == "center";
		public void ExecuteJustifyCenter() => justify("center");

		public bool CanJustifyRight => IsEditable;
		public bool IsJustifyRight => justification() == "right";
		public void ExecuteJustifyRight() => justify("right");

		public bool CanJustifyAll => IsEditable;
		public bool IsJustifyAll => justification() == "justify";
		public void ExecuteJustifyAll() => justify("justify");

		public bool CanIndent => IsEditable;
		/// <summary>
		/// Each indent adds one blockquote around the selection. Outdent removes the innermost one.
		/// </summary>
		public void ExecuteIndent() => Wrap("blockquote");

		public bool CanOutdent => IsEditable && FindEnclosing("blockquote") != null;

		public void ExecuteOutdent()
		{
			var quote = IsEditable ? FindEnclosing("blockquote") : null;
			if (quote != null)
			{
				Unwrap(quote);
			}
		}

		// ------------------------------------------------------------------
		// Lists.

		public bool CanOrderedList => IsEditable;
		/// <summary>
		/// The innermost list of either kind decides, so a list nested inside another reports the
		/// inner kind.
		/// </summary>
		public bool IsOrderedList => _isLoaded && FindEnclosing("ol", "ul")?.Name == "ol";
		public void ExecuteOrderedList() => toggleList("ol");

		public bool CanUnorderedList => IsEditable;
		public bool IsUnorderedList => _isLoaded && FindEnclosing("ol", "ul")?.Name == "ul";
		public void ExecuteUnorderedList() => toggleList("ul");

		private void toggleList(string name)
		{
			if (!IsEditable)
			{
				return;
			}

			var list = FindEnclosing("ol", "ul");
			// A list of the other kind is renamed, the same kind is turned back into lines, and
			// outside a list a new list is built.
			if (list != null && list.Name != name)
			{
				SetOpenTag(list, name, list.Attributes);
			}
			else if (list != null)
			{
				// Back to plain lines.
				var text = _surface.Text;
				// Covers the whole element with its tags, or runs to the end of the text without a
				// closing tag.
				var outerLength = (list.CloseStart < 0 ? text.Length : list.CloseStart + list.CloseLength) - list.Start;
				var inner = text.Substring(list.Start, outerLength);
				// Without Multiline, ^ and $ match only the whole string's ends, so only this
				// list's own tags go and nested list tags stay.
				inner = Regex.Replace(inner, @"^<(ol|ul)[^>]*>|</(ol|ul)>$", string.Empty, RegexOptions.IgnoreCase);
				inner = Regex.Replace(inner, @"<li(\s[^>]*)?>", string.Empty, RegexOptions.IgnoreCase);
				// For example, "<ul><li>a</li><li>b</li></ul>" becomes "a<br />b<br />".
				inner = Regex.Replace(inner, @"</li>", "<br />", RegexOptions.IgnoreCase);
				ReplaceRange(list.Start, outerLength, inner);
			}
			else
			{
				keepSelectionOutsideTags();
				// Newlines and br tags both split items, blank items are dropped, and the rest are
				// trimmed. For example, "a<br>b" gives "<ol><li>a</li><li>b</li></ol>". An empty
				// selection gives one empty item.
				var lines = Regex.Split(_surface.SelectedText, @"\r?\n|<br\s*/?>", RegexOptions.IgnoreCase)
					.Where(l => l.Trim().Length > 0).ToList();
				if (lines.Count == 0)
				{
					lines.Add(string.Empty);
				}

				ReplaceSelection("<" + name + ">" + string.Concat(lines.Select(l => "<li>" + l.Trim() + "</li>")) + "</" + name + ">");
			}
		}

		// ------------------------------------------------------------------
		// Inserting.

		public bool CanInsertHtmlAtCurrentSelection => IsEditable;

		public void InsertHtmlAtCurrentSelection(string html)
		{
			if (IsEditable)
			{
				// Passing false leaves the caret after the inserted HTML instead of selecting it.
				// A null argument still counts as one undo step.
				ReplaceSelection(html ?? string.Empty, false);
			}
		}

		public bool CanInsertNewLine => IsEditable;

		public void ExecuteInsertNewLine() => InsertHtmlAtCurrentSelection("<br />");

		public bool CanInsertHyperlink => IsEditable;

		/// <summary>Asks for the address of a link around the selection; an empty address removes the link.</summary>
		public void FormatHyperlink()
		{
			if (!IsEditable)
			{
				return;
			}

			var link = FindEnclosing("a");
			var url = PromptForm.Ask(this, "Hyperlink", "Adresse (leer entfernt den Link):",
				link == null ? "http://" : getAttribute(link.Attributes, "href"));
			// A null answer leaves the document unchanged.
			if (url == null)
			{
				return;
			}

			if (link != null)
			{
				if (url.Trim().Length == 0)
				{
					Unwrap(link);
				}
				else
				{
					SetOpenTag(link, "a", setAttribute(link.Attributes, "href", url.Trim()));
				}
			}
			else if (url.Trim().Length > 0)
			{
				// With nothing selected, the address itself is inserted and selected first, so it
				// becomes the link text.
				if (_surface.SelectionLength == 0)
				{
					ReplaceSelection(url.Trim());
				}

				Wrap("a", "href=\"" + url.Trim() + "\"");
			}
		}
	}
}
