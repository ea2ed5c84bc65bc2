using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Tools.Licensing
{
	/// <summary>
	/// Plain local prompt shown when leaving the free edition while the web server cannot be
	/// reached (the older designer form is not joined yet): a purchase link and a close button.
	/// </summary>
	public class FreewareExitForm : DevExpressXtraFormBase
	{
		public FreewareExitForm()
		{
			Text = "Vielen Dank, dass Sie die Freeware-Version verwenden";
			ClientSize = new Size(420, 140);
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = true;

			var label = new Label
			{
				Text = "Sie haben die Freeware-Version verwendet. Die Vollversion bietet Ihnen weitere Funktionen.",
				Dock = DockStyle.Top,
				Height = 50,
				Padding = new Padding(8)
			};
			var buyLink = new LinkLabel { Text = "Jetzt die Vollversion kaufen", Location = new Point(8, 50), AutoSize = true };
			buyLink.LinkClicked += (s, e) => MainHost.Instance.ExecuteOnlineCommand("DesktopBuyFromFreewareVersion");

			var close = new Button { Text = "Schließen", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			// Shown without an owner (Application.Run) the form is not modal, so DialogResult alone does not close it.
			close.Click += (s, e) => Close();

			Controls.Add(buyLink);
			Controls.Add(label);
			Controls.Add(close);
			AcceptButton = close;
			CancelButton = close;
		}
	}
}
