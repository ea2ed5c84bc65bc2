namespace NorvoFen.RuntimeGui.MiscControls
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// A code editor (CSS, HTML, JavaScript) for the program's settings dialogs: a monospaced,
	/// unwrapped text box that keeps tabs. <see cref="EditorControl"/> is the text box itself.
	/// </summary>
	public class ScintillaSyntaxColoringEditorControl : UserControl, ISupportInitialize
	{
		private readonly RichTextBox _editor;

		public ScintillaSyntaxColoringEditorControl()
		{
			_editor = new RichTextBox
			{
				Dock = DockStyle.Fill,
				BorderStyle = BorderStyle.None,
				WordWrap = false,
				AcceptsTab = true,
				DetectUrls = false,
				Font = new Font(FontFamily.GenericMonospace, 10f)
			};
			_editor.KeyDown += (s, e) => EditorKeyDown?.Invoke(this, e);
			_editor.TextChanged += (s, e) => OnTextChanged(e);
			Controls.Add(_editor);
		}

		/// <summary>A key pressed inside the editor.</summary>
		public event KeyEventHandler EditorKeyDown;

		[Browsable(false)]
		public Control EditorControl => _editor;

		/// <summary>The language of the text, e.g. "css".</summary>
		public string Language { get; private set; }

		public bool ShowLineNumbers { get; private set; }

		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public override string Text
		{
			get => _editor.Text;
			set => _editor.Text = value ?? string.Empty;
		}

		public void Initialize(bool showLineNumbers, string language)
		{
			ShowLineNumbers = showLineNumbers;
			Language = language;
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}
}
