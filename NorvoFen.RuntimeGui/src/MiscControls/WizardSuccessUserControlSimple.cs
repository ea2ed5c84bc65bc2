namespace NorvoFen.RuntimeGui.MiscControls
{
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;

	/// <summary>
	/// The last page of a wizard whose work went well: one line telling what was done.
	/// </summary>
	public class WizardSuccessUserControlSimple : MyScrollableControl
	{
		private readonly MyLabelControl _label;

		public WizardSuccessUserControlSimple()
		{
			_label = new MyLabelControl { Dock = DockStyle.Top, AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical };
			_label.Appearance.Font = new Font(Font.FontFamily, Font.Size * 1.3f, FontStyle.Bold);
			_label.HyperlinkClick += (s, e) => LinkClicked?.Invoke(this, e);
			Controls.Add(_label);
		}

		/// <summary>Raised when a link in the text (see <see cref="ChangeText"/>) is clicked.</summary>
		public event System.EventHandler<DevExpress.Utils.HyperlinkClickEventArgs> LinkClicked;

		/// <summary>Shows another text, which may hold HTML tags and links.</summary>
		public void ChangeText(string text)
		{
			_label.AllowHtmlString = true;
			Text = text;
		}

		public override string Text
		{
			get => _label?.Text ?? string.Empty;
			set
			{
				if (_label != null) _label.Text = value;
			}
		}

		/// <summary>
		/// Fills the wizard page with a success control showing the text; a page filled before
		/// gets its text replaced.
		/// </summary>
		public static WizardSuccessUserControlSimple PutInto(MyWizardTabPage page, string text)
		{
			var control = page.Controls.OfType<WizardSuccessUserControlSimple>().FirstOrDefault();
			if (control == null)
			{
				control = new WizardSuccessUserControlSimple { Dock = DockStyle.Fill, Bounds = page.DisplayRectangle };
				page.Controls.Add(control);
				control.BringToFront();
			}

			control.Text = text;
			return control;
		}
	}
}
