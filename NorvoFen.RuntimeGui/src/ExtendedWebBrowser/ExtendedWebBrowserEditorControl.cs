// Stand-in for the MSHTML design-mode HTML editor (Internet Explorer's editing engine, which
// mono does not have): the document's HTML is kept in a plain text box and every editing
// command changes that HTML (tags wrapped around or removed from the selection, table rows and
// columns inserted or deleted, attributes of the selected element edited). The design view and
// the source view both show the HTML source; in the source view the formatting commands are off.
namespace NorvoFen.RuntimeGui.ExtendedWebBrowser
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using EltaTor.WinForms.Common;
	using MiscControls;

	/// <summary>The COM IUnknown of an object the editor hands to <see cref="ExtendedWebBrowserEditorControl.OnNeedShowContextMenu"/>.</summary>
	[ComImport, Guid("00000000-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUnknown
	{
	}

	/// <summary>The COM IDispatch of the element under the mouse, handed to <see cref="ExtendedWebBrowserEditorControl.OnNeedShowContextMenu"/>.</summary>
	[ComImport, Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDispatch
	{
	}

	public partial class ExtendedWebBrowserEditorControl : UserControl, IGetSetValue, IModifyAware
	{
		public static class NativeMethods
		{
			/// <summary>What the context menu was asked for (the CONTEXT_MENU_* values of MSHTML).</summary>
			public enum ContextMenuKind
			{
				Default = 0,
				Image = 1,
				Control = 2,
				Table = 3,
				TextSelect = 4,
				Anchor = 5,
				Unknown = 6
			}
		}

		private readonly TextBox _surface;
		private readonly Stack<UndoState> _undo = new Stack<UndoState>();
		private readonly Stack<UndoState> _redo = new Stack<UndoState>();
		private readonly EditorDocument _document;
		private bool _isSourceView;
		private bool _isModified;
		private bool _isLoaded;
		private bool _settingText;

		public ExtendedWebBrowserEditorControl()
		{
			_surface = new TextBox
			{
				Multiline = true,
				AcceptsReturn = true,
				AcceptsTab = true,
				ScrollBars = ScrollBars.Both,
				WordWrap = true,
				HideSelection = false,
				Dock = DockStyle.Fill,
				BorderStyle = BorderStyle.None
			};
			_surface.TextChanged += surface_TextChanged;
			_surface.KeyUp += (s, e) => OnUpdateUI();
			_surface.MouseUp += surface_MouseUp;
			_surface.GotFocus += (s, e) => OnUpdateUI();
			Controls.Add(_surface);

			_document = new EditorDocument(this);
		}

		public event EventHandler UINeedsUpdate;

		public event EventHandler SourceViewChanged;

		/// <summary>The edited document; its <see cref="EditorDocument.Body"/> takes the focus.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EditorDocument Document => IsLoaded ? _document : null;

		[DefaultValue(null)]
		public string Language2 { get; set; }

		[DefaultValue(true)]
		public bool UseCssFromLayout { get; set; } = true;

		[DefaultValue(false)]
		public bool ScriptErrorsSuppressed { get; set; }

		[DefaultValue(true)]
		public bool WebBrowserShortcutsEnabled { get; set; } = true;

		/// <summary>Hides the parts of the HTML that editing must not touch while the document is edited.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ISpecialsProtector SpecialsProtector { get; set; }

		[Browsable(false)]
		public bool IsLoaded => _isLoaded;

		/// <summary>The document's HTML (the body's content).</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object ControlValue
		{
			get
			{
				var html = _surface.Text;
				return SpecialsProtector == null ? html : SpecialsProtector.Unprotect(html);
			}
			set
			{
				var html = value as string ?? (value == null ? string.Empty : value.ToString());
				if (SpecialsProtector != null)
				{
					html = SpecialsProtector.Protect(html);
				}

				_settingText = true;
				try
				{
					_surface.Text = html;
				}
				finally
				{
					_settingText = false;
				}

				_undo.Clear();
				_redo.Clear();
				_isLoaded = true;
				_isModified = false;
				OnUpdateUI();
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsModified
		{
			get => _isModified;
			set => _isModified = value;
		}

		/// <summary>The text box that holds the HTML.</summary>
		protected TextBox Surface => _surface;

		protected bool IsEditable => _isLoaded && !_isSourceView && Enabled;

		/// <summary>The selected part of the HTML.</summary>
		protected string SelectedHtml => _surface.SelectedText;

		protected virtual void OnUpdateUI()
		{
			UINeedsUpdate?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Called before the context menu opens; return true when the derived control showed its own menu.
		/// </summary>
		protected virtual bool OnNeedShowContextMenu(NativeMethods.ContextMenuKind contextMenuKind, Point position,
			IUnknown queryForStatus, IDispatch objectAtScreenCoordinates)
		{
			return false;
		}

		private void surface_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				var kind = IsImageSelection
					? NativeMethods.ContextMenuKind.Image
					: IsTableSelection
						? NativeMethods.ContextMenuKind.Table
						: _surface.SelectionLength > 0
							? NativeMethods.ContextMenuKind.TextSelect
							: NativeMethods.ContextMenuKind.Default;

				if (!OnNeedShowContextMenu(kind, _surface.PointToScreen(e.Location), null, null))
				{
					_surface.ContextMenu?.Show(_surface, e.Location);
				}
			}

			OnUpdateUI();
		}

		private void surface_TextChanged(object sender, EventArgs e)
		{
			if (!_settingText)
			{
				_isLoaded = true;
				_isModified = true;
			}

			OnUpdateUI();
		}

		// ------------------------------------------------------------------
		// Changing the HTML.

		/// <summary>Replaces the selection with <paramref name="html"/> and selects the new part.</summary>
		protected void ReplaceSelection(string html, bool selectInserted = true)
		{
			keepSelectionOutsideTags();
			replaceRange(_surface.SelectionStart, _surface.SelectionLength, html, selectInserted);
		}

		/// <summary>Moves the ends of the selection out of a tag they stand in, so that no change cuts a tag.</summary>
		private void keepSelectionOutsideTags()
		{
			var text = _surface.Text;
			var start = afterTagAt(text, _surface.SelectionStart);
			var end = afterTagAt(text, _surface.SelectionStart + _surface.SelectionLength);
			_surface.Select(start, Math.Max(0, end - start));
		}

		private static int afterTagAt(string text, int position)
		{
			if (position <= 0 || position >= text.Length)
			{
				return position;
			}

			var lastOpen = text.LastIndexOf('<', position - 1);
			var lastClose = text.LastIndexOf('>', position - 1);
			if (lastOpen > lastClose)
			{
				var close = text.IndexOf('>', position);
				return close < 0 ? position : close + 1;
			}

			return position;
		}

		/// <summary>Replaces a part of the HTML, as one step that can be undone.</summary>
		protected void ReplaceRange(int start, int length, string html)
		{
			replaceRange(start, length, html, true);
		}

		private void replaceRange(int start, int length, string html, bool selectInserted)
		{
			pushUndo();
			var text = _surface.Text;
			_surface.Text = text.Substring(0, start) + html + text.Substring(start + length);
			if (selectInserted)
			{
				_surface.Select(start, html.Length);
			}
			else
			{
				_surface.Select(start + html.Length, 0);
			}
		}

		private void pushUndo()
		{
			_undo.Push(new UndoState(_surface.Text, _surface.SelectionStart, _surface.SelectionLength));
			_redo.Clear();
		}

		public bool CanUndo => IsEditable && _undo.Count > 0;

		public void ExecuteUndo()
		{
			if (_undo.Count > 0)
			{
				_redo.Push(new UndoState(_surface.Text, _surface.SelectionStart, _surface.SelectionLength));
				restore(_undo.Pop());
			}
		}

		public bool CanRedo => IsEditable && _redo.Count > 0;

		public void ExecuteRedo()
		{
			if (_redo.Count > 0)
			{
				_undo.Push(new UndoState(_surface.Text, _surface.SelectionStart, _surface.SelectionLength));
				restore(_redo.Pop());
			}
		}

		private void restore(UndoState state)
		{
			_surface.Text = state.Html;
			_surface.Select(Math.Min(state.Start, _surface.TextLength),
				Math.Min(state.Length, _surface.TextLength - Math.Min(state.Start, _surface.TextLength)));
		}

		// ------------------------------------------------------------------
		// Clipboard.

		public bool CanCut => _isLoaded && _surface.SelectionLength > 0;

		public void ExecuteCut()
		{
			if (_surface.SelectionLength > 0)
			{
				Clipboard.SetText(_surface.SelectedText);
				ReplaceSelection(string.Empty);
			}
		}

		public bool CanCopy => _isLoaded && _surface.SelectionLength > 0;

		public void ExecuteCopy()
		{
			if (_surface.SelectionLength > 0)
			{
				Clipboard.SetText(_surface.SelectedText);
			}
		}

		public bool CanPaste => _isLoaded && Clipboard.ContainsText();

		public void ExecutePaste()
		{
			if (Clipboard.ContainsText())
			{
				ReplaceSelection(Clipboard.GetText(), false);
			}
		}

		// ------------------------------------------------------------------
		// Views.

		[Browsable(false)]
		public bool IsSourceView => _isSourceView;

		public bool CanToggleSourceView => _isLoaded;

		public void ToggleSourceView()
		{
			_isSourceView = !_isSourceView;
			_surface.Font = _isSourceView ? new Font(FontFamily.GenericMonospace, Font.Size) : Font;
			SourceViewChanged?.Invoke(this, EventArgs.Empty);
			OnUpdateUI();
		}

		/// <summary>No spelling engine stands behind this editor.</summary>
		public bool CanSpellCheck => false;

		public void ExecuteSpellCheck(bool notifyUserOnFinish)
		{
		}

		public void ExecuteShowStatistics()
		{
			var text = System.Text.RegularExpressions.Regex.Replace(_surface.Text, "<[^>]*>", " ");
			var words = text.Split(new[] {' ', '\r', '\n', '\t'}, StringSplitOptions.RemoveEmptyEntries).Length;
			MessageBox.Show(FindForm(), $"{words} Wörter, {_surface.TextLength} Zeichen HTML.", Text,
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public void ExecuteReplaceNonBreakingSpacesWithWhiteSpaces()
		{
			var text = _surface.Text;
			var replaced = text.Replace("&nbsp;", " ").Replace("&#160;", " ").Replace('\u00A0', ' ');
			if (replaced != text)
			{
				ReplaceRange(0, text.Length, replaced);
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			_surface.Focus();
		}

		private struct UndoState
		{
			public UndoState(string html, int start, int length)
			{
				Html = html;
				Start = start;
				Length = length;
			}

			public readonly string Html;
			public readonly int Start;
			public readonly int Length;
		}

		/// <summary>The edited document as the callers of <see cref="Document"/> see it.</summary>
		public class EditorDocument
		{
			internal EditorDocument(ExtendedWebBrowserEditorControl owner)
			{
				Body = new EditorBody(owner);
			}

			public EditorBody Body { get; }
		}

		/// <summary>The document's body: its HTML, and the focus of the editing surface.</summary>
		public class EditorBody
		{
			private readonly ExtendedWebBrowserEditorControl _owner;

			internal EditorBody(ExtendedWebBrowserEditorControl owner)
			{
				_owner = owner;
			}

			public string InnerHtml
			{
				get => _owner._surface.Text;
				set => _owner.ReplaceRange(0, _owner._surface.TextLength, value ?? string.Empty);
			}

			public void Focus()
			{
				_owner._surface.Focus();
			}
		}
	}
}
