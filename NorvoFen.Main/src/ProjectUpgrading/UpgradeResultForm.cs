using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;

namespace NorvoFen.Main.ProjectUpgrading
{
	/// <summary>
	/// Shows what went wrong in a project upgrade: the error, then the errors, warnings and infos
	/// of the run, in a read-only text the user can copy.
	/// </summary>
	public class UpgradeResultForm : DevExpressXtraFormBase
	{
		private readonly MyLabelControl _captionLabel;
		private readonly TextBox _detailsTextBox;
		private readonly MySimpleButton _closeButton;

		public UpgradeResultForm()
		{
			Text = "Projekt konvertieren";
			FormBorderStyle = FormBorderStyle.Sizable;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(560, 360);

			_captionLabel = new MyLabelControl
			{
				Location = new Point(16, 14),
				Text = "Beim Konvertieren des Projekts ist ein Fehler aufgetreten:"
			};
			_detailsTextBox = new TextBox
			{
				Multiline = true,
				ReadOnly = true,
				ScrollBars = ScrollBars.Both,
				WordWrap = true,
				Location = new Point(16, 40),
				Size = new Size(528, 264),
				Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
			};
			_closeButton = new MySimpleButton
			{
				Text = "SCHLIESSEN",
				DialogResult = DialogResult.OK,
				Location = new Point(444, 318),
				Size = new Size(100, 26),
				Anchor = AnchorStyles.Bottom | AnchorStyles.Right
			};
			Controls.Add(_captionLabel);
			Controls.Add(_detailsTextBox);
			Controls.Add(_closeButton);
			AcceptButton = CancelButton = _closeButton;
		}

		public void Initialize(WebProjectUpgradePerformResult result, Exception exception)
		{
			var lines = new System.Collections.Generic.List<string>();
			if (exception != null)
			{
				lines.Add(exception.Message);
				lines.Add(string.Empty);
			}

			if (result != null)
			{
				lines.AddRange(result.ErrorsAndWarnings
					.Where(e => !string.IsNullOrEmpty(e.Text) && (exception == null || e.Text != exception.Message))
					.Select(e => e.Type + ": " + e.Text));
				lines.Add(result.MakeFullText());
			}

			_detailsTextBox.Text = string.Join(Environment.NewLine, lines);
		}
	}
}
