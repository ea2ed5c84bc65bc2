/*
 * Provides a closed set of command values as static, read-only instances of a class whose
 * constructor is protected. Outside code can only use these ready-made objects, or instances made
 * by subclasses. Each instance holds an integer id that never changes after construction.
 */
namespace NorvoFen.Main.UI.Html.Common {
	public class HtmlEditorCommand {
		#region Members
		private readonly int _id;
		#endregion

		#region Constructor
		/// <summary>
		/// Protected, so only this class and its subclasses can create commands; nothing here
		/// rejects a duplicate id.
		/// </summary>
		protected HtmlEditorCommand(int id) {
			_id = id;
		}
		#endregion

		#region ID
		/// <summary>
		/// The id is protected, so outside callers cannot read it. Equals is not overridden, so
		/// commands compare by reference.
		/// </summary>
		protected int ID {
			get {
				return _id;
			}
		}
		#endregion

		#region Commands
		/// <summary>
		/// The ids run from 0 to 17, one per field, with no gaps or repeats.
		/// </summary>
		public static readonly HtmlEditorCommand None = new HtmlEditorCommand(0);

		public static readonly HtmlEditorCommand SpellCheck = new HtmlEditorCommand(1);

		public static readonly HtmlEditorCommand Copy = new HtmlEditorCommand(2);

		public static readonly HtmlEditorCommand Paste = new HtmlEditorCommand(3);

		public static readonly HtmlEditorCommand Cut = new HtmlEditorCommand(4);

		public static readonly HtmlEditorCommand Delete = new HtmlEditorCommand(5);

		public static readonly HtmlEditorCommand Redo = new HtmlEditorCommand(6);

		public static readonly HtmlEditorCommand Undo = new HtmlEditorCommand(7);

		public static readonly HtmlEditorCommand Bold = new HtmlEditorCommand(8);

		public static readonly HtmlEditorCommand Italic = new HtmlEditorCommand(9);

		public static readonly HtmlEditorCommand Underline = new HtmlEditorCommand(10);

		public static readonly HtmlEditorCommand JustifyLeft = new HtmlEditorCommand(11);

		public static readonly HtmlEditorCommand JustifyCenter = new HtmlEditorCommand(12);

		public static readonly HtmlEditorCommand JustifyRight = new HtmlEditorCommand(13);

		public static readonly HtmlEditorCommand Hyperlink = new HtmlEditorCommand(14);

		public static readonly HtmlEditorCommand SelectAll = new HtmlEditorCommand(15);

		public static readonly HtmlEditorCommand Statistics = new HtmlEditorCommand(16);

		public static readonly HtmlEditorCommand ReplaceNbsp = new HtmlEditorCommand(17);
		#endregion
	}
}
