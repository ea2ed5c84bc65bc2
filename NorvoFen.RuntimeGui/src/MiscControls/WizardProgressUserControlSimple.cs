namespace NorvoFen.RuntimeGui.MiscControls
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.Normal;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;

	/// <summary>
	/// The progress page of a wizard: a status heading (<see cref="StatusText"/>), below it the
	/// current step (<see cref="Text"/>) and a running progress bar.
	/// </summary>
	public class WizardProgressUserControlSimple : MyScrollableControl
	{
		private readonly MyLabelControl _statusLabel;
		private readonly MyLabelControl _textLabel;
		private readonly MyMarqueeProgressBarControl _progressBar;

		public WizardProgressUserControlSimple()
		{
			_progressBar = new MyMarqueeProgressBarControl { Dock = DockStyle.Top, Height = 18 };
			_textLabel = new MyLabelControl { Dock = DockStyle.Top, AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical, Padding = new Padding(0, 6, 0, 6) };
			_statusLabel = new MyLabelControl { Dock = DockStyle.Top, AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical, Padding = new Padding(0, 0, 0, 6) };
			_statusLabel.Appearance.Font = new Font(Font.FontFamily, Font.Size * 1.3f, FontStyle.Bold);

			// Docked to the top in reverse order.
			Controls.Add(_progressBar);
			Controls.Add(_textLabel);
			Controls.Add(_statusLabel);
			Size = new Size(400, 120);
		}

		/// <summary>The heading, e.g. "Bitte warten Sie".</summary>
		[DefaultValue("")]
		public string StatusText
		{
			get => _statusLabel.Text;
			set => _statusLabel.Text = value;
		}

		/// <summary>The step being worked on.</summary>
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public override string Text
		{
			get => _textLabel?.Text ?? string.Empty;
			set
			{
				if (_textLabel != null) _textLabel.Text = value;
			}
		}

		public void ShowProgressBar()
		{
			_progressBar.Visible = true;
		}
	}
}
