// Stand-in for the MSHTML design-mode HTML editor (see ExtendedWebBrowserEditorControl.cs): tables
// and images, done on the HTML text of the element around the selection.
namespace NorvoFen.RuntimeGui.ExtendedWebBrowser
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using mshtml;

	public partial class ExtendedWebBrowserEditorControl
	{
		// ------------------------------------------------------------------
		// Tables.

		/// <summary>The elements named <paramref name="names"/> directly inside <paramref name="parent"/> (not inside a nested table).</summary>
		private List<OpenElement> children(OpenElement parent, params string[] names)
		{
			// The scan runs from the end of the parent's opening tag to its closing tag, or to the
			// end of the text when CloseStart is negative. After a matched element it jumps past
			// that element's closing tag, so tags inside the element are never visited. For
			// example, children(tr, "td") on <tr><td>a</td><td><table>…</table></td></tr> yields
			// two cells.
			var text = _surface.Text;
			var result = new List<OpenElement>();
			var end = parent.CloseStart < 0 ? text.Length : parent.CloseStart;
			var pos = parent.Start + parent.OpenTagLength;
			while (pos < end)
			{
				var m = TagRx.Match(text, pos);
				if (!m.Success || m.Index >= end)
				{
					break;
				}

				var name = m.Groups[2].Value.ToLowerInvariant();
				// TagRx group 1 holds "/" for a closing tag, group 2 the tag name and group 3 the
				// attributes.
				if (m.Groups[1].Value != "/" && (names.Contains(name) || name == "table"))
				{
					var element = new OpenElement {Name = name, Attributes = m.Groups[3].Value, Start = m.Index, OpenTagLength = m.Length};
					findClose(text, element);
					// A nested table is stepped over so that its rows and cells do not count, but
					// it is listed only when "table" was asked for.
					if (name != "table" || names.Contains(name))
					{
						result.Add(element);
					}

					// An element without a closing tag is not skipped: scanning goes on right
					// after its opening tag, so its content counts as lying at the same level.
					pos = element.CloseStart < 0 ? m.Index + m.Length : element.CloseStart + element.CloseLength;
				}
				else
				{
					pos = m.Index + m.Length;
				}
			}

			return result;
		}

		private static int outerEnd(OpenElement element) => element.CloseStart + element.CloseLength;

		/// <summary>Changes the table in one step: each edit replaces a part of the HTML.</summary>
		private void editTable(OpenElement table, List<Tuple<int, int, string>> edits)
		{
			var text = _surface.Text;
			// All edits go into one copy of the table's HTML, which then replaces the table in a
			// single ReplaceRange.
			var tableEnd = table.CloseStart < 0 ? text.Length : outerEnd(table);
			var sb = new StringBuilder(text.Substring(table.Start, tableEnd - table.Start));
			// Edit positions are absolute in the text, hence the subtraction of table.Start.
			// Applying them from the highest start down keeps the lower positions valid. For
			// example, with inserts at 40 and at 10, doing 40 first leaves position 10 where it
			// was.
			foreach (var edit in edits.OrderByDescending(e => e.Item1))
			{
				sb.Remove(edit.Item1 - table.Start, edit.Item2);
				sb.Insert(edit.Item1 - table.Start, edit.Item3);
			}

			ReplaceRange(table.Start, tableEnd - table.Start, sb.ToString());
			_surface.Select(table.Start, 0);
		}

		private bool tableContext(out OpenElement table, out List<OpenElement> rows, out int rowIndex, out int columnIndex)
		{
			// A table is only found when the editor is editable, so every command built on this
			// does nothing in read-only mode.
			table = IsEditable ? FindEnclosing("table") : null;
			rows = null;
			rowIndex = -1;
			columnIndex = -1;
			if (table == null)
			{
				return false;
			}

			rows = children(table, "tr");
			var row = FindEnclosing("tr");
			var cell = FindEnclosing("td", "th");
			// Rows are matched by Start because FindEnclosing and children give separate objects.
			// A row that is not one of the table's direct rows gives -1.
			rowIndex = row == null ? -1 : rows.FindIndex(r => r.Start == row.Start);
			if (rowIndex >= 0 && cell != null)
			{
				// The column index counts td and th cells together, in the order they appear in
				// that row.
				columnIndex = children(rows[rowIndex], "td", "th").FindIndex(c => c.Start == cell.Start);
			}

			// True means only that a table was found; callers still check rowIndex and columnIndex
			// for -1.
			return true;
		}

		private const string EmptyCell = "<td>&nbsp;</td>";

		[System.ComponentModel.Browsable(false)]
		public bool IsTableSelection => _isLoaded && FindEnclosing("table") != null;

		public bool CanInsertTable => IsEditable;

		public void ExecuteInsertTable()
		{
			if (!IsEditable)
			{
				return;
			}

			var size = PromptForm.Ask(this, "Tabelle einfügen", "Zeilen x Spalten:", "2 x 2");
			// The first two digit runs, with anything but digits between them, are taken, so "3x4"
			// and "3 by 4" both give 3 rows and 4 columns. Cancelling yields null, which
			// Match.Empty turns into no match.
			var m = size == null ? Match.Empty : Regex.Match(size, @"(\d+)\D+(\d+)");
			if (!m.Success)
			{
				return;
			}

			// A count of 0 is raised to 1, e.g. "0 x 5" gives one row of five cells.
			var rows = Math.Max(1, int.Parse(m.Groups[1].Value));
			var columns = Math.Max(1, int.Parse(m.Groups[2].Value));
			var row = "<tr>" + string.Concat(Enumerable.Repeat(EmptyCell, columns)) + "</tr>";
			InsertHtmlAtCurrentSelection("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\">" +
										 string.Concat(Enumerable.Repeat(row, rows)) + "</table>");
		}

		/// <summary>
		/// Each read runs tableContext again, so every Can… property scans the HTML anew.
		/// </summary>
		private bool inRow => tableContext(out _, out _, out var r, out _) && r >= 0;
		private bool inCell => tableContext(out _, out _, out var r, out var c) && r >= 0 && c >= 0;

		public bool CanInsertTableRow => inRow;
		public bool CanInsertTableColumn => inCell;
		public bool CanAddTableRow => IsTableSelection && IsEditable;
		public bool CanAddTableColumn => IsTableSelection && IsEditable;
		public bool CanTableProperties => IsTableSelection && IsEditable;
		public bool CanTableRowProperties => inRow;
		public bool CanTableColumnProperties => inCell;
		public bool CanTableCellProperties => inCell;
		public bool CanTableDeleteRow => inRow;
		public bool CanTableDeleteColumn => inCell;
		public bool CanTableDeleteTable => IsTableSelection && IsEditable;

		private string newRow(OpenElement likeRow)
		{
			// The new row gets as many empty td cells as the model row has cells, td and th
			// counted alike, and at least one.
			var count = Math.Max(1, children(likeRow, "td", "th").Count);
			return "<tr>" + string.Concat(Enumerable.Repeat(EmptyCell, count)) + "</tr>";
		}

		public void ExecuteInsertTableRow()
		{
			if (tableContext(out var table, out var rows, out var r, out _) && r >= 0)
			{
				// The row is inserted at the current row's start, so it comes before that row.
				editTable(table, new List<Tuple<int, int, string>> {Tuple.Create(rows[r].Start, 0, newRow(rows[r]))});
			}
		}

		public void ExecuteTableAddTableRow()
		{
			if (tableContext(out var table, out var rows, out _, out _))
			{
				var html = rows.Count == 0 ? "<tr>" + EmptyCell + "</tr>" : newRow(rows[rows.Count - 1]);
				// The row goes after the last row's closing tag. It goes before the table's
				// closing tag when there are no rows or the last row is unclosed.
				var at = rows.Count == 0 || rows[rows.Count - 1].CloseStart < 0 ? table.CloseStart : outerEnd(rows[rows.Count - 1]);
				editTable(table, new List<Tuple<int, int, string>> {Tuple.Create(at, 0, html)});
			}
		}

		public void ExecuteInsertTableColumn()
		{
			if (tableContext(out var table, out var rows, out _, out var c) && c >= 0)
			{
				var edits = rows.Select(row =>
				{
					var cells = children(row, "td", "th");
					// A row shorter than the current column gets its new cell just before its
					// closing tag instead.
					return Tuple.Create(c < cells.Count ? cells[c].Start : row.CloseStart, 0, EmptyCell);
				}).ToList();
				editTable(table, edits);
			}
		}

		public void ExecuteTableAddTableColumn()
		{
			if (tableContext(out var table, out var rows, out _, out _))
			{
				// Every row that has a closing tag gets one cell at its end; unclosed rows are
				// left as they are.
				editTable(table, rows.Where(r => r.CloseStart >= 0).Select(r => Tuple.Create(r.CloseStart, 0, EmptyCell)).ToList());
			}
		}

		public void ExecuteTableDeleteRow()
		{
			if (tableContext(out var table, out var rows, out var r, out _) && r >= 0 && rows[r].CloseStart >= 0)
			{
				// The whole row goes, from its opening tag to the end of its closing tag, and only
				// when it has a closing tag, so the range is known.
				editTable(table, new List<Tuple<int, int, string>> {Tuple.Create(rows[r].Start, outerEnd(rows[r]) - rows[r].Start, string.Empty)});
			}
		}

		public void ExecuteTableDeleteColumn()
		{
			if (tableContext(out var table, out var rows, out _, out var c) && c >= 0)
			{
				var edits = new List<Tuple<int, int, string>>();
				foreach (var row in rows)
				{
					var cells = children(row, "td", "th");
					// Rows without a cell at this index, and cells without a closing tag, are left
					// as they are.
					if (c < cells.Count && cells[c].CloseStart >= 0)
					{
						edits.Add(Tuple.Create(cells[c].Start, outerEnd(cells[c]) - cells[c].Start, string.Empty));
					}
				}

				editTable(table, edits);
			}
		}

		public void ExecuteTableDeleteTable()
		{
			var table = IsEditable ? FindEnclosing("table") : null;
			if (table != null && table.CloseStart >= 0)
			{
				// The whole table, from its opening tag through its closing tag, is removed in one
				// replace without going through editTable.
				ReplaceRange(table.Start, outerEnd(table) - table.Start, string.Empty);
			}
		}

		/// <summary>Lets the user edit the attributes of an element's opening tag.</summary>
		private void editAttributes(OpenElement element, string caption)
		{
			if (element == null)
			{
				return;
			}

			// The dialog starts with the current attributes; null from a cancelled dialog leaves
			// the tag unchanged.
			var attributes = PromptForm.Ask(this, caption, "HTML-Attribute:", element.Attributes.Trim());
			if (attributes != null)
			{
				SetOpenTag(element, element.Name, attributes);
			}
		}

		public void ExecuteTableProperties() => editAttributes(IsEditable ? FindEnclosing("table") : null, "Tabelleneigenschaften");

		public void ExecuteTableRowProperties() => editAttributes(IsEditable ? FindEnclosing("tr") : null, "Zeileneigenschaften");

		public void ExecuteTableCellProperties() => editAttributes(IsEditable ? FindEnclosing("td", "th") : null, "Zelleneigenschaften");

		/// <summary>Gives every cell of the current column the attributes entered for it.</summary>
		public void ExecuteTableColumnProperties()
		{
			if (!tableContext(out var table, out var rows, out var r, out var c) || c < 0)
			{
				return;
			}

			// The current row's cell supplies the starting text; the result is then applied to
			// that column in every row.
			var current = children(rows[r], "td", "th")[c];
			var attributes = PromptForm.Ask(this, "Spalteneigenschaften", "HTML-Attribute:", current.Attributes.Trim());
			if (attributes == null)
			{
				return;
			}

			var edits = new List<Tuple<int, int, string>>();
			foreach (var row in rows)
			{
				var cells = children(row, "td", "th");
				if (c < cells.Count)
				{
					var cell = cells[c];
					// Only each cell's opening tag is replaced, keeping td or th, e.g. "
					// align=center " becomes <td align=center>, and an empty input gives a bare
					// <td>.
					edits.Add(Tuple.Create(cell.Start, cell.OpenTagLength,
						"<" + cell.Name + (attributes.Trim().Length == 0 ? string.Empty : " " + attributes.Trim()) + ">"));
				}
			}

			editTable(table, edits);
		}

		// ------------------------------------------------------------------
		// Images.

		private static readonly Regex ImgRx = new Regex(@"<img\b[^>]*>", RegexOptions.IgnoreCase);

		/// <summary>The start of the image tag that is selected or that the caret stands in, or -1.</summary>
		private int selectedImageStart()
		{
			if (!_isLoaded)
			{
				return -1;
			}

			var text = _surface.Text;
			// Image tags are scanned in text order, stopping at the first one that starts after
			// the caret. For example, with a tag at 10 of length 20, caret positions 10 to 29
			// select it and 30 does not.
			var start = _surface.SelectionStart;
			foreach (Match m in ImgRx.Matches(text))
			{
				if (m.Index > start)
				{
					break;
				}

				if (start < m.Index + m.Length || (m.Index == start && _surface.SelectionLength == m.Length))
				{
					return m.Index;
				}
			}

			return -1;
		}

		[System.ComponentModel.Browsable(false)]
		public bool IsImageSelection => selectedImageStart() >= 0;

		/// <summary>The selected image, as MSHTML's control range holding one element.</summary>
		[System.ComponentModel.Browsable(false)]
		public IHTMLControlRange CurrentSelectionControl
		{
			get
			{
				var start = selectedImageStart();
				// Each read builds a new element bound to the tag's current start position.
				return start < 0 ? null : new ControlRange(new TagElement(this, start));
			}
		}

		public bool CanInsertImportImage => IsEditable;

		public bool CanInsertExistingImage => IsEditable;

		public bool CanEditImage => IsEditable && IsImageSelection;

		public bool CanResizeImage => IsEditable && IsImageSelection;

		public bool CanImageProperties => IsEditable && IsImageSelection;

		/// <summary>Inserts a picture file from the disk.</summary>
		public virtual void ExecuteInsertImportImage()
		{
			if (!IsEditable)
			{
				return;
			}

			// The filter offers picture files first and any file second.
			using (var dialog = new OpenFileDialog {Filter = "Bilder|*.png;*.jpg;*.jpeg;*.gif;*.bmp;*.svg;*.webp|*.*|*.*"})
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					InsertHtmlAtCurrentSelection("<img src=\"" + new Uri(dialog.FileName).AbsoluteUri + "\" alt=\"\" />");
				}
			}
		}

		/// <summary>Opens the selected picture's file in the program the system edits it with.</summary>
		public virtual void ExecuteEditImage()
		{
			var start = selectedImageStart();
			if (start < 0)
			{
				return;
			}

			var src = new TagElement(this, start).GetAttribute("src");
			// Only a src that is a file URI to an existing file is opened; any other src does
			// nothing.
			if (Uri.TryCreate(src, UriKind.Absolute, out var uri) && uri.IsFile && System.IO.File.Exists(uri.LocalPath))
			{
				Process.Start(new ProcessStartInfo(uri.LocalPath) {UseShellExecute = true});
			}
		}

		public virtual void ExecuteResizeImage()
		{
			var start = IsEditable ? selectedImageStart() : -1;
			if (start < 0)
			{
				return;
			}

			var element = new TagElement(this, start);
			var width = PromptForm.Ask(this, "Größe ändern", "Breite in Pixel (leer für die Originalgröße):",
				element.GetAttribute("width") ?? string.Empty);
			if (width != null)
			{
				// Height is dropped so that the browser scales the height from the width. An empty
				// entry also drops the width, so the picture shows at its own size.
				element.SetAttribute("height", null);
				element.SetAttribute("width", width.Trim().Length == 0 ? null : width.Trim());
			}
		}

		public virtual void ExecuteImageProperties()
		{
			var start = IsEditable ? selectedImageStart() : -1;
			if (start >= 0)
			{
				// Matching at start finds the same tag again. Substring(4) drops "<img", and the
				// trims drop ">" and "/", e.g. <img src="a.png" /> shows src="a.png".
				var m = ImgRx.Match(_surface.Text, start);
				var attributes = PromptForm.Ask(this, "Bildeigenschaften", "HTML-Attribute:",
					m.Value.Substring(4).TrimEnd('>').TrimEnd('/').Trim());
				if (attributes != null)
				{
					// The tag is always written back in self-closing form.
					ReplaceRange(start, m.Length, "<img " + attributes.Trim() + " />");
				}
			}
		}

		/// <summary>MSHTML's control range: the selected elements.</summary>
		private class ControlRange : IHTMLControlRange
		{
			private readonly IHTMLElement _element;

			public ControlRange(IHTMLElement element)
			{
				_element = element;
			}

			/// <summary>
			/// The range holds one element, so any index other than 0 gives null.
			/// </summary>
			public IHTMLElement item(int index) => index == 0 ? _element : null;
		}

		/// <summary>An element of the HTML, read and changed through its opening tag's text.</summary>
		private class TagElement : IHTMLElement, IHTMLImgElement, IHTMLStyle
		{
			private readonly ExtendedWebBrowserEditorControl _owner;
			/// <summary>
			/// Only the start position is kept; the tag is matched afresh from the current text on
			/// every access. It stays right only while the text before that position does not
			/// change.
			/// </summary>
			private readonly int _start;

			public TagElement(ExtendedWebBrowserEditorControl owner, int start)
			{
				_owner = owner;
				_start = start;
			}

			private Match tag => TagRx.Match(_owner._surface.Text, _start);

			public string GetAttribute(string name) => getAttribute(tag.Groups[3].Value, name);

			public void SetAttribute(string name, string value) => setAttributes(setAttribute(tag.Groups[3].Value, name, value));

			private void setAttributes(string attributes)
			{
				var m = tag;
				// Whether the tag was self-closing is read before the tag is rebuilt, so the
				// rebuilt tag keeps the same form.
				var selfClosing = m.Value.EndsWith("/>");
				var selStart = _owner._surface.SelectionStart;
				var selLength = _owner._surface.SelectionLength;
				var html = "<" + m.Groups[2].Value + " " + attributes.Trim().TrimEnd('/').Trim() + (selfClosing ? " />" : ">");
				_owner.ReplaceRange(m.Index, m.Length, html);
				// When the whole old tag was selected, the selection grows or shrinks to the new
				// tag's length; any other selection is restored as it was.
				_owner._surface.Select(selStart, selLength == m.Length ? html.Length : selLength);
			}

			private string getStyle(string property) => getStyleValue(tag.Groups[3].Value, property) ?? string.Empty;

			private void setStyle(string property, object value)
			{
				var s = value?.ToString();
				// An empty or null value is passed as null to setStyleValue.
				setAttributes(setStyleValue(tag.Groups[3].Value, property, string.IsNullOrEmpty(s) ? null : s));
			}

			public IHTMLStyle style => this;

			public string innerHTML
			{
				get
				{
					var element = new OpenElement {Name = tag.Groups[2].Value.ToLowerInvariant(), Start = _start, OpenTagLength = tag.Length};
					findClose(_owner._surface.Text, element);
					// The inner HTML is the text between the opening tag and its closing tag, or
					// empty when findClose finds no closing tag.
					return element.CloseStart < 0
						? string.Empty
						: _owner._surface.Text.Substring(_start + element.OpenTagLength, element.CloseStart - _start - element.OpenTagLength);
				}
				set => throw new NotSupportedException("innerHTML of an image.");
			}

			public string align
			{
				get => GetAttribute("align") ?? string.Empty;
				set => SetAttribute("align", string.IsNullOrEmpty(value) ? null : value);
			}

			public string src
			{
				get => GetAttribute("src") ?? string.Empty;
				// Unlike align, a null src is written as an empty attribute and not removed.
				set => SetAttribute("src", value ?? string.Empty);
			}

			public string styleFloat
			{
				get => getStyle("float");
				set => setStyle("float", value);
			}

			public object verticalAlign
			{
				get => getStyle("vertical-align");
				set => setStyle("vertical-align", value);
			}

			public object marginLeft
			{
				get => getStyle("margin-left");
				set => setStyle("margin-left", value);
			}

			public object marginTop
			{
				get => getStyle("margin-top");
				set => setStyle("margin-top", value);
			}

			public object marginRight
			{
				get => getStyle("margin-right");
				set => setStyle("margin-right", value);
			}

			public object marginBottom
			{
				get => getStyle("margin-bottom");
				set => setStyle("margin-bottom", value);
			}
		}
	}

	/// <summary>A small dialog that asks for one line of text.</summary>
	internal class PromptForm : Form
	{
		private readonly TextBox _text = new TextBox();

		private PromptForm(string caption, string label, string value)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(420, 96);
			var l = new Label {Text = label, Left = 10, Top = 10, Width = 400};
			_text.SetBounds(10, 32, 400, 22);
			_text.Text = value ?? string.Empty;
			var ok = new Button {Text = "OK", DialogResult = DialogResult.OK, Left = 254, Top = 62, Width = 75};
			var cancel = new Button {Text = "Abbrechen", DialogResult = DialogResult.Cancel, Left = 335, Top = 62, Width = 75};
			Controls.AddRange(new Control[] {l, _text, ok, cancel});
			// Enter presses OK and Escape presses Abbrechen, so the keyboard alone can confirm or
			// cancel.
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>The text entered, or null when the user cancelled.</summary>
		public static string Ask(IWin32Window owner, string caption, string label, string value)
		{
			using (var form = new PromptForm(caption, label, value))
			{
				// The text is read before the using block disposes the form; anything but OK gives
				// null.
				return form.ShowDialog(owner) == DialogResult.OK ? form._text.Text : null;
			}
		}
	}
}
