namespace NorvoFen.RuntimeGui.MiscControls
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

	/// <summary>A skinned frame around a <see cref="LoggingRichEditControl"/> (the log of a build or a test).</summary>
	public class LoggingRichEditUserControl : DevExpressXtraUserControlBase
	{
		public LoggingRichEditUserControl()
		{
			LoggingControl = new LoggingRichEditControl
			{
				Dock = DockStyle.Fill,
				BorderStyle = BorderStyle.None,
				Name = @"loggingControl"
			};
			Controls.Add(LoggingControl);
		}

		/// <summary>The log itself.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LoggingRichEditControl LoggingControl { get; }
	}
}
