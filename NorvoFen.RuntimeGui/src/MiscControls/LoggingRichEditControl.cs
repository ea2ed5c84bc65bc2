namespace NorvoFen.RuntimeGui.MiscControls
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using EltaTor.Logging;
	using NorvoFen.CommonInterfaces;

	/// <summary>
	/// A read-only text box that a long running job logs into (build and publish output): each
	/// text on a line of its own, warnings and errors coloured, texts below
	/// <see cref="MinimumLogLevel"/> left out. Links in it raise <see cref="GlobalLinkClickedEx"/>.
	/// </summary>
	public class LoggingRichEditControl : RichTextBox, ILogTarget
	{
		private readonly List<string> _lines = new List<string>();
		private readonly Dictionary<LogLevel, string> _lastByLevel = new Dictionary<LogLevel, string>();
		private readonly Dictionary<LogLevel, string> _prevByLevel = new Dictionary<LogLevel, string>();
		private int _writtenToFile;
		private Point _lastMouseLocation;

		/// <summary>Raised for a link clicked in any logging control.</summary>
		public static event EventHandler<LinkClickedExEventArgs> GlobalLinkClickedEx;

		public LoggingRichEditControl()
		{
			ReadOnly = true;
			DetectUrls = true;
			WordWrap = true;
		}

		[DefaultValue(LogLevel.Default)]
		public LogLevel MinimumLogLevel { get; set; }

		/// <summary>Also writes each logged text to the program's log file.</summary>
		[DefaultValue(false)]
		public bool WantWriteLogToDisk { get; set; }

		/// <summary>False keeps the focus where it is while texts are logged.</summary>
		[DefaultValue(true)]
		public bool GainFocus { get; set; } = true;

		public bool AutoBreak
		{
			set => WordWrap = value;
		}

		public void Log(string text) => add(LogLevel.Default, text, SystemColors.WindowText);

		public void Log(LogLevel level, string text) => add(level, text, SystemColors.WindowText);

		public void LogWarning(string text) => LogWarning(LogLevel.Warning, text);

		public void LogWarning(LogLevel level, string text)
		{
			WarningCount++;
			add(level, text, Color.DarkOrange);
		}

		public void LogError(string text) => LogError(LogLevel.Error, text);

		public void LogError(LogLevel level, string text)
		{
			ErrorCount++;
			add(level, text, Color.Red);
		}

		/// <summary>The errors logged (since it was last set back to 0).</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ErrorCount { get; set; }

		/// <summary>The warnings logged (since it was last set back to 0).</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int WarningCount { get; set; }

		public bool HasErrors => ErrorCount > 0;

		public bool HasWarnings => WarningCount > 0;

		public string GetPrevLogMessage(LogLevel level)
		{
			return _prevByLevel.TryGetValue(level, out var text) ? text : null;
		}

		public void WriteLogToFile()
		{
			for (; _writtenToFile < _lines.Count; _writtenToFile++)
			{
				LogCentral.Current.Info(_lines[_writtenToFile]);
			}
		}

		public void ClearLog()
		{
			onUiThread(Clear);
			_lines.Clear();
			_lastByLevel.Clear();
			_prevByLevel.Clear();
			_writtenToFile = 0;
		}

		private void add(LogLevel level, string text, Color color)
		{
			if (level < MinimumLogLevel && level != LogLevel.Default) return;

			if (_lastByLevel.TryGetValue(level, out var last)) _prevByLevel[level] = last;
			_lastByLevel[level] = text;
			_lines.Add(text);
			if (WantWriteLogToDisk) WriteLogToFile();

			onUiThread(() =>
			{
				SelectionStart = TextLength;
				SelectionLength = 0;
				SelectionColor = color;
				AppendText((TextLength > 0 ? Environment.NewLine : string.Empty) + text);
				SelectionColor = ForeColor;
				ScrollToCaret();
				if (GainFocus) Focus();
			});
		}

		private void onUiThread(Action action)
		{
			if (IsHandleCreated && InvokeRequired)
			{
				BeginInvoke(action);
			}
			else
			{
				action();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			_lastMouseLocation = e.Location;
			base.OnMouseDown(e);
		}

		protected override void OnLinkClicked(LinkClickedEventArgs e)
		{
			base.OnLinkClicked(e);
			GlobalLinkClickedEx?.Invoke(this, new LinkClickedExEventArgs(e.LinkText, null, _lastMouseLocation));
		}
	}
}
